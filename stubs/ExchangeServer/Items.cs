// Sustituto de Exchange Web Services (EWS): tipos del proxy SOAP para elementos, rutas de
// propiedades, búsquedas y operaciones sobre elementos, con sólo los miembros que usa ExchangeConnector.
// Los que guarda el almacén son serializables, como en el proxy que genera wsdl.exe.
using System;

namespace ExchangeConnector.EWS
{
    #region Elementos

    public enum SensitivityChoicesType { Normal, Personal, Private, Confidential }

    public enum ImportanceChoicesType { Low, Normal, High }

    [Serializable]
    public class ItemIdType
    {
        public string Id;
        public string ChangeKey;
    }

    /// <summary>
    /// Holds only a few of the EWS ItemType members; the real type also has Body, DateTimeReceived,
    /// Size and others.
    /// </summary>
    [Serializable]
    public class ItemType
    {
        public ItemIdType ItemId;
        public FolderIdType ParentFolderId;
        public string ItemClass;
        public string Subject;
        public SensitivityChoicesType Sensitivity;
        public bool SensitivitySpecified;
        public string[] Categories;
        public ImportanceChoicesType Importance;
        public bool ImportanceSpecified;
        public bool ReminderIsSet;
        public bool ReminderIsSetSpecified;
        public string ReminderMinutesBeforeStart;
        public ExtendedPropertyType[] ExtendedProperty;
    }

    [Serializable]
    public class CalendarItemType : ItemType
    {
        public DateTime Start;
        public bool StartSpecified;
        public DateTime End;
        public bool EndSpecified;
    }

    [Serializable]
    public class ExtendedPropertyType
    {
        public PathToExtendedFieldType ExtendedFieldURI;
        public object Item;
    }

    #endregion

    #region Rutas de propiedades

    [Serializable]
    public abstract class BasePathToElementType { }

    public enum UnindexedFieldURIType
    {
        folderDisplayName, itemItemClass, itemSubject, itemSensitivity, itemCategories, itemImportance,
        itemReminderIsSet, itemReminderMinutesBeforeStart, calendarStart, calendarEnd
    }

    public class PathToUnindexedFieldType : BasePathToElementType { public UnindexedFieldURIType FieldURI; }

    public enum DistinguishedPropertySetType { PublicStrings }

    /// <summary>
    /// Only String exists here; the EWS MapiPropertyTypeType also covers Integer, Boolean,
    /// SystemTime, array types and other MAPI types.
    /// </summary>
    public enum MapiPropertyTypeType { String }

    [Serializable]
    public class PathToExtendedFieldType : BasePathToElementType
    {
        public DistinguishedPropertySetType DistinguishedPropertySetId;
        public bool DistinguishedPropertySetIdSpecified;
        public string PropertyTag;
        public string PropertyName;
        public MapiPropertyTypeType PropertyType;
    }

    #endregion

    #region GetItem / FindItem

    /// <summary>
    /// Only Text exists here; EWS also defines the Best and HTML body types.
    /// </summary>
    public enum BodyTypeResponseType { Text }

    public class ItemResponseShapeType
    {
        public DefaultShapeNamesType BaseShape;
        public BodyTypeResponseType BodyType;
        public bool BodyTypeSpecified;
        public BasePathToElementType[] AdditionalProperties;
    }

    public class GetItemType
    {
        public ItemResponseShapeType ItemShape;
        public ItemIdType[] ItemIds;
    }

    public enum ItemQueryTraversalType { Shallow }

    public enum IndexBasePointType { Beginning }

    public class IndexedPageViewType
    {
        public int MaxEntriesReturned;
        public bool MaxEntriesReturnedSpecified;
        public int Offset;
        public IndexBasePointType BasePoint;
    }

    public class FindItemType
    {
        public ItemResponseShapeType ItemShape;
        public object Item;
        public RestrictionType Restriction;
        public BaseFolderIdType[] ParentFolderIds;
        public ItemQueryTraversalType Traversal;
    }

    public class RestrictionType { public SearchExpressionType Item; }

    public abstract class SearchExpressionType { }

    public abstract class TwoOperandExpressionType : SearchExpressionType
    {
        public BasePathToElementType Item;
        public FieldURIOrConstantType FieldURIOrConstant;
    }

    public class IsEqualToType : TwoOperandExpressionType { }

    public class IsNotEqualToType : TwoOperandExpressionType { }

    public class AndType : SearchExpressionType { public SearchExpressionType[] Items; }

    public class FieldURIOrConstantType { public object Item; }

    public class ConstantValueType { public string Value; }

    #endregion

    #region CreateItem / UpdateItem / DeleteItem / MoveItem

    /// <summary>
    /// These enums keep only some EWS values: MessageDispositionType also has SendOnly and
    /// SendAndSaveCopy, ConflictResolutionType also has NeverOverwrite, and DisposalType also has
    /// MoveToDeletedItems.
    /// </summary>
    public enum MessageDispositionType { SaveOnly }

    public enum CalendarItemCreateOrDeleteOperationType { SendToNone }

    public enum CalendarItemUpdateOperationType { SendToNone }

    public enum ConflictResolutionType { AutoResolve, AlwaysOverwrite }

    public enum DisposalType { HardDelete, SoftDelete }

    public class NonEmptyArrayOfAllItemsType { public ItemType[] Items; }

    public class CreateItemType
    {
        public TargetFolderIdType SavedItemFolderId;
        public NonEmptyArrayOfAllItemsType Items;
        public MessageDispositionType MessageDisposition;
        public bool MessageDispositionSpecified;
        public CalendarItemCreateOrDeleteOperationType SendMeetingInvitations;
        public bool SendMeetingInvitationsSpecified;
    }

    public class UpdateItemType
    {
        public ItemChangeType[] ItemChanges;
        public ConflictResolutionType ConflictResolution;
        public MessageDispositionType MessageDisposition;
        public bool MessageDispositionSpecified;
        public CalendarItemUpdateOperationType SendMeetingInvitationsOrCancellations;
        public bool SendMeetingInvitationsOrCancellationsSpecified;
    }

    public class ItemChangeType
    {
        public object Item;
        public ItemChangeDescriptionType[] Updates;
    }

    public abstract class ItemChangeDescriptionType { public BasePathToElementType Item; }

    public class SetItemFieldType : ItemChangeDescriptionType { public ItemType Item1; }

    public class DeleteItemType
    {
        public ItemIdType[] ItemIds;
        public DisposalType DeleteType;
        public CalendarItemCreateOrDeleteOperationType SendMeetingCancellations;
        public bool SendMeetingCancellationsSpecified;
    }

    public class MoveItemType
    {
        public ItemIdType[] ItemIds;
        public TargetFolderIdType ToFolderId;
    }

    #endregion
}

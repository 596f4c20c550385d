// Sustituto de Exchange Web Services (EWS): tipos del proxy SOAP para carpetas y suscripciones
// con sólo los miembros que usa ExchangeConnector.
namespace ExchangeConnector.EWS
{
    #region Identificadores de carpeta

    [System.Serializable]
    public abstract class BaseFolderIdType { }

    /// <summary>
    /// Only three folder names exist here; the EWS DistinguishedFolderIdNameType also has inbox,
    /// contacts, drafts and many more.
    /// </summary>
    public enum DistinguishedFolderIdNameType { calendar, deleteditems, tasks }

    public class DistinguishedFolderIdType : BaseFolderIdType
    {
        public DistinguishedFolderIdNameType Id;
        public EmailAddressType Mailbox;
    }

    [System.Serializable]
    public class FolderIdType : BaseFolderIdType { public string Id; }

    public class EmailAddressType { public string EmailAddress; }

    public class TargetFolderIdType { public object Item; }

    #endregion

    #region Carpetas

    public class BaseFolderType
    {
        public FolderIdType FolderId;
        public string DisplayName;
        public ExtendedPropertyType[] ExtendedProperty;
    }

    public class CalendarFolderType : BaseFolderType { }

    public enum DefaultShapeNamesType { IdOnly, AllProperties }

    public class FolderResponseShapeType { public DefaultShapeNamesType BaseShape; }

    public class GetFolderType
    {
        public BaseFolderIdType[] FolderIds;
        public FolderResponseShapeType FolderShape;
    }

    public class UpdateFolderType { public FolderChangeType[] FolderChanges; }

    public class FolderChangeType
    {
        public object Item;
        public FolderChangeDescriptionType[] Updates;
    }

    public abstract class FolderChangeDescriptionType { public BasePathToElementType Item; }

    public class SetFolderFieldType : FolderChangeDescriptionType { public BaseFolderType Item1; }

    #endregion

    #region Suscripciones

    public enum NotificationEventTypeType { CopiedEvent, CreatedEvent, DeletedEvent, ModifiedEvent, MovedEvent }

    public class SubscribeType { public object Item; }

    public class PushSubscriptionRequestType
    {
        public BaseFolderIdType[] FolderIds;
        public NotificationEventTypeType[] EventTypes;
        public string Watermark;
        public int StatusFrequency;
        public string URL;
    }

    /// <summary>
    /// Empty here; in EWS an Unsubscribe request carries the SubscriptionId to end.
    /// </summary>
    public class UnsubscribeType { }

    /// <summary>
    /// Empty here; in EWS GetEvents carries a SubscriptionId and a Watermark.
    /// </summary>
    public class GetEventsType { }

    #endregion
}

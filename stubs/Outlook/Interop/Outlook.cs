// Sustituye al ensamblado de interoperabilidad primario de Outlook (Microsoft.Office.Interop.Outlook):
// solo los tipos y miembros que usa el complemento (004). Las clases de OutlookStandIn (la sesión sobre el almacén del sustituto de Exchange)
// los implementan.
using System;
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
    #region Delegados de eventos

    public delegate void ApplicationEvents_11_ItemContextMenuDisplayEventHandler(Microsoft.Office.Core.CommandBar CommandBar, Selection Selection);
    public delegate void ApplicationEvents_11_ViewContextMenuDisplayEventHandler(Microsoft.Office.Core.CommandBar CommandBar, View View);
    public delegate void ExplorerEvents_10_FolderSwitchEventHandler();
    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();
    public delegate void ExplorerEvents_10_BeforeItemPasteEventHandler(ref object ClipboardContent, MAPIFolder Target, ref bool Cancel);
    public delegate void ExplorerEvents_10_BeforeItemCopyEventHandler(ref bool Cancel);
    public delegate void ItemEvents_10_BeforeDeleteEventHandler(object Item, ref bool Cancel);
    public delegate void ItemEvents_10_CloseEventHandler(ref bool Cancel);
    public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);
    public delegate void ItemsEvents_ItemAddEventHandler(object Item);

    #endregion

    #region Aplicación, espacio de nombres y carpetas

    public interface Application
    {
        Explorer ActiveExplorer();
        NameSpace GetNamespace(string Type);
        NameSpace Session { get; }
        Inspectors Inspectors { get; }
        event ApplicationEvents_11_ItemContextMenuDisplayEventHandler ItemContextMenuDisplay;
        event ApplicationEvents_11_ViewContextMenuDisplayEventHandler ViewContextMenuDisplay;
    }

    public interface NameSpace
    {
        MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
        MAPIFolder GetSharedDefaultFolder(Recipient Recipient, OlDefaultFolders FolderType);
        Recipient CreateRecipient(string RecipientName);
        bool CompareEntryIDs(string FirstEntryID, string SecondEntryID);
        /// <summary>
        /// EntryIDStore is required in this stub, while the real interop method lets it be omitted,
        /// so every caller must pass a value such as Type.Missing.
        /// </summary>
        object GetItemFromID(string EntryIDItem, object EntryIDStore);
        Categories Categories { get; }
        Recipient CurrentUser { get; }
    }

    public interface MAPIFolder
    {
        string EntryID { get; }
        string FullFolderPath { get; }
        string Name { get; }
        Items Items { get; }
        Views Views { get; }
        UserDefinedProperties UserDefinedProperties { get; }
        PropertyAccessor PropertyAccessor { get; }
        /// <summary>
        /// Both arguments are required here, whereas the real GetTable treats Filter and
        /// TableContents as optional.
        /// </summary>
        Table GetTable(object Filter, object TableContents);
        string DefaultMessageClass { get; }
        Application Application { get; }
    }

    public interface Folder : MAPIFolder
    {
    }

    public interface Items
    {
        object Add(object Type);
        event ItemsEvents_ItemAddEventHandler ItemAdd;
    }

    public interface Recipient
    {
        string Address { get; }
    }

    /// <summary>
    /// This stub's Categories can only be enumerated, unlike the real collection, which also has
    /// Count, Add and Remove; the host adds categories by casting to OutlookCategories.
    /// </summary>
    public interface Categories : IEnumerable
    {
    }

    public interface Category
    {
        string Name { get; }
    }

    #endregion

    #region Elementos

    public interface PropertyAccessor
    {
        object GetProperty(string SchemaName);
        void SetProperty(string SchemaName, object Value);
        object GetProperties(object SchemaNames);
    }

    public interface AppointmentItem : ItemEvents_10_Event
    {
        string Subject { get; set; }
        string Categories { get; set; }
        DateTime Start { get; set; }
        DateTime End { get; set; }
        string EntryID { get; }
        string MessageClass { get; }
        object Parent { get; }
        PropertyAccessor PropertyAccessor { get; }
        object Move(MAPIFolder DestFldr);
        object Copy();
        /// <summary>
        /// Modal must be passed in this stub, while the real Display lets it be omitted.
        /// </summary>
        void Display(object Modal);
        void Save();
        void Delete();
        event ItemEvents_10_BeforeDeleteEventHandler BeforeDelete;
    }

    public interface TaskItem
    {
    }

    /// <summary>Eventos de un elemento; el de cerrar su ventana choca en AppointmentItem con su método Close y se pide por esta interfaz.</summary>
    public interface ItemEvents_10_Event
    {
        event ItemEvents_10_CloseEventHandler Close;
    }

    /// <summary>Ventana de un elemento abierto (el contexto de los controles de la cinta).</summary>
    public interface Inspector
    {
        object CurrentItem { get; }
    }

    /// <summary>Las ventanas de elementos: NewInspector se lanza al abrir una.</summary>
    public interface Inspectors
    {
        event InspectorsEvents_NewInspectorEventHandler NewInspector;
    }

    #endregion

    #region Tablas

    public interface Table
    {
        Columns Columns { get; }
        int GetRowCount();
        Row GetNextRow();
        bool EndOfTable { get; }
    }

    public interface Columns
    {
        void Add(string Name);
    }

    public interface Row
    {
        object this[object Index] { get; }
    }

    #endregion

    #region Vistas y campos definidos por el usuario

    public interface View
    {
        string Name { get; }
        OlViewType ViewType { get; }
        string Filter { get; set; }
        void Apply();
        void Save();
    }

    public interface TableView : View
    {
        string XML { get; set; }
        bool AllowInCellEditing { get; set; }
        bool LockUserChanges { get; set; }
        bool ShowNewItemRow { get; set; }
    }

    public interface CalendarView : View
    {
        OlCalendarViewMode CalendarViewMode { get; set; }
        void GoToDate(DateTime Date);
    }

    public interface Views
    {
        int Count { get; }
        View this[object Index] { get; }
        View Add(string Name, OlViewType ViewType, OlViewSaveOption SaveOption);
        void Remove(object Index);
    }

    public interface UserDefinedProperty
    {
        string Name { get; }
        string Formula { get; }
    }

    public interface UserDefinedProperties
    {
        int Count { get; }
        UserDefinedProperty this[object Index] { get; }
        UserDefinedProperty Find(string Name);
        UserDefinedProperty Add(string Name, OlUserPropertyType Type, object DisplayFormat, object Formula);
        void Remove(int Index);
    }

    #endregion

    #region Explorador

    public interface Selection : IEnumerable
    {
        int Count { get; }
        object this[object Index] { get; }
    }

    public interface Explorer
    {
        Microsoft.Office.Core.CommandBars CommandBars { get; }
        MAPIFolder CurrentFolder { get; set; }
        object CurrentView { get; set; }
        Selection Selection { get; }
        event ExplorerEvents_10_FolderSwitchEventHandler FolderSwitch;
        event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
        event ExplorerEvents_10_BeforeItemPasteEventHandler BeforeItemPaste;
        event ExplorerEvents_10_BeforeItemCopyEventHandler BeforeItemCopy;
    }

    #endregion

    #region Enumeraciones

    public enum OlDefaultFolders { olFolderDeletedItems = 3, olFolderCalendar = 9 }
    public enum OlItemType { olAppointmentItem = 1 }
    public enum OlTableContents { olUserItems = 0 }
    public enum OlUserPropertyType { olText = 1, olFormula = 18, olCombination = 19 }
    public enum OlFormatText { olFormatTextText = 1 }
    public enum OlViewType { olTableView = 0, olCalendarView = 2 }
    public enum OlViewSaveOption { olViewSaveOptionAllFoldersOfType = 2 }
    public enum OlCalendarViewMode { olCalendarViewDay = 0, olCalendarViewMonth = 2 }
    public enum OlImportance { olImportanceLow = 0, olImportanceNormal = 1, olImportanceHigh = 2 }

    #endregion
}

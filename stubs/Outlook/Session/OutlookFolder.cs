// Sustituye a las carpetas de Outlook (MAPIFolder/Folder, Items, UserDefinedProperties): el calendario y
// Elementos eliminados de cada buzón del almacén del sustituto de Exchange, con sus citas y propiedades,
// y los campos y vistas de la sesión.
using System;
using System.Collections.Generic;
using System.Linq;
using Ews = ExchangeConnector.EWS;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    public class OutlookFolder : Outlook.Folder
    {
        /// <summary>PR_DEF_MSG_CLASS: clase de mensaje del formulario por defecto de la carpeta.</summary>
        public const string DefaultMessageClassProperty = "http://schemas.microsoft.com/mapi/proptag/0x36E5001E";

        internal OutlookFolder(OutlookNameSpace session, Mailbox mailbox, string name, Outlook.OlDefaultFolders kind)
        {
            Session = session;
            Mailbox = mailbox;
            Name = name;
            Kind = kind;
            PropertyAccessor = new FolderPropertyAccessor(this);
            Store = new OutlookItems(this);
            UserDefinedProperties = new OutlookUserDefinedProperties();
            OutlookViews views = new OutlookViews(this);
            if (kind == Outlook.OlDefaultFolders.olFolderCalendar)
            {
                views.AddView(new OutlookCalendarView(this, "Día, Semana y Mes"));
            }
            else
            {
                views.AddView(new OutlookTableView(this, "Mensajes"));
            }
            Views = views;
            CurrentView = views.All[0];
        }

        public OutlookNameSpace Session { get; private set; }
        public Mailbox Mailbox { get; private set; }
        public Outlook.OlDefaultFolders Kind { get; private set; }
        public OutlookItems Store { get; private set; }

        /// <summary>Vista que la carpeta muestra en el explorador.</summary>
        public OutlookView CurrentView { get; internal set; }

        /// <summary>La carpeta del almacén de Exchange (dentro de ExchangeStore.Use).</summary>
        internal Ews.Folder StoreFolder
        {
            get
            {
                return Ews.ExchangeStore.GetMailbox(Mailbox.SmtpAddress).Folders[Kind == Outlook.OlDefaultFolders.olFolderCalendar
                    ? Ews.DistinguishedFolderIdNameType.calendar : Ews.DistinguishedFolderIdNameType.deleteditems];
            }
        }

        #region MAPIFolder

        /// <summary>El id de la carpeta en el almacén de Exchange.</summary>
        public string EntryID
        {
            get { return Ews.ExchangeStore.Use(() => StoreFolder.Id); }
        }

        public string Name { get; private set; }

        public string FullFolderPath
        {
            get { return @"\\" + Mailbox.DisplayName + @"\" + Name; }
        }

        public Outlook.Items Items
        {
            get { return Store; }
        }

        public Outlook.Views Views { get; private set; }
        public Outlook.UserDefinedProperties UserDefinedProperties { get; private set; }

        public Outlook.PropertyAccessor PropertyAccessor { get; private set; }

        /// <summary>Clase de mensaje base de los elementos de la carpeta.</summary>
        public string DefaultMessageClass
        {
            get { return Kind == Outlook.OlDefaultFolders.olFolderCalendar ? "IPM.Appointment" : "IPM.Note"; }
        }

        public Outlook.Application Application
        {
            get { return Session.Application; }
        }

        /// <summary>Tabla de las citas guardadas que cumplen la restricción ("@SQL=..." o null).</summary>
        public Outlook.Table GetTable(object Filter, object TableContents)
        {
            string filter = Filter as string;
            return new OutlookTable(Store.All.Where(item => item.Matches(filter)).ToList());
        }

        #endregion

        /// <summary>Clase de mensaje con la que el formulario por defecto crea citas nuevas en la carpeta.</summary>
        public string FormMessageClass
        {
            get { return (((FolderPropertyAccessor)PropertyAccessor).Get(DefaultMessageClassProperty) as string) ?? DefaultMessageClass; }
        }

        /// <summary>Cita nueva sin guardar, de la clase de mensaje dada.</summary>
        public OutlookAppointment CreateAppointment(string messageClass)
        {
            PropertyBag bag = new PropertyBag();
            DateTime start = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
            bag.Set(Dasl.MessageClass, messageClass);
            bag.Set(Dasl.Subject, string.Empty);
            bag.Set(Dasl.Start, start);
            bag.Set(Dasl.End, start.AddMinutes(30));
            bag.Set(Dasl.Importance, (int)Outlook.OlImportance.olImportanceNormal);
            bag.Set(Dasl.ReminderSet, false);
            bag.Set(Dasl.ReminderMinutesBeforeStart, 15);
            return new OutlookAppointment(this, bag);
        }

        public override string ToString()
        {
            return Mailbox.DisplayName + " - " + Name;
        }
    }

    /// <summary>Propiedades MAPI de una carpeta: las propiedades extendidas de su carpeta del almacén de Exchange.</summary>
    public class FolderPropertyAccessor : Outlook.PropertyAccessor
    {
        private readonly OutlookFolder folder;

        internal FolderPropertyAccessor(OutlookFolder folder)
        {
            this.folder = folder;
        }

        /// <summary>Valor de la propiedad; null si no existe.</summary>
        internal object Get(string schemaName)
        {
            return Ews.ExchangeStore.Use(() =>
            {
                Ews.ExtendedPropertyType property = Ews.ExchangeStore.FindProperty(folder.StoreFolder.Properties, Dasl.ExtendedPath(schemaName));
                return property == null ? null : property.Item;
            });
        }

        public object GetProperty(string SchemaName)
        {
            return Get(SchemaName) ?? throw PropertyBag.NotFoundError(SchemaName);
        }

        public void SetProperty(string SchemaName, object Value)
        {
            Ews.ExchangeStore.Use(() => folder.StoreFolder.SetProperty(Dasl.ExtendedPath(SchemaName), Value));
        }

        public object GetProperties(object SchemaNames)
        {
            return Array.ConvertAll((string[])SchemaNames, name => Get(name) ?? PropertyBag.NotFound);
        }
    }

    /// <summary>Citas de una carpeta.</summary>
    public class OutlookItems : Outlook.Items
    {
        private List<OutlookAppointment> items = new List<OutlookAppointment>();

        internal OutlookItems(OutlookFolder folder)
        {
            Folder = folder;
        }

        public OutlookFolder Folder { get; private set; }

        public event Outlook.ItemsEvents_ItemAddEventHandler ItemAdd;

        /// <summary>Se lanza cuando entra, sale o cambia una cita de la carpeta.</summary>
        public event EventHandler Changed;

        /// <summary>Las citas de la carpeta en el almacén, cada una siempre con el mismo objeto.</summary>
        public IList<OutlookAppointment> All
        {
            get
            {
                Ews.ExchangeStore.Use(() =>
                {
                    items = Folder.StoreFolder.Items.OfType<Ews.CalendarItemType>().Select(stored =>
                    {
                        OutlookAppointment item = items.FirstOrDefault(i => i.EntryID == stored.ItemId.Id) ?? new OutlookAppointment(Folder, null);
                        item.Load(stored);
                        return item;
                    }).ToList();
                });
                return items.ToArray();
            }
        }

        /// <summary>Cita nueva (sin guardar) de clase IPM.Appointment (el complemento solo añade citas).</summary>
        public object Add(object Type)
        {
            return Folder.CreateAppointment("IPM.Appointment");
        }

        internal void Add(OutlookAppointment item)
        {
            items.Add(item);
            ItemAdd?.Invoke(item);
            OnChanged();
        }

        internal void Remove(OutlookAppointment item)
        {
            items.Remove(item);
            OnChanged();
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class OutlookUserDefinedProperty : Outlook.UserDefinedProperty
    {
        internal OutlookUserDefinedProperty(string name, Outlook.OlUserPropertyType type, string formula)
        {
            Name = name;
            Type = type;
            Formula = formula;
        }

        public string Name { get; private set; }
        public Outlook.OlUserPropertyType Type { get; private set; }
        public string Formula { get; private set; }
    }

    /// <summary>Campos definidos por el usuario de una carpeta (índices desde 1).</summary>
    public class OutlookUserDefinedProperties : Outlook.UserDefinedProperties
    {
        private readonly List<OutlookUserDefinedProperty> fields = new List<OutlookUserDefinedProperty>();

        public IList<OutlookUserDefinedProperty> All
        {
            get { return fields.ToArray(); }
        }

        public int Count
        {
            get { return fields.Count; }
        }

        public Outlook.UserDefinedProperty this[object Index]
        {
            get { return fields[(int)Index - 1]; }
        }

        public Outlook.UserDefinedProperty Find(string Name)
        {
            return fields.FirstOrDefault(f => string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase));
        }

        public Outlook.UserDefinedProperty Add(string Name, Outlook.OlUserPropertyType Type, object DisplayFormat, object Formula)
        {
            OutlookUserDefinedProperty field = new OutlookUserDefinedProperty(Name, Type, Formula as string);
            fields.Add(field);
            return field;
        }

        public void Remove(int Index)
        {
            fields.RemoveAt(Index - 1);
        }
    }
}

// Sustituye a Outlook.Application y al espacio de nombres MAPI (NameSpace): una sesión del usuario con su
// buzón y los de los demás (por dirección SMTP), que son los del almacén del sustituto de Exchange, las
// categorías y las ventanas abiertas.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    /// <summary>
    /// La aplicación Outlook de la sesión. Es también su colección de ventanas de elementos (Inspectors) y el contexto
    /// (IServiceProvider) que el host da al complemento.
    /// </summary>
    public class OutlookApplication : Outlook.Application, Outlook.Inspectors, IServiceProvider
    {
        private readonly List<OutlookInspector> inspectors = new List<OutlookInspector>();

        /// <summary>Abre la sesión del usuario con la dirección SMTP dada; el explorador muestra su calendario.</summary>
        public OutlookApplication(string userSmtpAddress, string userDisplayName)
        {
            NameSpace = new OutlookNameSpace(this, userSmtpAddress, userDisplayName);
            Explorer = new OutlookExplorer(this, NameSpace.CurrentMailbox.Calendar);
        }

        public OutlookNameSpace NameSpace { get; private set; }
        public OutlookExplorer Explorer { get; private set; }

        public event Outlook.ApplicationEvents_11_ItemContextMenuDisplayEventHandler ItemContextMenuDisplay;
        public event Outlook.ApplicationEvents_11_ViewContextMenuDisplayEventHandler ViewContextMenuDisplay;

        /// <summary>Se lanza cuando se abre la ventana de un elemento.</summary>
        public event EventHandler<InspectorEventArgs> InspectorOpened;

        public event Outlook.InspectorsEvents_NewInspectorEventHandler NewInspector;

        #region Application

        public Outlook.Explorer ActiveExplorer()
        {
            return Explorer;
        }

        public Outlook.NameSpace GetNamespace(string Type)
        {
            return NameSpace;
        }

        public Outlook.NameSpace Session
        {
            get { return NameSpace; }
        }

        Outlook.Inspectors Outlook.Application.Inspectors
        {
            get { return this; }
        }

        public object GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(this) ? this : null;
        }

        #endregion

        #region Ventanas de elementos y menús contextuales

        /// <summary>Ventanas de elementos abiertas.</summary>
        public IList<OutlookInspector> Inspectors
        {
            get { return inspectors.ToArray(); }
        }

        internal void OpenInspector(OutlookAppointment item, bool modal)
        {
            OutlookInspector inspector = inspectors.FirstOrDefault(i => i.CurrentItem == item);
            if (inspector == null)
            {
                inspector = new OutlookInspector(this, item);
                inspectors.Add(inspector);
                NewInspector?.Invoke(inspector);
            }
            InspectorOpened?.Invoke(this, new InspectorEventArgs(inspector, modal));
        }

        internal void CloseInspector(OutlookInspector inspector)
        {
            inspectors.Remove(inspector);
            inspector.Item.RaiseClose();
        }

        internal void RaiseItemContextMenuDisplay(Microsoft.Office.Core.CommandBar commandBar, Outlook.Selection selection)
        {
            ItemContextMenuDisplay?.Invoke(commandBar, selection);
        }

        internal void RaiseViewContextMenuDisplay(Microsoft.Office.Core.CommandBar commandBar, Outlook.View view)
        {
            ViewContextMenuDisplay?.Invoke(commandBar, view);
        }

        #endregion
    }

    public class InspectorEventArgs : EventArgs
    {
        public InspectorEventArgs(OutlookInspector inspector, bool modal)
        {
            Inspector = inspector;
            Modal = modal;
        }

        public OutlookInspector Inspector { get; private set; }

        /// <summary>Indica si la ventana se abre modal (Display(true)).</summary>
        public bool Modal { get; private set; }
    }

    /// <summary>Ventana de un elemento abierto: el contexto de los controles de la cinta.</summary>
    public class OutlookInspector : Outlook.Inspector
    {
        private readonly OutlookApplication application;

        internal OutlookInspector(OutlookApplication application, OutlookAppointment item)
        {
            this.application = application;
            Item = item;
        }

        public OutlookAppointment Item { get; private set; }

        public object CurrentItem
        {
            get { return Item; }
        }

        public void Close()
        {
            application.CloseInspector(this);
        }
    }

    /// <summary>Buzón de Exchange abierto en la sesión: su dirección, su calendario y sus elementos eliminados.</summary>
    public class Mailbox
    {
        internal Mailbox(OutlookNameSpace session, string smtpAddress, string displayName)
        {
            SmtpAddress = smtpAddress;
            DisplayName = displayName;
            Calendar = new OutlookFolder(session, this, "Calendario", Outlook.OlDefaultFolders.olFolderCalendar);
            DeletedItems = new OutlookFolder(session, this, "Elementos eliminados", Outlook.OlDefaultFolders.olFolderDeletedItems);
        }

        public string SmtpAddress { get; private set; }
        public string DisplayName { get; private set; }
        public OutlookFolder Calendar { get; private set; }
        public OutlookFolder DeletedItems { get; private set; }
    }

    /// <summary>Destinatario: su dirección SMTP.</summary>
    public class OutlookRecipient : Outlook.Recipient
    {
        internal OutlookRecipient(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }
    }

    public class OutlookCategory : Outlook.Category
    {
        internal OutlookCategory(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>Lista maestra de categorías del buzón.</summary>
    public class OutlookCategories : Outlook.Categories
    {
        private readonly List<OutlookCategory> categories = new List<OutlookCategory>();

        public void Add(string name)
        {
            if (!categories.Any(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                categories.Add(new OutlookCategory(name));
            }
        }

        public IEnumerator GetEnumerator()
        {
            return categories.ToArray().GetEnumerator();
        }
    }

    /// <summary>El espacio de nombres MAPI: el buzón del usuario y los de los demás, que se abren por dirección SMTP.</summary>
    public class OutlookNameSpace : Outlook.NameSpace
    {
        private readonly Dictionary<string, Mailbox> mailboxes = new Dictionary<string, Mailbox>(StringComparer.OrdinalIgnoreCase);
        private readonly List<OutlookFolder> sharedCalendars = new List<OutlookFolder>();
        private readonly OutlookCategories categories = new OutlookCategories();

        internal OutlookNameSpace(OutlookApplication application, string userSmtpAddress, string userDisplayName)
        {
            Application = application;
            CurrentMailbox = OpenMailbox(userSmtpAddress, userDisplayName);
        }

        public OutlookApplication Application { get; private set; }
        public Mailbox CurrentMailbox { get; private set; }

        /// <summary>Calendarios de otros buzones abiertos en la sesión (el panel de navegación los muestra).</summary>
        public IList<OutlookFolder> SharedCalendars
        {
            get { return sharedCalendars.ToArray(); }
        }

        /// <summary>Se lanza al abrir un calendario compartido nuevo.</summary>
        public event EventHandler SharedCalendarsChanged;

        /// <summary>
        /// Da de alta un buzón en la organización con su nombre. Su calendario es comercial (formulario
        /// IPM.Appointment.PYME) o normal. Un buzón que no se ha dado de alta se crea en el almacén de Exchange,
        /// con calendario comercial, la primera vez que se usa.
        /// </summary>
        public Mailbox AddMailbox(string smtpAddress, string displayName, bool commercialCalendar)
        {
            Mailbox mailbox = new Mailbox(this, smtpAddress, displayName ?? smtpAddress);
            mailboxes[smtpAddress] = mailbox;
            mailbox.Calendar.PropertyAccessor.SetProperty(OutlookFolder.DefaultMessageClassProperty,
                commercialCalendar ? ExchangeConnector.EWS.ExchangeStore.CommercialMessageClass : mailbox.Calendar.DefaultMessageClass);
            return mailbox;
        }

        /// <summary>El buzón de la dirección, que se abre en la sesión la primera vez.</summary>
        private Mailbox OpenMailbox(string smtpAddress, string displayName)
        {
            Mailbox mailbox;
            if (!mailboxes.TryGetValue(smtpAddress, out mailbox))
            {
                mailbox = new Mailbox(this, smtpAddress, displayName);
                mailboxes.Add(smtpAddress, mailbox);
            }
            return mailbox;
        }

        #region NameSpace

        public Outlook.MAPIFolder GetDefaultFolder(Outlook.OlDefaultFolders FolderType)
        {
            return FolderType == Outlook.OlDefaultFolders.olFolderCalendar ? CurrentMailbox.Calendar : CurrentMailbox.DeletedItems;
        }

        public Outlook.Recipient CreateRecipient(string RecipientName)
        {
            return new OutlookRecipient(RecipientName);
        }

        /// <summary>El usuario de la sesión (Address es la dirección SMTP de su buzón).</summary>
        public Outlook.Recipient CurrentUser
        {
            get { return new OutlookRecipient(CurrentMailbox.SmtpAddress); }
        }

        /// <summary>Calendario de otro buzón; COMException si la dirección no es de un buzón.</summary>
        public Outlook.MAPIFolder GetSharedDefaultFolder(Outlook.Recipient Recipient, Outlook.OlDefaultFolders FolderType)
        {
            string address = ((OutlookRecipient)Recipient).Address;
            if (string.IsNullOrEmpty(address) || address.IndexOf('@') <= 0)
            {
                throw new COMException("No se puede resolver el destinatario " + address);
            }
            Mailbox mailbox = OpenMailbox(address, address);
            if (mailbox != CurrentMailbox && !sharedCalendars.Contains(mailbox.Calendar))
            {
                sharedCalendars.Add(mailbox.Calendar);
                SharedCalendarsChanged?.Invoke(this, EventArgs.Empty);
            }
            return mailbox.Calendar;
        }

        public bool CompareEntryIDs(string FirstEntryID, string SecondEntryID)
        {
            return string.Equals(FirstEntryID, SecondEntryID, StringComparison.OrdinalIgnoreCase);
        }

        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            foreach (Mailbox mailbox in mailboxes.Values)
            {
                foreach (OutlookFolder folder in new[] { mailbox.Calendar, mailbox.DeletedItems })
                {
                    OutlookAppointment item = folder.Store.All.FirstOrDefault(i => CompareEntryIDs(i.EntryID, EntryIDItem));
                    if (item != null)
                    {
                        return item;
                    }
                }
            }
            throw new COMException("No se encuentra el elemento " + EntryIDItem, PropertyBag.NotFound);
        }

        public Outlook.Categories Categories
        {
            get { return categories; }
        }

        #endregion
    }
}

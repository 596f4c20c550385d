// Sustituye al AppointmentItem de Outlook: una cita de un calendario del almacén del sustituto de Exchange
// con su clase de mensaje, fechas, categorías y propiedades con nombre (las propiedades extendidas de
// PublicStrings del elemento de Exchange).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ews = ExchangeConnector.EWS;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    public class OutlookAppointment : Outlook.AppointmentItem
    {
        /// <summary>Las propiedades que son campos del elemento de Exchange; las demás son sus propiedades extendidas.</summary>
        private static readonly HashSet<string> itemFields = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            Dasl.MessageClass, Dasl.Subject, Dasl.Start, Dasl.End, Dasl.Categories, Dasl.Importance, Dasl.EntryID, Dasl.ReminderSet, Dasl.ReminderMinutesBeforeStart
        };

        private PropertyBag properties;
        /// <summary>Clave de cambio de la versión del elemento de Exchange que tiene la cita.</summary>
        private string changeKey;

        internal OutlookAppointment(OutlookFolder folder, PropertyBag properties)
        {
            Folder = folder;
            this.properties = properties;
        }

        /// <summary>Carpeta que contiene (o contendrá al guardarla) la cita.</summary>
        public OutlookFolder Folder { get; private set; }

        /// <summary>Indica si la cita está guardada en su carpeta.</summary>
        public bool Saved { get; private set; }

        public event Outlook.ItemEvents_10_BeforeDeleteEventHandler BeforeDelete;
        public event Outlook.ItemEvents_10_CloseEventHandler Close;

        #region Propiedades

        public string Subject
        {
            get { return (string)properties.Get(Dasl.Subject) ?? string.Empty; }
            set { properties.Set(Dasl.Subject, value); }
        }

        public DateTime Start
        {
            get { return (DateTime)properties.Get(Dasl.Start); }
            set { properties.Set(Dasl.Start, value); }
        }

        public DateTime End
        {
            get { return (DateTime)properties.Get(Dasl.End); }
            set { properties.Set(Dasl.End, value); }
        }

        /// <summary>Categorías separadas por "; " (se aceptan ";" y "," al asignarlas).</summary>
        public string Categories
        {
            get
            {
                string[] list = properties.Get(Dasl.Categories) as string[];
                return list == null || list.Length == 0 ? null : string.Join("; ", list);
            }
            set
            {
                string[] list = (value ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(c => c.Trim()).Where(c => c.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
                properties.Set(Dasl.Categories, list);
            }
        }

        public string EntryID
        {
            get { return (string)properties.Get(Dasl.EntryID) ?? string.Empty; }
        }

        public string MessageClass
        {
            get { return (string)properties.Get(Dasl.MessageClass); }
        }

        public object Parent
        {
            get { return Folder; }
        }

        public Outlook.PropertyAccessor PropertyAccessor
        {
            get { return properties; }
        }

        /// <summary>Las propiedades de la cita (para filtros, tablas y la ventana del host).</summary>
        public PropertyBag Properties
        {
            get { return properties; }
        }

        #endregion

        #region Almacén de Exchange

        /// <summary>
        /// Lee la cita del elemento de Exchange cuando es otra versión que la que tiene: así una cita conserva lo
        /// que se le ha cambiado y aún no se ha guardado mientras nadie cambie el elemento.
        /// </summary>
        internal void Load(Ews.CalendarItemType stored)
        {
            if (stored.ItemId.ChangeKey == changeKey)
            {
                return;
            }
            PropertyBag bag = new PropertyBag();
            bag.Set(Dasl.EntryID, stored.ItemId.Id);
            bag.Set(Dasl.MessageClass, stored.ItemClass);
            bag.Set(Dasl.Subject, stored.Subject ?? string.Empty);
            bag.Set(Dasl.Start, stored.Start.ToLocalTime());
            bag.Set(Dasl.End, stored.End.ToLocalTime());
            bag.Set(Dasl.Categories, stored.Categories == null ? null : (string[])stored.Categories.Clone());
            bag.Set(Dasl.Importance, stored.ImportanceSpecified ? (int)stored.Importance : (int)Outlook.OlImportance.olImportanceNormal);
            bag.Set(Dasl.ReminderSet, stored.ReminderIsSet);
            int minutes;
            int.TryParse(stored.ReminderMinutesBeforeStart, NumberStyles.Integer, CultureInfo.InvariantCulture, out minutes);
            bag.Set(Dasl.ReminderMinutesBeforeStart, minutes);
            foreach (Ews.ExtendedPropertyType property in stored.ExtendedProperty ?? new Ews.ExtendedPropertyType[0])
            {
                Ews.PathToExtendedFieldType path = property.ExtendedFieldURI;
                bag.Set(path.PropertyName != null ? Dasl.Canonical(Dasl.PublicStrings + path.PropertyName) : path.PropertyTag, property.Item);
            }
            properties = bag;
            changeKey = stored.ItemId.ChangeKey;
            Saved = true;
        }

        /// <summary>El elemento de Exchange de la cita guardada en la carpeta del almacén; null si no está.</summary>
        private Ews.ItemType Stored(Ews.Folder storeFolder)
        {
            return Saved ? storeFolder.Items.Find(i => i.ItemId.Id == EntryID) : null;
        }

        /// <summary>Quita de la carpeta del almacén el elemento de la cita guardada y lo devuelve; null si no está.</summary>
        private Ews.ItemType TakeStored()
        {
            Ews.Folder storeFolder = Folder.StoreFolder;
            Ews.ItemType stored = Stored(storeFolder);
            if (stored != null)
            {
                storeFolder.Remove(stored);
            }
            return stored;
        }

        /// <summary>
        /// Guarda la cita en la carpeta del almacén sobre el elemento base (el que ya es, o el original de una copia o
        /// un movimiento, cuyos demás campos conserva; o uno nuevo): el mismo elemento o, si no, uno nuevo.
        /// </summary>
        private void Write(Ews.Folder storeFolder, Ews.ItemType basis, bool sameItem)
        {
            Ews.CalendarItemType item = basis == null ? new Ews.CalendarItemType() : (Ews.CalendarItemType)Ews.ExchangeStore.Copy(basis, false);
            if (!sameItem)
            {
                item.ItemId = null;
            }
            item.ItemClass = MessageClass;
            item.Subject = Subject;
            item.Start = Start.ToUniversalTime();
            item.StartSpecified = true;
            item.End = End.ToUniversalTime();
            item.EndSpecified = true;
            item.Categories = (string[])properties.Get(Dasl.Categories);
            item.Importance = (Ews.ImportanceChoicesType)Convert.ToInt32(properties.Get(Dasl.Importance), CultureInfo.InvariantCulture);
            item.ImportanceSpecified = true;
            item.ReminderIsSet = Convert.ToBoolean(properties.Get(Dasl.ReminderSet), CultureInfo.InvariantCulture);
            item.ReminderIsSetSpecified = true;
            item.ReminderMinutesBeforeStart = Convert.ToString(properties.Get(Dasl.ReminderMinutesBeforeStart), CultureInfo.InvariantCulture);
            foreach (string key in properties.Keys.Where(k => !itemFields.Contains(k)))
            {
                item.ExtendedProperty = Ews.ExchangeStore.SetProperty(item.ExtendedProperty, Dasl.ExtendedPath(key), properties.Get(key));
            }
            storeFolder.Save(item);
            properties.Set(Dasl.EntryID, item.ItemId.Id);
            changeKey = item.ItemId.ChangeKey;
            Saved = true;
        }

        #endregion

        #region Métodos

        /// <summary>Indica si la cita cumple la restricción DASL (con o sin "@SQL="; null la cumple siempre).</summary>
        public bool Matches(string filter)
        {
            return Dasl.Matches(filter, name => properties.Get(Dasl.Canonical(name)));
        }

        /// <summary>Guarda la cita en el almacén: la primera vez entra en su carpeta con el EntryID que le da Exchange (ItemAdd).</summary>
        public void Save()
        {
            bool added = !Saved;
            Ews.ExchangeStore.Use(() =>
            {
                Ews.Folder storeFolder = Folder.StoreFolder;
                Write(storeFolder, Stored(storeFolder), true);
            });
            if (added)
            {
                Folder.Store.Add(this);
            }
            else
            {
                Folder.Store.OnChanged();
            }
        }

        /// <summary>Mueve la cita a otra carpeta: devuelve la cita movida, con otro EntryID.</summary>
        public object Move(Outlook.MAPIFolder DestFldr)
        {
            OutlookFolder target = (OutlookFolder)DestFldr;
            OutlookAppointment moved = new OutlookAppointment(target, properties.Clone());
            Ews.ExchangeStore.Use(() => moved.Write(target.StoreFolder, TakeStored(), false));
            if (Saved)
            {
                Folder.Store.Remove(this);
            }
            target.Store.Add(moved);
            return moved;
        }

        /// <summary>Crea y guarda una copia de la cita en la misma carpeta.</summary>
        public object Copy()
        {
            return CopyTo(Folder);
        }

        /// <summary>Copia guardada de la cita en otra carpeta (pegar).</summary>
        public OutlookAppointment CopyTo(OutlookFolder target)
        {
            OutlookAppointment copy = new OutlookAppointment(target, properties.Clone());
            Ews.ExchangeStore.Use(() => copy.Write(target.StoreFolder, Stored(Folder.StoreFolder), false));
            target.Store.Add(copy);
            return copy;
        }

        /// <summary>Abre la ventana de la cita (un inspector del host).</summary>
        public void Display(object Modal)
        {
            Folder.Session.Application.OpenInspector(this, Modal is bool && (bool)Modal);
        }

        /// <summary>Elimina la cita: la lleva a Elementos eliminados del usuario, o la borra del todo si ya está allí.</summary>
        public void Delete()
        {
            OutlookFolder deletedItems = Folder.Session.CurrentMailbox.DeletedItems;
            if (Folder == deletedItems)
            {
                Ews.ExchangeStore.Use(() => TakeStored());
                Folder.Store.Remove(this);
                Saved = false;
            }
            else
            {
                Move(deletedItems);
            }
        }

        /// <summary>Lanza BeforeDelete, como Outlook cuando el usuario elimina la cita: devuelve false si algún controlador la cancela.</summary>
        public bool RaiseBeforeDelete()
        {
            bool cancel = false;
            BeforeDelete?.Invoke(this, ref cancel);
            return !cancel;
        }

        /// <summary>Lanza Close, como Outlook cuando se cierra la ventana de la cita.</summary>
        internal void RaiseClose()
        {
            bool cancel = false;
            Close?.Invoke(ref cancel);
        }

        #endregion

        public override string ToString()
        {
            return string.Format("{0:dd/MM/yyyy HH:mm}-{1:HH:mm} {2}", Start, End, Subject);
        }
    }
}

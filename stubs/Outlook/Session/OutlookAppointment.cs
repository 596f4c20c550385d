// Sustituye al AppointmentItem de Outlook: una cita del almacén en memoria con su clase de mensaje,
// fechas, categorías y propiedades con nombre.
using System;
using System.Linq;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    public class OutlookAppointment : Outlook.AppointmentItem
    {
        private readonly PropertyBag properties;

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

        #region Métodos

        /// <summary>Indica si la cita cumple la restricción DASL (con o sin "@SQL="; null la cumple siempre).</summary>
        public bool Matches(string filter)
        {
            return Dasl.Matches(filter, name => properties.Get(Dasl.Canonical(name)));
        }

        /// <summary>Guarda la cita: la primera vez entra en su carpeta con un EntryID nuevo (ItemAdd).</summary>
        public void Save()
        {
            if (!Saved)
            {
                Saved = true;
                properties.Set(Dasl.EntryID, Folder.Session.NewEntryID());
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
            if (Saved)
            {
                Folder.Store.Remove(this);
            }
            OutlookAppointment moved = new OutlookAppointment(target, properties.Clone());
            moved.Save();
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
            copy.Save();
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

        #endregion

        public override string ToString()
        {
            return string.Format("{0:dd/MM/yyyy HH:mm}-{1:HH:mm} {2}", Start, End, Subject);
        }
    }
}

// Sustituto de Exchange Web Services (EWS): el almacén del servidor Exchange en memoria
// (buzones, carpetas, elementos, marcas de agua y delegados). Es estático, así que
// lo comparten todas las instancias de ExchangeServiceBinding del proceso.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ExchangeConnector.EWS
{
    #region Error del servidor

    // Error que el servidor devuelve como mensaje de respuesta con ResponseClass = Error
    internal class ServerError : Exception
    {
        internal ServerError(string code, string text, params object[] args)
            : base(code + ": " + string.Format(CultureInfo.CurrentCulture, text, args)) { }
    }

    #endregion

    #region Carpetas y buzones

    internal class Folder
    {
        internal string Id;
        internal Mailbox Mailbox;
        internal ExtendedPropertyType[] Properties;
        internal List<ItemType> Items = new List<ItemType>();

        // Guarda el elemento en la carpeta y deja constancia del evento en el buzón
        internal void Add(ItemType item)
        {
            item.ParentFolderId = new FolderIdType { Id = Id };
            Items.Add(item);
            Mailbox.AddEvent();
        }

        internal void Remove(ItemType item)
        {
            Items.Remove(item);
            Mailbox.AddEvent();
        }
    }

    internal class Mailbox
    {
        internal Dictionary<DistinguishedFolderIdNameType, Folder> Folders = new Dictionary<DistinguishedFolderIdNameType, Folder>();
        // Una marca de agua por cada evento del buzón, en orden
        internal List<string> Watermarks = new List<string>();
        internal HashSet<string> Delegates = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        internal void AddEvent()
        {
            Watermarks.Add(ExchangeStore.NewKey("WM"));
        }

        internal ItemType FindItem(string id, out Folder folder)
        {
            foreach (Folder candidate in Folders.Values)
            {
                foreach (ItemType item in candidate.Items)
                {
                    if (item.ItemId.Id == id)
                    {
                        folder = candidate;
                        return item;
                    }
                }
            }
            folder = null;
            return null;
        }
    }

    #endregion

    internal static class ExchangeStore
    {
        internal static readonly object Sync = new object();

        private static long g_Counter;
        private static readonly Dictionary<string, Mailbox> g_Mailboxes = new Dictionary<string, Mailbox>(StringComparer.OrdinalIgnoreCase);

        // Ids, claves de cambio y marcas de agua crecen en orden ordinal
        internal static string NewKey(string prefix)
        {
            g_Counter++;
            return prefix + g_Counter.ToString("D10", CultureInfo.InvariantCulture);
        }

        // Los buzones se aprovisionan en su primer acceso, con sus carpetas por defecto
        internal static Mailbox GetMailbox(string smtpAddress)
        {
            if (string.IsNullOrEmpty(smtpAddress) || smtpAddress.IndexOf('@') <= 0)
            {
                throw new ServerError("ErrorNonExistentMailbox", "no existe el buzón '{0}'", smtpAddress);
            }
            Mailbox mailbox;
            if (!g_Mailboxes.TryGetValue(smtpAddress, out mailbox))
            {
                mailbox = new Mailbox();
                AddFolder(mailbox, DistinguishedFolderIdNameType.calendar);
                AddFolder(mailbox, DistinguishedFolderIdNameType.deleteditems);
                mailbox.AddEvent();
                g_Mailboxes.Add(smtpAddress, mailbox);
            }
            return mailbox;
        }

        private static void AddFolder(Mailbox mailbox, DistinguishedFolderIdNameType name)
        {
            mailbox.Folders.Add(name, new Folder { Id = NewKey("FD"), Mailbox = mailbox });
        }

        internal static Folder FindFolder(string id)
        {
            foreach (Mailbox mailbox in g_Mailboxes.Values)
            {
                foreach (Folder folder in mailbox.Folders.Values)
                {
                    if (folder.Id == id) return folder;
                }
            }
            throw new ServerError("ErrorFolderNotFound", "no se encuentra la carpeta '{0}'", id);
        }

        #region Propiedades extendidas

        internal static bool SameProperty(PathToExtendedFieldType a, PathToExtendedFieldType b)
        {
            return a.PropertyTag == b.PropertyTag && a.PropertyName == b.PropertyName;
        }

        internal static ExtendedPropertyType FindProperty(ExtendedPropertyType[] properties, PathToExtendedFieldType path)
        {
            if (properties != null)
            {
                foreach (ExtendedPropertyType property in properties)
                {
                    if (SameProperty(property.ExtendedFieldURI, path)) return property;
                }
            }
            return null;
        }

        // Valor que trae un SetItemField/SetFolderField: la propiedad de la ruta o, si no, la única que lleva
        internal static object ValueToSet(ExtendedPropertyType[] properties, PathToExtendedFieldType path)
        {
            ExtendedPropertyType property = FindProperty(properties, path);
            if (property == null && properties != null && properties.Length == 1) property = properties[0];
            if (property == null)
            {
                throw new ServerError("ErrorInvalidPropertySet", "la actualización no trae valor para la propiedad {0}", path.PropertyName ?? path.PropertyTag);
            }
            return property.Item;
        }

        internal static ExtendedPropertyType[] SetProperty(ExtendedPropertyType[] properties, PathToExtendedFieldType path, object value)
        {
            List<ExtendedPropertyType> result = new List<ExtendedPropertyType>(properties ?? new ExtendedPropertyType[0]);
            result.RemoveAll(p => SameProperty(p.ExtendedFieldURI, path));
            result.Add(new ExtendedPropertyType { ExtendedFieldURI = path, Item = value });
            return result.ToArray();
        }

        #endregion

        #region Copias

        // Copia de un elemento; las fechas pasan a UTC al guardar y a hora local al responder
        internal static ItemType Copy(ItemType source, bool toLocalTime)
        {
            CalendarItemType calendarSource = source as CalendarItemType;
            ItemType copy = new ItemType();
            if (calendarSource != null)
            {
                copy = new CalendarItemType
                {
                    Start = toLocalTime ? calendarSource.Start.ToLocalTime() : calendarSource.Start.ToUniversalTime(),
                    StartSpecified = calendarSource.StartSpecified,
                    End = toLocalTime ? calendarSource.End.ToLocalTime() : calendarSource.End.ToUniversalTime(),
                    EndSpecified = calendarSource.EndSpecified
                };
            }
            copy.ItemId = source.ItemId == null ? null : new ItemIdType { Id = source.ItemId.Id, ChangeKey = source.ItemId.ChangeKey };
            copy.ParentFolderId = source.ParentFolderId == null ? null : new FolderIdType { Id = source.ParentFolderId.Id };
            copy.ItemClass = source.ItemClass;
            copy.Subject = source.Subject;
            copy.Sensitivity = source.Sensitivity;
            copy.SensitivitySpecified = source.SensitivitySpecified;
            copy.Categories = source.Categories == null ? null : (string[])source.Categories.Clone();
            copy.Importance = source.Importance;
            copy.ImportanceSpecified = source.ImportanceSpecified;
            copy.ReminderIsSet = source.ReminderIsSet;
            copy.ReminderIsSetSpecified = source.ReminderIsSetSpecified;
            copy.ReminderMinutesBeforeStart = source.ReminderMinutesBeforeStart;
            copy.ExtendedProperty = source.ExtendedProperty == null ? null : (ExtendedPropertyType[])source.ExtendedProperty.Clone();
            return copy;
        }

        #endregion
    }
}

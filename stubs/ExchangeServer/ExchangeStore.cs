// Sustituto de Exchange Web Services (EWS): el almacén del servidor Exchange (buzones, carpetas,
// elementos, marcas de agua y delegados). Vive en ficheros de la carpeta
// $AGENDA_EXCHANGE_DIR (por defecto /tmp/agendacomercial-exchange), que se leen y se escriben con
// un cerrojo en cada operación: lo comparten todos los procesos del sistema (servicios, host de
// Outlook, pruebas) y sobrevive a sus reinicios. El sustituto de Outlook lo usa como su almacén.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

[assembly: InternalsVisibleTo("OutlookStandIn")]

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

    [Serializable]
    internal class Folder
    {
        internal string Id;
        internal Mailbox Mailbox;
        internal ExtendedPropertyType[] Properties;
        internal List<ItemType> Items = new List<ItemType>();

        // Guarda el elemento en la carpeta (uno nuevo, sin id, recibe id; uno que ya está se sustituye)
        // con una clave de cambio nueva, y deja constancia del evento en el buzón
        internal void Save(ItemType item)
        {
            int index = item.ItemId == null ? -1 : Items.FindIndex(i => i.ItemId.Id == item.ItemId.Id);
            if (index < 0)
            {
                item.ItemId = new ItemIdType { Id = ExchangeStore.NewKey("IT") };
                item.ParentFolderId = new FolderIdType { Id = Id };
                Items.Add(item);
            }
            else
            {
                Items[index] = item;
            }
            item.ItemId.ChangeKey = ExchangeStore.NewKey("CK");
            Mailbox.AddEvent();
        }

        internal void Remove(ItemType item)
        {
            Items.Remove(item);
            Mailbox.AddEvent();
        }

        // Cambia una propiedad extendida de la carpeta y deja constancia del evento en el buzón
        internal void SetProperty(PathToExtendedFieldType path, object value)
        {
            Properties = ExchangeStore.SetProperty(Properties, path, value);
            Mailbox.AddEvent();
        }
    }

    [Serializable]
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

    // Todo lo que se guarda: el contador de claves (que cambia con cada cambio) y los buzones
    [Serializable]
    internal class Store
    {
        internal long Counter;
        internal Dictionary<string, Mailbox> Mailboxes = new Dictionary<string, Mailbox>(StringComparer.OrdinalIgnoreCase);
    }

    internal static class ExchangeStore
    {
        // Clase de mensaje del formulario de citas comerciales, el de los calendarios de los buzones nuevos
        internal const string CommercialMessageClass = "IPM.Appointment.PYME";

        internal static readonly PathToExtendedFieldType DefaultMessageClass = new PathToExtendedFieldType { PropertyTag = "0x36E5", PropertyType = MapiPropertyTypeType.String };

        private static readonly object Sync = new object();
        private static readonly string g_Directory = Environment.GetEnvironmentVariable("AGENDA_EXCHANGE_DIR") ?? Path.Combine(Path.GetTempPath(), "agendacomercial-exchange");
        private static readonly string g_File = Path.Combine(g_Directory, "store.bin");

        // Copia en memoria del fichero, que se vuelve a leer cuando otro proceso lo ha cambiado
        private static Store g_Store = new Store();
        private static int g_Depth;

        #region Fichero

        // Ejecuta la operación con el almacén al día y bloqueado para los demás hilos y procesos;
        // si ha cambiado algo, lo guarda. Una operación dentro de otra usa el mismo bloqueo.
        internal static T Use<T>(Func<T> operation)
        {
            lock (Sync)
            {
                if (g_Depth > 0) return operation();
                Directory.CreateDirectory(g_Directory);
                using (FileStream lockFile = new FileStream(Path.Combine(g_Directory, "store.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    while (!TryLock(lockFile)) Thread.Sleep(10);
                    g_Depth++;
                    try
                    {
                        Load();
                        long counter = g_Store.Counter;
                        T result = operation();
                        if (g_Store.Counter != counter) Save();
                        return result;
                    }
                    finally
                    {
                        g_Depth--;
                    }
                }
            }
        }

        internal static void Use(Action operation)
        {
            Use<object>(() => { operation(); return null; });
        }

        // Cerrojo de escritura sobre el fichero de bloqueo; se suelta al cerrarlo
        private static bool TryLock(FileStream lockFile)
        {
            try
            {
                lockFile.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        // El fichero empieza por el contador: si es el de la copia en memoria, la copia está al día
        private static void Load()
        {
            if (!File.Exists(g_File))
            {
                if (g_Store.Counter != 0) g_Store = new Store();
                return;
            }
            using (FileStream stream = File.OpenRead(g_File))
            {
                if (new BinaryReader(stream).ReadInt64() != g_Store.Counter)
                {
                    g_Store = (Store)new BinaryFormatter().Deserialize(stream);
                }
            }
        }

        private static void Save()
        {
            using (FileStream stream = File.Create(g_File))
            {
                new BinaryWriter(stream).Write(g_Store.Counter);
                new BinaryFormatter().Serialize(stream, g_Store);
            }
        }

        #endregion

        // Ids, claves de cambio y marcas de agua crecen en orden ordinal
        internal static string NewKey(string prefix)
        {
            g_Store.Counter++;
            // Ids, change keys and watermarks here are the prefix plus the zero-padded store
            // counter, so prefix "IT" with counter 42 gives "IT0000000042". Exchange gives opaque
            // base64 strings that carry no order.
            return prefix + g_Store.Counter.ToString("D10", CultureInfo.InvariantCulture);
        }

        // Los buzones se aprovisionan en su primer acceso, con sus carpetas por defecto y el calendario comercial
        internal static Mailbox GetMailbox(string smtpAddress)
        {
            // Only an empty address, or one with no '@' after its first character, counts as a
            // nonexistent mailbox. Any other address gets a new mailbox on first use, with just a
            // calendar and a deleted items folder. Exchange instead answers
            // ErrorNonExistentMailbox for an address it does not host.
            if (string.IsNullOrEmpty(smtpAddress) || smtpAddress.IndexOf('@') <= 0)
            {
                throw new ServerError("ErrorNonExistentMailbox", "no existe el buzón '{0}'", smtpAddress);
            }
            Mailbox mailbox;
            if (!g_Store.Mailboxes.TryGetValue(smtpAddress, out mailbox))
            {
                mailbox = new Mailbox();
                AddFolder(mailbox, DistinguishedFolderIdNameType.calendar);
                AddFolder(mailbox, DistinguishedFolderIdNameType.deleteditems);
                mailbox.Folders[DistinguishedFolderIdNameType.calendar].Properties = SetProperty(null, DefaultMessageClass, CommercialMessageClass);
                mailbox.AddEvent();
                g_Store.Mailboxes.Add(smtpAddress, mailbox);
            }
            return mailbox;
        }

        private static void AddFolder(Mailbox mailbox, DistinguishedFolderIdNameType name)
        {
            mailbox.Folders.Add(name, new Folder { Id = NewKey("FD"), Mailbox = mailbox });
        }

        internal static Folder FindFolder(string id)
        {
            foreach (Mailbox mailbox in g_Store.Mailboxes.Values)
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

        // Una propiedad por etiqueta no lleva conjunto de propiedades: Exchange rechaza esa combinación
        internal static ExtendedPropertyType[] SetProperty(ExtendedPropertyType[] properties, PathToExtendedFieldType path, object value)
        {
            if (path.PropertyTag != null && path.DistinguishedPropertySetIdSpecified)
            {
                throw new ServerError("ErrorInvalidExtendedProperty", "la combinación de atributos de la propiedad extendida {0} no es válida", path.PropertyTag);
            }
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

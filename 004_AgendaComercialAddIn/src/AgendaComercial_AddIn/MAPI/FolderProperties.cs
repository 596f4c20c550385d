/*
 * Extension methods on Outlook folders that read and write MAPI properties through the folder's
 * PropertyAccessor, which addresses each property by its proptag schema name. They also work out
 * who owns a shared calendar folder. Each ownership check asks OutlookManager for the calendar
 * tied to an SMTP address and compares entry IDs. GetOwnerUser and GetOwnerOffice run that check
 * against the current user or office first and then against OutlookManager's lists. IsCommercial
 * tells folders whose default message class is the custom PYME appointment class apart from
 * ordinary ones.
 */
using System;
using Entities;
using Microsoft.Office.Interop.Outlook;
using Folder = Microsoft.Office.Interop.Outlook.Folder;

namespace AgendaComercial_AddIn.MAPI
{
    /// <summary>
    /// http://www.gotknowhow.com/Articles/June2004/Exploring_MAPI_Folder_Properties_Part_II_Configurable_Features.htm
    /// http://www.gotknowhow.com/Articles/May2004/Exploring_MAPI_Folder_Properties_Part_I_Basic_Folder_Properties.htm
    /// http://www.gotknowhow.com/Articles/April2004/Common_Folder_Properties_XL.html
    /// </summary>
    public static class FolderProperties
    {
        // Nombre de la carpeta
        private const string PR_DISPLAY_NAME = @"http://schemas.microsoft.com/mapi/proptag/0x3001001F";
        // Comentario
        private const string PR_COMMENT = @"http://schemas.microsoft.com/mapi/proptag/0x3004001E";
        // Tipos de contenido
        private const string PR_CONTAINER_CLASS = @"http://schemas.microsoft.com/mapi/proptag/0x3613001E";
        // Número de mensajes contenidos
        private const string PR_CONTENT_COUNT = @"http://schemas.microsoft.com/mapi/proptag/0x36020003";
        // Número de mensajes no leídos
        private const string PR_CONTENT_UNREAD = @"http://schemas.microsoft.com/mapi/proptag/0x36030003";
        // Tiene subcarpetas
        private const string PR_SUBFOLDERS = @"http://schemas.microsoft.com/mapi/proptag/0x360A000B";
        // Identificador de la carpeta
        private const string PR_ENTRYID = @"http://schemas.microsoft.com/mapi/proptag/0x0FFF0102";
        // Identificador de la carpeta padre
        private const string PR_PARENT_ENTRYID = @"http://schemas.microsoft.com/mapi/proptag/0xE090102";

        // Tipos de carpetas integrados a las que se puede acceder directamente
        private const string PR_Calendar = @"http://schemas.microsoft.com/mapi/proptag/0x36D00102";
        private const string PR_Contacts = @"http://schemas.microsoft.com/mapi/proptag/0x36D10102";
        private const string PR_Journal = @"http://schemas.microsoft.com/mapi/proptag/0x36D20102";
        private const string PR_Notes = @"http://schemas.microsoft.com/mapi/proptag/0x36D30102";
        private const string PR_Tasks = @"http://schemas.microsoft.com/mapi/proptag/0x36D40102";
        private const string PR_Reminders_Online = @"http://schemas.microsoft.com/mapi/proptag/0x36D50102";
        private const string PR_Reminders_Offline = @"http://schemas.microsoft.com/mapi/proptag/0x36D60102";
        private const string PR_Drafts = @"http://schemas.microsoft.com/mapi/proptag/0x36D70102";

        // Dirección del WebView personalizado
        private const string PR_WEBPAGE = @"http://schemas.microsoft.com/mapi/proptag/0x36DF0102";

        // Reglas en la carpeta
        private const string PR_HAS_RULES = @"http://schemas.microsoft.com/mapi/proptag/0x663A000B";    
        
        // Message Class
        private const string PR_DEF_MSG_CLASS = @"http://schemas.microsoft.com/mapi/proptag/0x36E5001E";
        private const string PR_DEF_FORM_NAME = @"http://schemas.microsoft.com/mapi/proptag/0x36E6001E";

        /// <summary>
        /// The result is cast directly to string, so the cast throws if the property holds another
        /// type. IsCommercial catches any exception raised here and falls back to the folder's own
        /// DefaultMessageClass.
        /// </summary>
        public static string GetDefaultMessageClass(this Folder folder)
        {
            return (string)folder.PropertyAccessor.GetProperty(PR_DEF_MSG_CLASS);
        }

        public static void SetDefaultMessageClass(this Folder folder, string text)
        {
            folder.PropertyAccessor.SetProperty(PR_DEF_MSG_CLASS, text);
        }

        public static string GetDisplayName(this Folder folder)
        {
            return (string)folder.PropertyAccessor.GetProperty(PR_DISPLAY_NAME);
        }

        public static void SetDisplayName(this Folder folder, string text)
        {
            folder.PropertyAccessor.SetProperty(PR_DISPLAY_NAME, text);
        }

        /// <summary>
        /// Returns false when the calendar lookup for the user's SMTP address fails; the lookup's
        /// error text is discarded.
        /// </summary>
        public static bool IsOwner(this Folder folder, User user)
        {
            bool isOwner = false;
            Folder userFolder = null;
            string error = null;
            if (OutlookManager.GetSharedCalendarByAccount(user.SmtpAddress, out userFolder, out error))
            {
                // The entry IDs are compared ordinally, ignoring case, so the same ID written in
                // different letter case still counts as a match.
                isOwner = string.Compare(userFolder.EntryID, folder.EntryID, StringComparison.OrdinalIgnoreCase) == 0;
            }
            return isOwner;
        }

        /// <summary>
        /// Same check as the user overload, driven by the office's SMTP address instead.
        /// </summary>
        public static bool IsOwner(this Folder folder, Office office)
        {
            bool isOwner = false;
            Folder officeFolder = null;
            string error = null;
            if (OutlookManager.GetSharedCalendarByAccount(office.SmtpAddress, out officeFolder, out error))
            {
                isOwner = string.Compare(officeFolder.EntryID, folder.EntryID, StringComparison.OrdinalIgnoreCase) == 0;
            }
            return isOwner;
        }

        /// <summary>
        /// A null folder is never commercial.
        /// </summary>
        public static bool IsCommercial(this Folder folder)
        {
            if (folder != null)
            {
                string messageClass = null;
                try
                {
                    messageClass = folder.GetDefaultMessageClass();
                }
                catch
                {
                    // Fallback used when reading the MAPI property throws.
                    messageClass = folder.DefaultMessageClass;
                }
                // If both reads leave messageClass null, string.Compare returns non-zero and the
                // folder is treated as not commercial.
                return string.Compare(messageClass, "IPM.Appointment.PYME", StringComparison.OrdinalIgnoreCase) == 0;
            }
            return false;
        }

        /// <summary>
        /// Checks the current user first, then each office user in list order, and returns the
        /// first match or null. Every IsOwner call performs a fresh calendar lookup, so the cost
        /// grows with the number of office users.
        /// </summary>
        public static User GetOwnerUser(this Folder folder)
        {
            if (folder.IsOwner(OutlookManager.CurrentUser))
            {
                return OutlookManager.CurrentUser;
            }
            foreach (User user in OutlookManager.OfficeUsers)
            {
                if (folder.IsOwner(user))
                {
                    return user;
                }
            }
            return null;
        }

        /// <summary>
        /// Mirrors GetOwnerUser: the current office first, then the current user's offices in
        /// order, returning the first match or null.
        /// </summary>
        public static Office GetOwnerOffice(this Folder folder)
        {
            if (folder.IsOwner(OutlookManager.CurrentOffice))
            {
                return OutlookManager.CurrentOffice;
            }
            foreach (Office office in OutlookManager.CurrentUserOffices)
            {
                if (folder.IsOwner(office))
                {
                    return office;
                }
            }
            return null;
        }
    }
}

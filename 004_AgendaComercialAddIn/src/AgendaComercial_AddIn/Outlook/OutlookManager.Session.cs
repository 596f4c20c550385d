/*
 * Start-up and tear-down of the add-in's session state. Initialize resolves the current user from
 * the session's address, loads that user's offices, settles the current office and the other users
 * of each office, then subscribes to items added to the trash bin; Dispose removes that
 * subscription. Initialize returns early without setting Initialized when no user matches the
 * address or the user has no offices.
 */
using System.Collections.Generic;
using AgendaComercial_AddIn.Logs;
using AgendaComercial_AddIn.Masters;

namespace AgendaComercial_AddIn
{
    internal partial class OutlookManager
    {
        /// <summary>
        /// Carga el usuario actual (por la dirección del buzón de la sesión), sus oficinas, la oficina
        /// actual y los usuarios de las oficinas, y suscribe los elementos de la papelera.
        /// </summary>
        public void Initialize()
        {
            LoggerProxy.WriteDebug("OutlookManager.Initialize Comienzo");
            try
            {
                string smtpAddress = Application.Session.CurrentUser.Address;
                LoggerProxy.WriteDebug("Obtener el usuario del buzón {0}", smtpAddress);
                g_CurrentUser = MastersProxy.GetUserBySmtpAddress(smtpAddress);
                if (g_CurrentUser == null)
                {
                    LoggerProxy.WriteError("ERROR: OutlookManager.Initialize - No existe ningún usuario con la dirección " + smtpAddress);
                    return;
                }

                LoggerProxy.WriteDebug("Obtener las oficinas del usuario {0}", g_CurrentUser.Code);
                g_CurrentUserOffices = MastersProxy.GetOfficeListByUser(g_CurrentUser.Code);
                if (g_CurrentUserOffices.Length == 0)
                {
                    LoggerProxy.WriteError("ERROR: OutlookManager.Initialize - El usuario " + g_CurrentUser.Code + " no tiene oficinas");
                    return;
                }

                // With several offices ShowInitSelectOffice is asked to choose one, and a null
                // answer falls back to the first office; with one office that office is used
                // directly.
                g_CurrentOffice = g_CurrentUserOffices.Length > 1 ? ShowInitSelectOffice(g_CurrentUserOffices) : g_CurrentUserOffices[0];
                if (g_CurrentOffice == null)
                {
                    g_CurrentOffice = g_CurrentUserOffices[0];
                }

                LoggerProxy.WriteDebug("Obtener los usuarios de las oficinas");
                // Cleared first so a repeated Initialize keeps no entries from an earlier run.
                officeDictionary.Clear();
                List<Entities.User> officeUsers = new List<Entities.User>();
                foreach (Entities.Office office in g_CurrentUserOffices)
                {
                    officeDictionary[office] = MastersProxy.GetUserListByOffice(office.Code);
                    officeUsers.AddRange(OtherUsers(officeDictionary[office]));
                }
                // The list joins the other users of all offices, so a user in two offices appears
                // twice; the current office's list holds only that office's users.
                g_OfficeUsers = officeUsers.ToArray();
                g_CurrentOfficeUsers = OtherUsers(officeDictionary[g_CurrentOffice]).ToArray();

                LoggerProxy.WriteDebug("Suscribir los elementos de la papelera");
                // The items collection is kept in a field, so the ItemAdd handler stays attached
                // to the same object that Dispose later unhooks.
                TrashBinItems_EventsOnly = GetTrashBinFolderItems();
                TrashBinItems_EventsOnly.ItemAdd += TrashBinItems_ItemAdd;

                // Reached only when every step above completed; an exception skips it, and the
                // finally block still writes the closing log line.
                Initialized = true;
            }
            finally
            {
                LoggerProxy.WriteDebug("OutlookManager.Initialize Fin");
            }
        }

        /// <summary>
        /// Usuarios de la lista salvo el usuario actual.
        /// </summary>
        private static List<Entities.User> OtherUsers(Entities.User[] users)
        {
            List<Entities.User> others = new List<Entities.User>();
            foreach (Entities.User user in users)
            {
                // Membership is decided by User.Equals, so which entries count as the current user
                // depends on that type's equality.
                if (!user.Equals(g_CurrentUser))
                {
                    others.Add(user);
                }
            }
            return others;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only a disposing call unhooks the trash bin handler; Initialized is reset in both
            // cases.
            if (disposing && TrashBinItems_EventsOnly != null)
            {
                TrashBinItems_EventsOnly.ItemAdd -= TrashBinItems_ItemAdd;
                TrashBinItems_EventsOnly = null;
            }
            Initialized = false;
        }
    }
}

/*
 * Connects the add-in to the Outlook object model for commercial appointments. It finds calendars
 * (the user's own, a shared mailbox's, Deleted Items) and reads appointments from them through
 * filtered Outlook tables. It counts or lists a client's upcoming appointments across the current
 * user, the office users and the office mailbox, and moves selected appointments into another
 * user's or office's calendar, setting the Reassigned category and a target-employee property.
 * State lives in static fields (the Outlook application, the current office and user, the office
 * user lists), so the static methods need an instance to have been built first to set Application,
 * and the current user, office and user-list fields filled before the client lookups run. Every
 * access to a shared mailbox goes through GetSharedCalendarByAccount, whose boolean result decides
 * whether a calendar is queried, skipped or reported in a message box.
 */
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.Logs;
using AgendaComercial_AddIn.Mappers;
using AgendaComercial_AddIn.MAPI;
using AgendaComercial_AddIn.Masters;
using AgendaComercial_AddIn.Repository;
using AgendaComercial_AddIn.UI;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace AgendaComercial_AddIn
{
    internal partial class OutlookManager : IDisposable
    {
        /// <summary>
        /// Static and shared by every instance, mapping an office to an array of users.
        /// </summary>
        private static Dictionary<Entities.Office, Entities.User[]> officeDictionary = new Dictionary<Entities.Office, Entities.User[]>();

        /// <summary>
        /// Public static field holding a single MasterTableList created at type load and shared
        /// across the add-in.
        /// </summary>
        public static AgendaComercial_AddIn.Masters.MasterTableList MasterTableList = new AgendaComercial_AddIn.Masters.MasterTableList();

        /// <summary>
        /// Backing store for CurrentOffice. When null, GetAppointmentCountByClient and
        /// GetAppointmentsByClient skip the office mailbox.
        /// </summary>
        private static Entities.Office g_CurrentOffice;

        private static Entities.Office[] g_CurrentUserOffices;

        /// <summary>
        /// Backing store for CurrentUser. When null, the client lookups skip the current user's
        /// calendar.
        /// </summary>
        private static Entities.User g_CurrentUser;

        private static Entities.User[] g_CurrentOfficeUsers;

        /// <summary>
        /// Users whose shared calendars are added in by the client lookups. It must be non-null
        /// before those run, because both iterate it without a null check.
        /// </summary>
        private static Entities.User[] g_OfficeUsers;

        /// <summary>
        /// Static, so the constructor of every new instance replaces it for all static methods.
        /// Calling any static helper before an instance exists fails with a NullReferenceException.
        /// </summary>
        private static Microsoft.Office.Interop.Outlook.Application Application;

        /// <summary>
        /// Holding an Items collection in a field, not a local, keeps its COM wrapper reachable.
        /// Outlook stops raising Items events once the wrapper of a local is collected.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Items TrashBinItems_EventsOnly;

       public static Entities.Office CurrentOffice
        {
            get { return g_CurrentOffice; }
            set { g_CurrentOffice = value; }
        }

        public static Entities.User CurrentUser
        {
            get { return g_CurrentUser; }
        }

        public static Entities.Office[] CurrentUserOffices
        {
            get { return g_CurrentUserOffices; }
        }

        public static Entities.User[] OfficeUsers
        {
            get { return g_OfficeUsers; }
            set { g_OfficeUsers = value; }
        }

        public static Entities.User[] CurrentOfficeUsers
        {
            get { return g_CurrentOfficeUsers; }
            set { g_CurrentOfficeUsers = value; }
        }

        /// <summary>
        /// Calls GetNamespace on every access, so each use gets a fresh NameSpace reference rather
        /// than a cached one.
        /// </summary>
        private static Microsoft.Office.Interop.Outlook.NameSpace MAPINameSpace
        {
            get { return Application.GetNamespace("MAPI"); }
        }

        /// <summary>
        /// Only set to false here by the constructor. Nothing in these members sets it to true.
        /// </summary>
        public bool Initialized { get; set; }

        public enum AppointmentFilter
        {
            ToAssignHour,
            OutDated,
            ToAssignEmployee
        }

        /// <summary>
        /// Sets only the shared Application; the current office and user fields are not touched.
        /// Creating a second manager with another application object redirects all static calls to
        /// that application.
        /// </summary>
        public OutlookManager(Microsoft.Office.Interop.Outlook.Application application)
        {
            Initialized = false;
            Application = application;
        }

        /// <summary>
        /// The finalizer passes false so Dispose(bool) can tell finalizer cleanup from an explicit
        /// Dispose call.
        /// </summary>
        ~OutlookManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// Has the signature of an Outlook Items.ItemAdd handler. It reacts to any item added to
        /// the watched collection but only acts on appointments that AppointmentPropertyManager
        /// marks as commercial; other items are left alone.
        /// </summary>
        private void TrashBinItems_ItemAdd(object Item)
        {
            LoggerProxy.WriteDebug("TrashBinItems_ItemAdd Comienzo");
            try
            {
                //Si es del tipo AppointmentItem, eliminar la cita
                var appointmentItem = Item as Microsoft.Office.Interop.Outlook.AppointmentItem;

                if (appointmentItem != null && AppointmentPropertyManager.IsCommercial(appointmentItem))
                {
                    //Delete appointment
                    appointmentItem.Delete();
                }
            }
            catch (System.Exception ex)
            {
                LoggerProxy.WriteError("ERROR: TrashBinItems_ItemAdd - " + ex.Message);
            }
            finally
            {
                LoggerProxy.WriteDebug("TrashBinItems_ItemAdd Fin");
            }
        }

        /// <summary>
        /// The direct cast throws InvalidCastException instead of returning null if Outlook returns
        /// something that is not a Folder.
        /// </summary>
        public static Microsoft.Office.Interop.Outlook.Folder GetDefaultCalendarFolder()
        {
            return (Microsoft.Office.Interop.Outlook.Folder)Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
        }

        public static Microsoft.Office.Interop.Outlook.Folder GetDefaultTrashBinFolder()
        {
            return (Microsoft.Office.Interop.Outlook.Folder)Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
        }

        /// <summary>
        /// Returns null both when no explorer window is open and when the current folder is not a
        /// Folder (the as cast).
        /// </summary>
        public static Microsoft.Office.Interop.Outlook.Folder GetCurrentExplorerFolder()
        {
            Microsoft.Office.Interop.Outlook.Explorer explorer = Application.ActiveExplorer();

            if (explorer != null)
            {
                return explorer.CurrentFolder as Microsoft.Office.Interop.Outlook.Folder;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the Items of Deleted Items, or null if the folder cannot be obtained. There is
        /// no catch block, so COM errors still propagate after the closing debug line is logged.
        /// </summary>
        private static Microsoft.Office.Interop.Outlook.Items GetTrashBinFolderItems()
        {
            LoggerProxy.WriteDebug("GetTrashBinFolderItems Comienzo");
            try
            {
                LoggerProxy.WriteDebug("Obtener carpeta de papelera de reciclaje");
                Microsoft.Office.Interop.Outlook.Folder trashBinFolder = GetDefaultTrashBinFolder();

                if (trashBinFolder != null)
                {
                    LoggerProxy.WriteDebug("Devolver los Elementos");
                    return trashBinFolder.Items;
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                LoggerProxy.WriteDebug("GetTrashBinFolderItems Fin");
            }
        }

        /// <summary>
        /// Returns true with calendar set when the account's shared default calendar can be opened
        /// and its Name read. On a COMException it returns false with a user-facing message. If
        /// Name is null it returns false and message stays null. Exceptions other than COMException
        /// propagate.
        /// </summary>
        public static bool GetSharedCalendarByAccount(string account, out Microsoft.Office.Interop.Outlook.Folder calendar, out string message)
        {
            LoggerProxy.WriteDebug("GetSharedCalendarByAccount Comienzo");
            try
            {
                //Inicializar
                calendar = null;
                // Both out values are cleared before any COM call, so every return path leaves
                // them assigned and a failure never leaves a stale calendar behind.
                message = null;

                try
                {
                    LoggerProxy.WriteDebug("Crear el recipiente con la cuenta " + account);
                    Microsoft.Office.Interop.Outlook.Recipient recipient = MAPINameSpace.CreateRecipient(account);

                    LoggerProxy.WriteDebug("Obtener el calendario principal del recipiente");
                    calendar = (Microsoft.Office.Interop.Outlook.Folder)Application.Session.GetSharedDefaultFolder(recipient, OlDefaultFolders.olFolderCalendar);

                    //Comprobar que es una carpeta valida
                    string folderName = calendar.Name;
                    if (folderName != null)
                    {
                        LoggerProxy.WriteDebug("Carpeta correcta");
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    LoggerProxy.WriteError("ERROR: GetSharedCalendarByAccount - " + ex.Message);
                    message = string.Format(CultureInfo.InvariantCulture, "No se puede acceder al calendario compartido del buzón {0}", account);
                    return false;
                }
            }
            finally
            {
                LoggerProxy.WriteDebug("GetSharedCalendarByAccount Fin");
            }
        }

        private static ExtendedAppointment[] GetAppointments(Microsoft.Office.Interop.Outlook.Folder folder, string filter)
        {
            List<ExtendedAppointment> appointmentsList = new List<ExtendedAppointment>();

            if (folder != null)
            {
                Microsoft.Office.Interop.Outlook.Table table = folder.GetTable(filter, Microsoft.Office.Interop.Outlook.OlTableContents.olUserItems);

                // The table is passed by reference, so AppointmentExtendedMapper.Map receives the
                // variable itself, not a copy of the reference.
                ExtendedAppointment[] appointments = AppointmentExtendedMapper.Map(ref table);

                if (appointments != null && appointments.Length > 0)
                {
                    appointmentsList.AddRange(appointments);
                }
            }

            return appointmentsList.ToArray();
        }

        /// <summary>
        /// Moves each selected appointment into the office mailbox's calendar. Because the office
        /// now owns it, the Reassigned category is removed and the "Empleado Destino" property is
        /// cleared to an empty string. A null office or null array does nothing. If the calendar
        /// cannot be opened, the whole batch is skipped after one message box.
        /// </summary>
        public static void AssignAppointmentsToOffice(Entities.Office office, Microsoft.Office.Interop.Outlook.AppointmentItem[] selectedAppointments)
        {
            LoggerProxy.WriteDebug("AssignAppointmentsToOffice Comienzo");
            try
            {
                if (office != null && selectedAppointments != null)
                {
                    //Obtener Carpeta de calendario destino
                    LoggerProxy.WriteDebug("Obtener el calendario de la cuenta " + office.SmtpAddress);
                    Microsoft.Office.Interop.Outlook.Folder calendar = null;
                    string message = null;

                    if (GetSharedCalendarByAccount(office.SmtpAddress, out calendar, out message))
                    {
                        //mover cada cita a la nueva carpeta
                        foreach (Microsoft.Office.Interop.Outlook.AppointmentItem appointmentItem in selectedAppointments)
                        {
                            LoggerProxy.WriteDebug("Mover la cita");
                            // Move returns the copy in the target folder. The category and
                            // property edits and the Save apply to that returned item, not to the
                            // original reference, which no longer points at the moved appointment.
                            Microsoft.Office.Interop.Outlook.AppointmentItem assignedAppointmentItem = (Microsoft.Office.Interop.Outlook.AppointmentItem)appointmentItem.Move(calendar);

                            LoggerProxy.WriteDebug("Eliminar la categoría de reasignada");
                            AppointmentPropertyManager.RemoveCategory(assignedAppointmentItem, Entities.AppointmentCategories.Reassigned.Name);

                            AppointmentPropertyManager.SetUserPropertyValue(assignedAppointmentItem, "Empleado Destino", string.Empty);

                            LoggerProxy.WriteDebug("Guardar los cambios");
                            assignedAppointmentItem.Save();
                        }
                    }
                    else
                    {
                        MessageBox.Show(message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            finally
            {
                LoggerProxy.WriteDebug("AssignAppointmentsToOffice Fin");
            }
        }

        /// <summary>
        /// For each selected appointment, asks the repository whether the target user is busy
        /// during its Start–End span, then moves it to the user's shared calendar if allowed. Busy
        /// leads to a Yes/No prompt, free assigns directly, and an unknown result (null) shows an
        /// error box but still assigns. A refused prompt leaves that appointment in place and moves
        /// on to the next.
        /// </summary>
        public static void AssignAppointmentsToUser(Entities.User user, Microsoft.Office.Interop.Outlook.AppointmentItem[] selectedAppointments)
        {
            LoggerProxy.WriteDebug("AssignAppointmentsToUser Comienzo");
            try
            {
                if (user != null && selectedAppointments != null)
                {
                    //Obtener Carpeta de calendario destino
                    LoggerProxy.WriteDebug("Obtener el calendario de la cuenta " + user.SmtpAddress);
                    Microsoft.Office.Interop.Outlook.Folder calendar = null;
                    string message = null;
                    // The target calendar and the current user's own calendar are both resolved
                    // once, before the loop. If either fails, nothing in the batch is moved.
                    if (GetSharedCalendarByAccount(user.SmtpAddress, out calendar, out message))
                    {
                        //Obtener el calendario del buzón actual
                        LoggerProxy.WriteDebug("Obtener el calendario de la cuenta actual");
                        Microsoft.Office.Interop.Outlook.Folder currentCalendar = GetDefaultCalendarFolder();

                        //Comprobar que se encontro el calendario del la cuenta actual
                        if (currentCalendar != null)
                        {
                            DateTime start;
                            DateTime end;
                            bool assign;
                            bool? isBusy;
                            string userMessage;

                            //mover cada cita a la nueva carpeta
                            foreach (Microsoft.Office.Interop.Outlook.AppointmentItem appointmentItem in selectedAppointments)
                            {
                                start = appointmentItem.Start;
                                end = appointmentItem.End;

                                LoggerProxy.WriteDebug("Realizar la consulta de disponibilidad para el usuario " + user.SmtpAddress);
                                message = null;
                                assign = false;
                                // Three outcomes drive the branch below. For example, a
                                // 10:00–11:00 slot that overlaps another booking returns true and
                                // prompts. A free slot returns false and assigns. A repository
                                // failure returns null, shows an error and still assigns.
                                isBusy = RepositoryProxy.UserIsBusy(user.SmtpAddress, start, end, out message);

                                if (isBusy != null)
                                {
                                    if (isBusy == true)
                                    {
                                        LoggerProxy.WriteDebug("No tiene disponibilidad");
                                        // The format reuses argument 0 for both the start time and
                                        // the day. An appointment from 09:30 to 10:15 shows those
                                        // two times plus the start's date in dd/MM/yyyy form.
                                        userMessage = string.Format("El usuario destino no tiene disponibilidad entre las {0:HH:mm} y las {1:HH:mm} del día {0:dd/MM/yyyy}. ¿Desea asignar la cita de todas formas?", start, end);

                                        //Preguntar si desea asignar de todas formas
                                        if (MessageBox.Show(userMessage, "Atención", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            assign = true;
                                        }
                                    }
                                    else
                                    {
                                        LoggerProxy.WriteDebug("Tiene disponibilidad");
                                        assign = true;
                                    }
                                }
                                else
                                {
                                    LoggerProxy.WriteDebug("Error al obtener la disponibilidad para el usuario " + user.SmtpAddress);
                                    MessageBox.Show("No se puede obtener la disponiblidad.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    assign = true;
                                }

                                //Asignar si se indica que se debe asignar
                                if (assign)
                                {
                                    LoggerProxy.WriteDebug("Mover la cita");
                                    Microsoft.Office.Interop.Outlook.AppointmentItem assignedAppointmentItem = (Microsoft.Office.Interop.Outlook.AppointmentItem)appointmentItem.Move(calendar);

                                    //Si se cambio el calendario, asignar la categoría reasignada
                                    if (currentCalendar.EntryID != calendar.EntryID)
                                    {
                                        LoggerProxy.WriteDebug("Asignar la categoría reasignada");
                                        AppointmentPropertyManager.AddCategory(assignedAppointmentItem, Entities.AppointmentCategories.Reassigned.Name);
                                    }
                                    else
                                    {
                                        LoggerProxy.WriteDebug("Quitar la categoría reasignada");
                                        AppointmentPropertyManager.RemoveCategory(assignedAppointmentItem, Entities.AppointmentCategories.Reassigned.Name);
                                    }

                                    // Records the target user's code on the moved item.
                                    // AssignAppointmentsToOffice clears the same property to an
                                    // empty string.
                                    AppointmentPropertyManager.SetUserPropertyValue(assignedAppointmentItem, "Empleado Destino", user.Code);

                                    LoggerProxy.WriteDebug("Guardar la cita");
                                    assignedAppointmentItem.Save();
                                }
                            }
                        }
                        else
                        {
                            LoggerProxy.WriteError("ERROR: AssignAppointmentsToUser - No se puede obtener el calendario principal de la cuenta actual");
                        }
                    }
                    else
                    {
                        MessageBox.Show(message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            finally
            {
                LoggerProxy.WriteDebug("AssignAppointmentsToUser Fin");
            }
        }

        /// <summary>
        /// Reads the user's shared calendar with an optional filter and stamps missing target
        /// codes. TargetUserCode becomes the user's code and TargetOfficeCode the office's code,
        /// but only where the mapped value is null and, for the office, only when an office is
        /// given. The user must be non-null, since its SmtpAddress is read before any check. An
        /// inaccessible calendar yields an empty array.
        /// </summary>
        public static ExtendedAppointment[] GetUserAppointments(Entities.Office office, Entities.User user, string filter)
        {
            List<ExtendedAppointment> allAppointments = new List<ExtendedAppointment>();

            //Obtener Carpeta de calendario destino
            Microsoft.Office.Interop.Outlook.Folder calendar = null;
            string message = null;

            if (GetSharedCalendarByAccount(user.SmtpAddress, out calendar, out message))
            {
                // Null or empty filters pass through untouched, so GetTable returns everything.
                // Any other text gets the "@SQL= " prefix, so callers supply only the DASL
                // condition, e.g. "X = 'Y'" becomes "@SQL= X = 'Y'".
                filter = string.IsNullOrEmpty(filter) ? filter : "@SQL= " + filter;
                ExtendedAppointment[] appointments = GetAppointments(calendar, filter);

                if (appointments != null)
                {
                    foreach (ExtendedAppointment appointment in appointments)
                    {
                        if (appointment.TargetUserCode == null)
                        {
                            appointment.TargetUserCode = user.Code;
                        }

                        if (appointment.TargetOfficeCode == null && office != null)
                        {
                            appointment.TargetOfficeCode = office.Code;
                        }
                    }

                    allAppointments.AddRange(appointments);
                }
            }

            return allAppointments.ToArray();
        }

        /// <summary>
        /// Unlike GetUserAppointments, this overwrites both codes on every result: TargetUserCode
        /// is forced to null and TargetOfficeCode to the office's code. Appointments in the office
        /// mailbox are therefore always reported as unassigned to any employee. The office must be
        /// non-null.
        /// </summary>
        public static ExtendedAppointment[] GetOfficeAppointments(Entities.Office office, string filter)
        {
            List<ExtendedAppointment> allAppointments = new List<ExtendedAppointment>();

            //Obtener Carpeta de calendario destino
            Microsoft.Office.Interop.Outlook.Folder calendar = null;
            string message = null;

            if (GetSharedCalendarByAccount(office.SmtpAddress, out calendar, out message))
            {
                filter = string.IsNullOrEmpty(filter) ? filter : "@SQL= " + filter;
                ExtendedAppointment[] appointments = GetAppointments(calendar, filter);

                if (appointments != null)
                {
                    foreach (ExtendedAppointment appointment in appointments)
                    {
                        appointment.TargetUserCode = null;
                        appointment.TargetOfficeCode = office.Code;
                    }

                    allAppointments.AddRange(appointments);
                }
            }

            return allAppointments.ToArray();
        }

        /// <summary>
        /// Gathers the appointments of every user that MastersProxy lists for the office code,
        /// passing the office so unassigned appointments get its code. The results are concatenated
        /// in list order with no de-duplication. An inaccessible user calendar adds nothing and
        /// does not stop the loop.
        /// </summary>
        public static ExtendedAppointment[] GetOfficeUsersAppointments(Entities.Office office, string filter)
        {
            List<ExtendedAppointment> allAppointments = new List<ExtendedAppointment>();

            Entities.User[] userList = MastersProxy.GetUserListByOffice(office.Code);

            foreach (Entities.User user in userList)
            {
                //Obtener el calendario del buzón actual y filtrar por cliente
                ExtendedAppointment[] appointments = GetUserAppointments(office, user, filter);

                allAppointments.AddRange(appointments);
            }

            return allAppointments.ToArray();
        }

        /// <summary>
        /// Sums, per calendar, the client's commercial appointments in the window of today to 30
        /// days ahead. Sources are the current user's default calendar, each office user's shared
        /// calendar and the current office mailbox; e.g. 2 + 1 + 0 + 3 gives 6. Calendars that
        /// cannot be opened add 0. Message ends up holding whatever the last
        /// GetSharedCalendarByAccount call left, since each call resets it.
        /// </summary>
        public static int GetAppointmentCountByClient(string clientCode, out string message)
        {
            message = null;

            LoggerProxy.WriteDebug("GetAppointmentCountByClient Comienzo");
            try
            {
                int appointmentCount = 0;

                //Si hay un usuario actual
                if (g_CurrentUser != null)
                {
                    LoggerProxy.WriteDebug("Obtener el calendario actual del buzón");
                    Microsoft.Office.Interop.Outlook.Folder currentUserCalendar = GetDefaultCalendarFolder();

                    if (currentUserCalendar != null)
                    {
                        LoggerProxy.WriteDebug("Obtener la cantidad de citas del cliente para el calendario");
                        appointmentCount += GetAppointmentCountByClient(currentUserCalendar, clientCode);
                    }
                }

                //Obtener el calendario del resto de usuarios de la oficina
                foreach (Entities.User user in g_OfficeUsers)
                {
                    Microsoft.Office.Interop.Outlook.Folder userCalendar = null;

                    if (GetSharedCalendarByAccount(user.SmtpAddress, out userCalendar, out message))
                    {
                        appointmentCount += GetAppointmentCountByClient(userCalendar, clientCode);
                    }
                }

                //Si hay una oficina actual
                if (g_CurrentOffice != null)
                {
                    LoggerProxy.WriteDebug("Obtener el calendario actual de la oficina");
                    Microsoft.Office.Interop.Outlook.Folder currentOfficeCalendar = null;
                    if (GetSharedCalendarByAccount(g_CurrentOffice.SmtpAddress, out currentOfficeCalendar, out message))
                    {

                        LoggerProxy.WriteDebug("Obtener la cantidad de citas del cliente para el calendario");
                        appointmentCount += GetAppointmentCountByClient(currentOfficeCalendar, clientCode);
                    }
                    else
                    {
                        LoggerProxy.WriteDebug(message);
                    }
                }

                return appointmentCount;
            }
            finally
            {
                LoggerProxy.WriteDebug("GetAppointmentCountByClient Fin");
            }
        }

        /// <summary>
        /// Builds a DASL query ANDing four conditions: message class equal to
        /// "IPM.Appointment.PYME", Start at or after today 00:00, End at or before 00:00 thirty
        /// days later, and client code equal to the given code. It returns the row count of the
        /// matching table without loading any items. A null calendar gives 0.
        /// </summary>
        private static int GetAppointmentCountByClient(Microsoft.Office.Interop.Outlook.Folder calendar, string clientCode)
        {
            int appointmentCount = 0;

            if (calendar != null)
            {
                string filter = null;

                //Filter message class must be Commercial
                MAPIQueries.AddEqualFilter(ref filter, MAPIQueries.And, null, AppointmentProperties.DefaultMessageClass, "IPM.Appointment.PYME");

                //Filter greater than date
                MAPIQueries.AddGreaterEqualFilter(ref filter, MAPIQueries.And, null, AppointmentProperties.Start, System.DateTime.Today.ToString("yyyy/MM/dd HH:mm:ss"));

                //Filter lower than date
                MAPIQueries.AddMinorEqualFilter(ref filter, MAPIQueries.And, null, AppointmentProperties.End, System.DateTime.Today.AddDays(30).ToString("yyyy/MM/dd HH:mm:ss"));

                //Filter client code
                MAPIQueries.AddEqualFilter(ref filter, MAPIQueries.And, null, AppointmentProperties.ClientCode, clientCode);

                // The MAPIQueries helpers build only the condition text. The "@SQL= " prefix is
                // needed here because GetTable is called directly, not through GetUserAppointments
                // or GetOfficeAppointments, which add it themselves.
                filter = "@SQL= " + filter;

                Microsoft.Office.Interop.Outlook.Table table = calendar.GetTable(filter, Microsoft.Office.Interop.Outlook.OlTableContents.olUserItems);

                if (table != null)
                {
                    appointmentCount = table.GetRowCount();
                }
            }

            return appointmentCount;
        }

        /// <summary>
        /// Lists the client's appointments starting between today 00:00 and 00:00 thirty days
        /// later. Sources are the current user's calendar, the office mailbox and each office
        /// user's calendar, concatenated in that order. When entryID is given, the appointment
        /// matching it is dropped from the result. Unlike the count, this filter has no
        /// message-class condition and compares only Start.
        /// </summary>
        public static ExtendedAppointment[] GetAppointmentsByClient(string clientCode, string entryID)
        {
            LoggerProxy.WriteDebug("GetAppointmentsByClient Comienzo");
            try
            {
                List<ExtendedAppointment> appointmentsList = new List<ExtendedAppointment>();

                //Add filters
                string filter = null;

                //Filter greater than date
                MAPIQueries.AddGreaterEqualFilter(ref filter, MAPIQueries.And, null, AppointmentProperties.Start, System.DateTime.Today.ToString("G"));

                //Filter lower than date
                MAPIQueries.AddMinorEqualFilter(ref filter, MAPIQueries.And, null, AppointmentProperties.Start, System.DateTime.Today.AddDays(30).ToString("G"));

                //Filter client code
                MAPIQueries.AddEqualFilter(ref filter, MAPIQueries.And, null, AppointmentProperties.ClientCode, clientCode);

                //Get current calendar
                if (g_CurrentUser != null)
                {
                    LoggerProxy.WriteDebug("Citas del calendario del usuario actual");
                    appointmentsList.AddRange(GetUserAppointments(g_CurrentOffice, g_CurrentUser, filter));
                }

                if (g_CurrentOffice != null)
                {
                    LoggerProxy.WriteDebug("Citas del calendario de la oficina");
                    appointmentsList.AddRange(GetOfficeAppointments(g_CurrentOffice, filter));
                }

                LoggerProxy.WriteDebug("Citas del calendario de todos los usuarios de la oficina excepto el actual");
                //Obtener el calendario del resto de usuarios de la oficina
                foreach (Entities.User user in g_OfficeUsers)
                {
                    //Obtener el calendario del buzón actual y filtrar por cliente
                    appointmentsList.AddRange(GetUserAppointments(g_CurrentOffice, user, filter));
                }

                IEnumerable<ExtendedAppointment> result = appointmentsList;

                if (!string.IsNullOrEmpty(entryID))
                {
                    string foundEntryID = null;
                    // CompareEntryIDs is used because two entry ID strings can differ in text and
                    // still refer to the same item. The loop stops at the first appointment
                    // Outlook considers equal and keeps that appointment's own EntryID string.
                    NameSpace session = Application.Session;

                    foreach (ExtendedAppointment appointment in appointmentsList)
                    {
                        if (session.CompareEntryIDs(appointment.EntryID, entryID))
                        {
                            foundEntryID = appointment.EntryID;
                            break;
                        }
                    }

                    LoggerProxy.WriteDebug("No se muestra la cita actual");
                    // Removes every entry whose EntryID equals the found one, ignoring case, so
                    // duplicates gathered from several calendars all go. If no match was found,
                    // foundEntryID is null and only entries with a null EntryID compare equal and
                    // are removed.
                    result = result.Where(app => string.Compare(app.EntryID, foundEntryID, StringComparison.OrdinalIgnoreCase) != 0);
                }

                // The Where above is deferred; ToArray runs it here, inside the try, before the
                // closing debug line is logged.
                return result.ToArray();
            }
            finally
            {
                LoggerProxy.WriteDebug("GetAppointmentsByClient Fin");
            }

        }

        /// <summary>
        /// Turns the mailbox's master category list into Duple pairs, using the category name for
        /// both ID and Description. An empty category list gives an empty array.
        /// </summary>
        public static Entities.Duple[] GetCurrentCategoryList()
        {
            LoggerProxy.WriteDebug("GetCurrentCategoryList Comienzo");
            try
            {
                List<Entities.Duple> categoryList = new List<Entities.Duple>();
                LoggerProxy.WriteDebug("Obtener las categorías del buzón actual");
                Microsoft.Office.Interop.Outlook.Categories categories = GetCurrentCategories();

                foreach (Microsoft.Office.Interop.Outlook.Category category in categories)
                {
                    categoryList.Add(new Entities.Duple
                    {
                        ID = category.Name,
                        Description = category.Name
                    });
                }

                return categoryList.ToArray();
            }
            finally
            {
                LoggerProxy.WriteDebug("GetCurrentCategoryList Fin");
            }
        }

        private static Microsoft.Office.Interop.Outlook.Categories GetCurrentCategories()
        {
            return MAPINameSpace.Categories;
        }

        public static bool DisplayAppointmentItem(string entryID)
        {
            // A null StoreID lets Outlook resolve the entry ID without naming a store. If the ID
            // resolves to an item that is not an appointment, the direct cast throws rather than
            // returning false.
            Microsoft.Office.Interop.Outlook.AppointmentItem appointment = (Microsoft.Office.Interop.Outlook.AppointmentItem)MAPINameSpace.GetItemFromID(entryID, null);

            if (appointment != null)
            {
                // Passing false opens the inspector non-modally, so the method returns right away.
                appointment.Display(false);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Standard dispose pattern: clean up as a managed call, then suppress the finalizer so
        /// Dispose(false) does not run again later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shows a modal office picker preloaded with the given offices. It returns the chosen
        /// office only when the dialog closes with OK, and null on any other result. The form is
        /// disposed in the inner finally, so it is released even if ShowDialog throws.
        /// </summary>
        private Entities.Office ShowInitSelectOffice(Entities.Office[] offices)
        {
            LoggerProxy.WriteDebug("ShowInitSelectOffice Comienzo");
            try
            {
                LoggerProxy.WriteDebug("Crear pantalla de selección de oficina");
                frmInitSelectOffice initDialog = new frmInitSelectOffice();
                try
                {
                    LoggerProxy.WriteDebug("Mostrar pantalla de selección de oficina");
                    initDialog.Offices = offices;
                    if (initDialog.ShowDialog() == DialogResult.OK)
                    {
                        return initDialog.SelectedOffice;
                    }
                    else
                    {
                        return null;
                    }
                }
                finally
                {
                    LoggerProxy.WriteDebug("Liberar pantalla de selección de oficina");
                    initDialog.Dispose();
                    initDialog = null;
                }
            }
            finally
            {
                LoggerProxy.WriteDebug("ShowInitSelectOffice Fin");
            }
        }
    }
}

/*
 * Hooks the add-in into Outlook. It handles explorer events (folder switch, selection change,
 * copy, paste), context-menu display, appointment deletion and a set of command-bar button clicks,
 * and it supplies the ribbon object. Handlers share state through instance fields: the copy
 * handler saves SelectedAppointments into SelectedForCopy, the selection handler drops that saved
 * array when the selection size changes, and the paste handler reads it to decide whether the
 * results check applies. Commercial appointments are guarded before Outlook acts: ones with
 * results cannot be moved, reassigned or deleted without a prompt, they cannot go to
 * non-professional calendars, and users with several offices can only move them into a calendar of
 * their own office. Most handlers log their start and end and write any caught exception to the
 * error log.
 */
using Entities;
using System;
using System.Linq;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AgendaComercial_AddIn
{
    // Controls the main AddIn functionality. More info at: http://msdn.microsoft.com/en-us/library/bb417354.aspx
    public partial class ThisAddIn
    {
        /// <summary>
        /// One ribbon instance is created when the type loads. CreateRibbonExtensibilityObject
        /// hands this same static object to Outlook, so code that refers to AppointmentsRibbon
        /// works with the ribbon Outlook actually loaded.
        /// </summary>
        internal static AgendaComercial_AddIn.UI.CustomRibbon AppointmentsRibbon = new AgendaComercial_AddIn.UI.CustomRibbon();
        /// <summary>
        /// Shared view helper. The folder-switch handler uses it to set up the default calendar's
        /// views once, and the view buttons use it to show the today, outdated and unassigned
        /// views.
        /// </summary>
        internal static ViewManager ViewManager = new ViewManager();

        /// <summary>
        /// Manager de los elementos de Outlook.
        /// </summary>
        internal static OutlookManager OutlookManager;

        /// <summary>
        /// Colección para cachear los items abiertos.
        /// </summary>
        internal static AgendaComercial_AddIn.UI.OpenedItems OpenedItems = new AgendaComercial_AddIn.UI.OpenedItems();

        /// <summary>
        /// Controla si las vistas están o no inicializadas.
        /// </summary>
        private bool viewsInitialized = false;

        private Outlook.Explorer CurrentExplorer_EventsOnly = null;
        private Outlook.Inspectors Inspectors_EventsOnly = null;
        /// <summary>
        /// Appointments of the current selection. The copy handler saves this array, and the assign
        /// button validates every element and then reassigns them all.
        /// </summary>
        private Outlook.AppointmentItem[] SelectedAppointments;
        private Outlook.TaskItem[] SelectedTasks;

        /// <summary>
        /// Main add-in menu. The office-change handler rewrites its popup caption and toggles its
        /// change-office buttons.
        /// </summary>
        private AgendaComercial_AddIn.UI.AddInMainMenu PYMEMenu;
        private Microsoft.Office.Core.CommandBarButton AssignSelectedAppointmentsButton;
        private Microsoft.Office.Core.CommandBarButton ContextMenuAssignButton;
        /// <summary>
        /// Search task pane. It is created on the first click of the search button and reused
        /// afterwards.
        /// </summary>
        private Microsoft.Office.Tools.CustomTaskPane AppointmentsSearch;

        /// <summary>
        /// The appointment selection saved when the user copies. When it is non-empty, a paste into
        /// the folder shown is not checked for results. Explorer_SelectionChange sets it back to
        /// null when the number of selected items no longer matches.
        /// </summary>
        private Outlook.AppointmentItem[] SelectedForCopy;

        /// <summary>
        /// Suscribe los eventos de inicio y cierre del AddIn.
        /// </summary>
        private void InternalStartup()
        {
            // FinishInitialization in the designer part calls this right before OnStartup, so both
            // handlers are attached before Startup is raised.
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        /// <summary>
        /// Evento que se dispara cuando se muestra un menú contextual sobre elementos.
        /// </summary>
        private void Application_ItemContextMenuDisplay(Microsoft.Office.Core.CommandBar commandBar, Outlook.Selection selection)
        {
            // Runs when Outlook shows a right-click menu over items. The clicked selection is
            // recorded through SetSelection and then the appointment context menu is configured on
            // the supplied command bar. Both steps share one try, so if recording the selection
            // throws, the menu step is skipped and the error is only logged.
            Logs.LoggerProxy.WriteDebug("Application_ItemContextMenuDisplay Comienzo");
            try
            {
                //Establece la selección actual.
                Logs.LoggerProxy.WriteDebug("Establecer la selección actual");
                SetSelection(selection);

                Logs.LoggerProxy.WriteDebug("Mostrar el menú de citas");
                ShowAppointmentSelectionContextMenu(commandBar);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged and nothing is rethrown, so the event
                // returns normally to Outlook.
                Logs.LoggerProxy.WriteError("ERROR: Application_ItemContextMenuDisplay - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("Application_ItemContextMenuDisplay Fin");
            }
        }

        /// <summary>
        /// Evento que se dispara cuando se muestra un menú contextual en un calendario.
        /// </summary>
        private void Application_ViewContextMenuDisplay(Microsoft.Office.Core.CommandBar commandBar, Outlook.View view)
        {
            // Runs when a context menu opens over a view. Only when the folder shown exists and is
            // flagged commercial are the custom default entries configured; for any other folder
            // the menu is left as Outlook built it.
            Logs.LoggerProxy.WriteDebug("Application_ViewContextMenuDisplay Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener la carpeta actual");
                Outlook.Folder currentFolder = OutlookManager.GetCurrentExplorerFolder();
                if ((currentFolder != null) && (MAPI.FolderProperties.IsCommercial(currentFolder)))
                {
                    Logs.LoggerProxy.WriteDebug("La carpeta actual es un calendario profesional, configurar menú");

                    // view.ViewType is passed so the configuration can depend on the kind of view
                    // being shown.
                    MenuManager.ConfigureContextMenuDefault(commandBar, view.ViewType);
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: Application_ViewContextMenuDisplay - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("Application_ViewContextMenuDisplay Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando se cambia de carpeta en el explorador.
        /// </summary>
        private void Explorer_FolderSwitch()
        {
            // Does two jobs on each folder change: a one-time view setup for the default calendar,
            // then reconfiguration of the toolbar and action menus for the folder now shown.
            Logs.LoggerProxy.WriteDebug("Explorer_FolderSwitch Comienzo");
            try
            {
                //Inicializa las vistas.
                if (!viewsInitialized)
                {
                    Logs.LoggerProxy.WriteDebug("Inicializar las vistas del calendario principal");

                    Outlook.Folder currentFolder = null;

                    Logs.LoggerProxy.WriteDebug("Obtener el calendario principal y la carpeta actual");
                    currentFolder = OutlookManager.GetCurrentExplorerFolder();
                    Outlook.Folder mainCalendar = OutlookManager.GetDefaultCalendarFolder();
                    // Either folder may be unavailable. In that case the setup is left for a later
                    // switch, because viewsInitialized stays false.
                    if (currentFolder != null && mainCalendar != null)
                    {
                        // The folders are matched by FullFolderPath, so the test is by place in
                        // the folder tree and not by object identity.
                        if (MAPI.FolderProperties.IsCommercial(mainCalendar) && currentFolder.FullFolderPath == mainCalendar.FullFolderPath)
                        {
                            Logs.LoggerProxy.WriteDebug("Poner las vistas y los campos por defecto en el calendario principal");
                            ViewManager.Initialize(mainCalendar);
                            viewsInitialized = true;
                        }
                    }
                }

                Logs.LoggerProxy.WriteDebug("Obtener el explorador activo");
                // Toolbar configuration is independent of the view setup above and runs on every
                // switch that reaches this point, so the menus follow the folder now shown.
                Outlook.Explorer currentExplorer = Application.ActiveExplorer();
                if (currentExplorer != null)
                {
                    Microsoft.Office.Core.CommandBars commandBars = currentExplorer.CommandBars;
                    // The three MenuManager calls below all receive this folder or the same
                    // explorer's command bars.
                    Outlook.Folder currentFolder = (Outlook.Folder)currentExplorer.CurrentFolder;

                    Logs.LoggerProxy.WriteDebug("Configurar el menú de la barra de herramientas");
                    MenuManager.ConfigureToolBarNew(commandBars, currentFolder);

                    Logs.LoggerProxy.WriteDebug("Configurar la barra de herramientas avanzada");
                    MenuManager.ConfigureAdvancedToolBar(commandBars);

                    Logs.LoggerProxy.WriteDebug("Configurar el menú de acciones");
                    MenuManager.ConfigureMenuActions(commandBars, currentFolder);
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: Explorer_FolderSwitch - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("Explorer_FolderSwitch Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza al cambiar la selección en el explorador.
        /// </summary>
        private void Explorer_SelectionChange()
        {
            // Keeps the saved copy selection consistent with the explorer. If the number of
            // selected items differs from the number copied, SelectedForCopy is dropped. Example:
            // after copying 3 appointments, selecting 1 item clears it, while selecting any other
            // 3 items keeps it, since only the counts are compared.
            Logs.LoggerProxy.WriteDebug("Explorer_SelectionChange Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener el explorador activo");
                Outlook.Explorer currentExplorer = Application.ActiveExplorer();
                if (currentExplorer.Selection != null && SelectedForCopy != null)
                {
                    Logs.LoggerProxy.WriteDebug("Obtener y establecer la selección");
                    if (currentExplorer.Selection.Count != SelectedForCopy.Length)
                    {
                        SelectedForCopy = null;
                    }
                }
                // The new selection is recorded whether or not the saved copy selection was
                // cleared.
                SetSelection(currentExplorer.Selection);
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: Explorer_SelectionChange - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("Explorer_SelectionChange Finalizar");
            }
        }

        /// <summary>
        /// Evento que se lanza al pegar elementos en una carpeta.
        /// </summary>
        private void Explorer_BeforeItemPaste(ref object clipboardContent, Outlook.MAPIFolder target, ref bool cancel)
        {

            // Validates a paste before Outlook performs it, and sets cancel to stop Outlook's own
            // paste. Items coming from the deleted-items folder pass unchecked. A paste into the
            // folder shown is blocked for commercial appointments with results, unless a saved
            // copy selection exists. A paste into another folder is checked against the target
            // (commercial or not, office ownership), and when it holds commercial appointments the
            // move is done by OutlookManager instead of Outlook.
            Logs.LoggerProxy.WriteDebug("Explorer_BeforeItemPaste Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener la selección");
                // Only a Selection on the clipboard is inspected. Any other content leaves cancel
                // untouched, and Outlook pastes normally.
                Outlook.Selection selection = clipboardContent as Outlook.Selection;
                if (selection != null && selection.Count > 0)
                {
                    // Outlook collections are 1-based, so this is the first item. Only its parent
                    // folder decides whether the whole selection counts as coming from the
                    // deleted-items folder.
                    object item = selection[1];
                    Outlook.AppointmentItem app = null;
                    if (item != null)
                    {
                        app = item as Outlook.AppointmentItem;
                    }

                    if (app != null)
                    {
                        Outlook.Folder originalFolder = ((Outlook.Folder)app.Parent);
                        Outlook.Folder trashBinFolder = OutlookManager.GetDefaultTrashBinFolder();
                        // EntryIDs are compared ignoring case here. A match means the items are
                        // coming out of the deleted-items folder; none of the checks below run,
                        // and neither does the category cleanup at the end.
                        if (String.Compare(trashBinFolder.EntryID, originalFolder.EntryID, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            Logs.LoggerProxy.WriteDebug("La selección proviene de la papelera y no se valida nada");
                        }
                        else
                        {
                            Logs.LoggerProxy.WriteDebug("La selección no proviene de la papelera");

                            Logs.LoggerProxy.WriteDebug("Obtener el explorador activo");
                            Outlook.Folder currentFolder = OutlookManager.GetCurrentExplorerFolder();
                            if (currentFolder != null)
                            {
                                // The target is the folder shown in the explorer, so the paste
                                // stays inside the same calendar.
                                if (currentFolder.EntryID == target.EntryID)
                                {
                                    Logs.LoggerProxy.WriteDebug("Se va a realizar el movimiento en la misma carpeta");

                                    foreach (Object obj in selection)
                                    {
                                        Logs.LoggerProxy.WriteDebug("Recorrer los elementos de la selección");
                                        Outlook.AppointmentItem appointment = obj as Outlook.AppointmentItem;
                                        if (appointment != null && AppointmentPropertyManager.IsCommercial(appointment))
                                        {
                                            // A non-empty SelectedForCopy means the items were
                                            // copied, so the results check is skipped. Only a
                                            // paste with no saved copy selection is blocked when a
                                            // commercial appointment has results.
                                            if (SelectedForCopy == null || SelectedForCopy.Length == 0)
                                            {
                                                if (AppointmentPropertyManager.HasResults(appointment))
                                                {
                                                    Logs.LoggerProxy.WriteDebug("Hay una cita comercial con resultados");
                                                    // The first commercial appointment with results
                                                    // cancels the whole paste, and break stops the scan,
                                                    // so only one message is shown.
                                                    cancel = true;
                                                    // The wording depends on the total size of the
                                                    // selection, not on how many appointments have
                                                    // results.
                                                    if (selection.Count == 1)
                                                    {
                                                        MessageBox.Show("La Cita Comercial seleccionada tiene Resultado y no puede modificarse", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Alguna de las Citas Comerciales seleccionadas tiene Resultado y no se puede modificar", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else //No se va a realizar el movimiento en la misma carpeta.
                                {
                                    // process records whether validation passed. Each failing
                                    // check sets it to false and breaks out of the loop, so the
                                    // first violation ends validation with exactly one message.
                                    bool process = true;
                                    Logs.LoggerProxy.WriteDebug("Se van a mover citas entre carpetas");
                                    Logs.LoggerProxy.WriteDebug("Obtener la carpeta destino");
                                    // The paste target arrives as a MAPIFolder and is cast to
                                    // Folder for the FolderProperties calls.
                                    Outlook.Folder targetFolder = (Outlook.Folder)target;
                                    // For a commercial target, every commercial appointment must
                                    // have no results and, for users with more than one office,
                                    // must belong to the target's office. For a non-commercial
                                    // target, no commercial appointment may be pasted at all.
                                    if (MAPI.FolderProperties.IsCommercial(targetFolder))
                                    {
                                        Logs.LoggerProxy.WriteDebug("Carpeta destino es un calendario comercial");

                                        foreach (Object obj in selection)
                                        {
                                            Outlook.AppointmentItem appointment = obj as Outlook.AppointmentItem;
                                            if ((appointment != null) && AppointmentPropertyManager.IsCommercial(appointment))
                                            {
                                                if (AppointmentPropertyManager.HasResults(appointment))
                                                {
                                                    Logs.LoggerProxy.WriteDebug("Hay una cita comercial con resultados");

                                                    process = false;
                                                    if (selection.Count == 1)
                                                    {
                                                        MessageBox.Show("La Cita Comercial seleccionada tiene Resultado y no puede reasignarse", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Alguna de las Citas Comerciales seleccionadas tiene Resultado y no se puede reasignar", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    break;
                                                }

                                                //Comprobar que la oficina de destino es de la oficina de conexión.
                                                if (OutlookManager.CurrentUserOffices.Length > 1)
                                                {
                                                    // The destination office code is read from a
                                                    // property of the appointment itself. An empty code
                                                    // fails validation in the else branch below and ends
                                                    // the loop.
                                                    string appointmentOfficeCode = AppointmentPropertyManager.GetStringProperty(appointment, "Oficina Destino");

                                                    if (!String.IsNullOrEmpty(appointmentOfficeCode))
                                                    {
                                                        Entities.Office appointmentOffice =  AgendaComercial_AddIn.Masters.MastersProxy.GetOfficeByCode(appointmentOfficeCode);
                                                        Entities.User targetUser = MAPI.FolderProperties.GetOwnerUser(targetFolder);

                                                        // The target office is resolved as follows. If the
                                                        // folder has an owning user, that user's offices are
                                                        // used: the appointment's office is chosen when the
                                                        // user belongs to it, otherwise the user's first
                                                        // office. If the folder has no owning user, the
                                                        // folder's owner office is used. When the user has
                                                        // no offices, Office.Empty remains.
                                                        Office targetOffice = Office.Empty;
                                                        if (targetUser == null)
                                                        {
                                                            targetOffice = MAPI.FolderProperties.GetOwnerOffice(targetFolder);
                                                        }
                                                        else
                                                        {
                                                            Office[] targetUserOffices = AgendaComercial_AddIn.Masters.MastersProxy.GetOfficeListByUser(targetUser.Code);
                                                            // Example: appointment office 0101 with user offices
                                                            // [0202, 0101] gives 0101, and the appointment
                                                            // passes. Offices [0202, 0303] give 0202, and the
                                                            // move is refused with a message naming 0101 and
                                                            // 0202.
                                                            if ((targetUserOffices != null) && (targetUserOffices.Contains(appointmentOffice)))
                                                            {
                                                                targetOffice = appointmentOffice;
                                                            }
                                                            else if ((targetUserOffices != null) && (targetUserOffices.Length > 0))
                                                            {
                                                                targetOffice = targetUserOffices[0];
                                                            }
                                                        }

                                                        // On a match the loop moves on to the next
                                                        // appointment; only a mismatch stops it and marks
                                                        // the paste as refused.
                                                        if (appointmentOffice.Equals(targetOffice))
                                                        {
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            Logs.LoggerProxy.WriteDebug("Hay una cita comercial que no se puede pasar a la oficina por no ser de la de conexión");
                                                            process = false;
                                                            if (selection.Count == 1)
                                                            {
                                                                string showMessage = string.Format("La Cita Comercial seleccionada no puede asignarse ya que no pertenece a la oficina de destino." + Environment.NewLine + 
                                                                    "Está intentando mover una cita de la oficina {0} a la {1}", appointmentOffice.Code, targetOffice.Code);
                                                                MessageBox.Show(showMessage, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }
                                                            else
                                                            {
                                                                string showMessage = string.Format("Alguna de las Citas Comerciales seleccionadas no puede asignarse ya que no pertenece a la oficina de destino." + Environment.NewLine + 
                                                                    "Está intentando mover alguna cita de la oficina {0} a la {1}", appointmentOffice.Code, targetOffice.Code);
                                                                MessageBox.Show(showMessage, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The error is logged, the user is told the
                                                        // destination could not be determined, and process
                                                        // becomes false, so the paste is cancelled below.
                                                        Logs.LoggerProxy.WriteError("No se puede obtener la propiedad extendida TargetUser de la cita seleccionada");
                                                        process = false;
                                                        MessageBox.Show("No se ha podido asignar la cita especificada." + Environment.NewLine + "No se puede obtener el usuario destino de la cita.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else //Carpeta destino no es comercial.
                                    {
                                        Logs.LoggerProxy.WriteDebug("Carpeta destino no es un calendario comercial");

                                        // Any commercial appointment in the selection stops the
                                        // move. A selection with no commercial appointments
                                        // passes, and Outlook's own paste then goes ahead.
                                        foreach (Object obj in selection)
                                        {
                                            Outlook.AppointmentItem appointment = obj as Outlook.AppointmentItem;
                                            if ((appointment != null) && AppointmentPropertyManager.IsCommercial(appointment))
                                            {
                                                Logs.LoggerProxy.WriteDebug("Cita Comercial, no se pueden mover citas comerciales al calendarios no comerciales");
                                                process = false;

                                                if (selection.Count == 1)
                                                {
                                                    MessageBox.Show("La cita seleccionada es una Cita Comercial y está intentado moverla a un Calendario no Profesional. Las Citas Comerciales sólo pueden pertenecer a Calendarios Profesionales", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("La selección contiene Citas Comerciales y está intentado moverlas a un Calendario no Profesional. Las Citas Comerciales sólo pueden pertenecer a Calendarios Profesionales", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                break;
                                            }
                                        }
                                    }

                                    if (process)
                                    {
                                        Logs.LoggerProxy.WriteDebug("Mover citas");

                                        // Every appointment in the selection is collected,
                                        // commercial or not. Whether any of them is commercial
                                        // decides who performs the move.
                                        System.Collections.Generic.List<Outlook.AppointmentItem> appointments = new System.Collections.Generic.List<Outlook.AppointmentItem>();
                                        Logs.LoggerProxy.WriteDebug("Obtener citas a mover");
                                        bool containsCommercialAppointments = false;
                                        foreach (Object obj in selection)
                                        {
                                            Outlook.AppointmentItem appointment = obj as Outlook.AppointmentItem;
                                            if (appointment != null)
                                            {
                                                appointments.Add(appointment);

                                                if (AppointmentPropertyManager.IsCommercial(appointment))
                                                {
                                                    if (!containsCommercialAppointments)
                                                    {
                                                        Logs.LoggerProxy.WriteDebug("Hay citas comerciales entre las citas seleccionadas. Mostrar mensaje");
                                                    }
                                                    containsCommercialAppointments = true;
                                                }
                                          }
                                        }

                                        // With commercial appointments present, the add-in
                                        // performs the move. After the user confirms, the whole
                                        // list, including any non-commercial appointments, is
                                        // assigned to the target folder's owner, with an owning
                                        // user taking precedence over an owning office. cancel is
                                        // set whatever the answer, so Outlook never pastes these
                                        // items itself. If the user answers No, or the folder has
                                        // no owner, nothing moves.
                                        if (containsCommercialAppointments)
                                        {
                                            Logs.LoggerProxy.WriteDebug("Mostrar mensaje");

                                            string showMessage = "Al reasignar citas, se mantiene la Fecha y Hora de la cita original. ¿Desea continuar?";
                                            if (MessageBox.Show(showMessage, "Atención", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                            {
                                                Logs.LoggerProxy.WriteDebug("Obtener usuario propietario de la carpeta destino");
                                                // The owner is read from the target folder, not from
                                                // the appointments, so every appointment in the list
                                                // goes to the same user or office.
                                                Entities.User user = MAPI.FolderProperties.GetOwnerUser(targetFolder);
                                                if (user != null)
                                                {
                                                    Logs.LoggerProxy.WriteDebug("Asignar cita a usuario " + user.SmtpAddress);
                                                    OutlookManager.AssignAppointmentsToUser(user, appointments.ToArray());
                                                }
                                                else
                                                {
                                                    Logs.LoggerProxy.WriteDebug("No hay usuario. Obtener oficina propietaria de la carpeta destino");
                                                    Entities.Office office = MAPI.FolderProperties.GetOwnerOffice(targetFolder);
                                                    if (office != null)
                                                    {
                                                        Logs.LoggerProxy.WriteDebug("Asignar cita a oficina " + office.SmtpAddress);
                                                        OutlookManager.AssignAppointmentsToOffice(office, appointments.ToArray());
                                                    }
                                                }
                                            }

                                            Logs.LoggerProxy.WriteDebug("Cancelar comportamiento estándar");
                                            cancel = true;
                                        }
                                    }
                                    else
                                    {
                                        Logs.LoggerProxy.WriteDebug("Cancelar comportamiento estándar");
                                        // A failed validation cancels Outlook's paste. The message
                                        // already shown in the loop is the only feedback.
                                        cancel = true;
                                    }
                                }
                            }

                            //Si todo va bien, quitar el símbolo de peligro
                            if (!cancel)
                            {
                                Logs.LoggerProxy.WriteDebug("Quitar la marca de Sin Asignar Hora y Reasignada");

                                foreach (object obj in selection)
                                {
                                    Outlook.AppointmentItem appointment = obj as Outlook.AppointmentItem;
                                    // Each commercial appointment loses the unassigned-hour and
                                    // reassigned categories and gets its start-assigned flag set,
                                    // so it is treated as scheduled from now on.
                                    if (appointment != null && AppointmentPropertyManager.IsCommercial(appointment))
                                    {
                                        Logs.LoggerProxy.WriteDebug("Cita Comercial");

                                        Logs.LoggerProxy.WriteDebug("Quitar categoría sin hora asignada");
                                        AppointmentPropertyManager.RemoveCategory(appointment, Entities.AppointmentCategories.UnassignedHour.Name);

                                        Logs.LoggerProxy.WriteDebug("Quitar categoría reasignada");
                                        AppointmentPropertyManager.RemoveCategory(appointment, Entities.AppointmentCategories.Reassigned.Name);

                                        Logs.LoggerProxy.WriteDebug("Establecer el flag de hora asignada");
                                        AppointmentPropertyManager.SetStartAssigned(appointment, true);

                                        Logs.LoggerProxy.WriteDebug("Salvar la cita");
                                        // Save stores the category and flag changes on the item
                                        // before the handler returns and Outlook carries out the
                                        // paste.
                                        appointment.Save();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception cancels the paste, so a failure partway through validation does
                // not let this handler hand unchecked items to Outlook.
                cancel = true;
                Logs.LoggerProxy.WriteError("ERROR: Explorer_BeforeItemPaste - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("Explorer_BeforeItemPaste Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza antes de copiar un elemento en el explorador.
        /// </summary>
        private void Explorer_BeforeItemCopy(ref bool cancel)
        {
            // Saves the current appointment selection so that a later paste into the same folder
            // skips the results check. Explorer_SelectionChange drops this saved selection if the
            // number of selected items changes before the paste.
            Logs.LoggerProxy.WriteDebug("Explorer_BeforeItemCopy Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Establecer los elementos seleccionados en la colección de elementos de copia");
                // The array reference is stored, not a copy. If SelectedAppointments is later
                // replaced by a new array, SelectedForCopy keeps the old one.
                this.SelectedForCopy = this.SelectedAppointments;
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: Explorer_BeforeItemCopy - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("Explorer_BeforeItemCopy Fin");
            }
        }

        /// <summary>
        /// Evento que se ejecuta antes de borrar una cita.
        /// </summary>
        private void AppointmentItem_BeforeDelete(object Item, ref bool Cancel)
        {
            // Asks for confirmation before a saved commercial appointment with results is deleted.
            // Items with an empty EntryID, or whose EntryID is a key in OpenedItems, are skipped
            // and get no prompt. Answering No cancels the delete; answering Yes lets it proceed.
            Logs.LoggerProxy.WriteDebug("AppointmentItem_BeforeDelete Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener la cita");
                Outlook.AppointmentItem appointment = Item as Outlook.AppointmentItem;
                if (appointment != null)
                {
                    string entryID = appointment.EntryID;
                    if (!String.IsNullOrEmpty(entryID) && !OpenedItems.ContainsKey(entryID))
                    {
                        Logs.LoggerProxy.WriteDebug("Si la cita no está en edición");

                        if (AppointmentPropertyManager.IsCommercial(appointment) && AppointmentPropertyManager.HasResults(appointment))
                        {
                            Logs.LoggerProxy.WriteDebug("Si la cita es comercial y tiene resultados se muestra el mensaje");

                            string showMessage = "Se va a eliminar una Cita Comercial con resultado. Si realiza esta acción no quedará registro de la cita en el historial comercial del cliente. ¿Desea continuar?";
                            // Only an explicit No sets Cancel. The default Cancel value is left
                            // alone in every other path, including a caught exception.
                            if (MessageBox.Show(showMessage, "Atención", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                Cancel = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: AppointmentItem_BeforeDelete - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("AppointmentItem_BeforeDelete Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando ser hace clic sobre el botón de página principal.
        /// </summary>
        private void ShowInitPageButton_Click(Microsoft.Office.Core.CommandBarButton ctrl, ref bool cancelDefault)
        {
            // Opens the start page. ShowInitPage has no catch of its own, so any exception it
            // raises is logged here.
            Logs.LoggerProxy.WriteDebug("ShowInitPageButton_Click Comienzo");
            try
            {
                ShowInitPage();
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: ShowInitPageButton_Click - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("ShowInitPageButton_Click Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando se hace clic sobre el botón de crear cita.
        /// </summary>
        private void CreateAppointmentButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // Delegates to Outlook's built-in create-appointment control, found in the active
            // explorer's command bars. Execute runs that control's own action. If the control is
            // not found, nothing happens.
            Logs.LoggerProxy.WriteDebug("CreateAppointmentButton_Click Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener el botón de crear cita");
                Microsoft.Office.Core.CommandBarControl createButton = MenuManager.GetBuiltInCreateAppointmentButton(Application.ActiveExplorer());
                if (createButton != null)
                {
                    Logs.LoggerProxy.WriteDebug("Ejecutar la acción del botón");
                    createButton.Execute();
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: CreateAppointmentButton_Click - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("CreateAppointmentButton_Click Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando se hace clic sobre el botón de cita estándar.
        /// </summary>
        private void CreateStandardAppointmentButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Logs.LoggerProxy.WriteDebug("CreateStandardAppointmentButton_Click Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener el calendario principal del buzón");
                Outlook.Folder folder = OutlookManager.GetDefaultCalendarFolder();
                if (folder != null)
                {
                    Logs.LoggerProxy.WriteDebug("Crear una nueva cita estándar");
                    // Items.Add creates the appointment in the default calendar without saving it.
                    // Display(false) opens it without blocking, so Outlook stays usable while the
                    // form is open.
                    Outlook.AppointmentItem appointment = (Outlook.AppointmentItem)folder.Items.Add(Outlook.OlItemType.olAppointmentItem);
                    if (appointment != null)
                    {
                        Logs.LoggerProxy.WriteDebug("Mostrar la nueva cita creada");
                        appointment.Display(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: CreateStandardAppointmentButton_Click - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("CreateStandardAppointmentButton_Click Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando se hace clic sobre el botón de la vista diaria.
        /// </summary>
        private void ShowCalendarTodayViewButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Logs.LoggerProxy.WriteDebug("ShowCalendarTodayViewButton_Click Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener el calendario principal del buzón");
                // If the default calendar cannot be resolved, the click does nothing apart from
                // logging.
                Outlook.Folder folder = OutlookManager.GetDefaultCalendarFolder();
                if (folder != null)
                {
                    Logs.LoggerProxy.WriteDebug("Mostrar la vista de hoy");
                    ViewManager.ShowCalendarTodayView(folder);
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: ShowCalendarTodayViewButton_Click - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("ShowCalendarTodayViewButton_Click Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando se hace clic sobre el botón de la vista de las citas atrasadas.
        /// </summary>
        private void ShowMyOutdatedAppointmentsViewButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Logs.LoggerProxy.WriteDebug("ShowMyOutdatedAppointmentsViewButton_Click Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener el calendario principal del buzón");
                // Same pattern as the today view: the default calendar is resolved first, and the
                // view is only shown when it exists.
                Outlook.Folder folder = OutlookManager.GetDefaultCalendarFolder();
                if (folder != null)
                {
                    Logs.LoggerProxy.WriteDebug("Mostrar la vista de citas comerciales atrasadas");
                    ViewManager.ShowMyOutDatedAppointmentsView(folder);
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: ShowMyOutdatedAppointmentsViewButton_Click - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("ShowMyOutdatedAppointmentsViewButton_Click Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando se hace clic en el botón de citas sin asignar del usuario actual.
        /// </summary>
        private void ShowMyUnassignedAppointmentsViewButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Logs.LoggerProxy.WriteDebug("ShowMyUnassignedAppointmentsViewButton_Click Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener el calendario principal del buzón");
                // Shows the current user's unassigned commercial appointments. It works on the
                // user's own default calendar, unlike the office button, which opens the office's
                // shared calendar.
                Outlook.Folder folder = OutlookManager.GetDefaultCalendarFolder();
                if (folder != null)
                {
                    Logs.LoggerProxy.WriteDebug("Mostrar la vista de citas comerciales sin asignar");
                    ViewManager.ShowMyUnassignedAppointmentsView(folder);
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: ShowMyUnassignedAppointmentsViewButton_Click - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("ShowMyUnassignedAppointmentsViewButton_Click Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza en el clic del botón de citas sin asignar de la oficina.
        /// </summary>
        private void ShowUnassignedAppointmentsViewButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Logs.LoggerProxy.WriteDebug("ShowUnassignedAppointmentsViewButton_Click Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener el calendario principal de la oficina");
                Outlook.Folder folder = null;
                string errDescription = null;
                // GetSharedCalendarByAccount reports success through its return value and fills
                // folder or errDescription through out parameters. On failure only the description
                // is logged and no view is shown. The lookup uses the address of the connected
                // office, so after ChangeOfficeButton_Click it follows the newly chosen office.
                if (OutlookManager.GetSharedCalendarByAccount(OutlookManager.CurrentOffice.SmtpAddress, out folder, out errDescription))
                {
                    Logs.LoggerProxy.WriteDebug("Mostrar la vista de citas sin asignar de la oficina");
                    ViewManager.ShowOfficeUnassignedAppointmentsView(folder);
                }
                else
                {
                    Logs.LoggerProxy.WriteError(errDescription);
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: ShowUnassignedAppointmentsViewButton_Click - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("ShowUnassignedAppointmentsViewButton_Click Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando se hace clic en el botón de búsqueda de citas.
        /// </summary>
        private void ShowAppointmentSearchButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Logs.LoggerProxy.WriteDebug("ShowAppointmentSearchButton_Click Comienzo");
            try
            {
                // The pane is created once, on the first click, and the same instance is reused on
                // later clicks.
                if (AppointmentsSearch == null)
                {
                    Logs.LoggerProxy.WriteDebug("Crear el panel de búsqueda");
                    AppointmentsSearch = this.CustomTaskPanes.Add(new AgendaComercial_AddIn.UI.panSearch(), "Búsqueda de Citas Comerciales");
                    AppointmentsSearch.DockPosition = Microsoft.Office.Core.MsoCTPDockPosition.msoCTPDockPositionBottom;
                    // Restricting vertical docking keeps the pane on the top or bottom edge only.
                    AppointmentsSearch.DockPositionRestrict = Microsoft.Office.Core.MsoCTPDockPositionRestrict.msoCTPDockPositionRestrictNoVertical;
                }

                Logs.LoggerProxy.WriteDebug("Mostrar el panel de búsqueda");
                // Visible is set on every click, so a pane the user has closed comes back with its
                // earlier contents.
                AppointmentsSearch.Visible = true;
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: ShowAppointmentSearchButton_Click - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("ShowAppointmentSearchButton_Click Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando se hace clic en el botón de asignar citas.
        /// </summary>
        private void AssignSelectedAppointmentsButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // Reassigns the selected appointments through frmAssignAppointment. Two checks run
            // first on the selection: whether any appointment has results, and, for users with
            // several offices, whether the selection mixes destination offices. A mix of offices
            // is reported first; otherwise results block the dialog. The dialog's Selection
            // decides whether OutlookManager assigns to an office or to a user, and a cancelled
            // dialog changes nothing.
            Logs.LoggerProxy.WriteDebug("AssignSelectedAppointmentsButton_Click Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Obtener el calendario actual seleccionado");
                Outlook.Folder currentFolder = OutlookManager.GetCurrentExplorerFolder();
                if (currentFolder != null)
                {
                    Logs.LoggerProxy.WriteDebug("Comprobar si cada cita tiene resultados");

                    bool hasResultOrClosed = false;
                    // Any appointment with results blocks the whole group, so the scan stops at
                    // the first one. This check does not test the commercial flag.
                    foreach (Outlook.AppointmentItem appointment in SelectedAppointments)
                    {
                        if ((AppointmentPropertyManager.HasResults(appointment)))
                        {
                            hasResultOrClosed = true;
                            break;
                        }
                    }

                    bool hasDifferentOffices = false;
                    if (OutlookManager.CurrentUserOffices.Length > 1)
                    {
                        Logs.LoggerProxy.WriteDebug("Si es multioficina se valida que tenga seleccionadas citas de distinta oficina");
                        string firstOfficeCode = null;
                        // The reference code is the first one read, and it is re-read while it is
                        // null or empty. Example: codes 0101, 0101, 0202 set hasDifferentOffices
                        // at the third appointment and stop the loop.
                        foreach (Outlook.AppointmentItem appointment in SelectedAppointments)
                        {
                            if (String.IsNullOrEmpty(firstOfficeCode))
                            {
                                firstOfficeCode = AppointmentPropertyManager.GetStringProperty(appointment, "Oficina Destino");
                            }

                            string appointmentOffice = AppointmentPropertyManager.GetStringProperty(appointment, "Oficina Destino");
                            // String.Compare with two arguments is case-sensitive and
                            // culture-aware, so codes differing only in letter case count as
                            // different offices.
                            if (String.Compare(appointmentOffice, firstOfficeCode) != 0)
                            {
                                hasDifferentOffices = true;
                                break;
                            }
                        }
                    }
 
                    if (hasDifferentOffices)
                    {
                        Logs.LoggerProxy.WriteDebug("Tiene citas seleccionadas de distinta oficina");
                        MessageBox.Show("Alguna de las citas seleccionadas pertenecen a distintas oficinas. Puede asignar citas en grupo si son de la misma oficina.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if (!hasResultOrClosed)
                        {
                            Logs.LoggerProxy.WriteDebug("Si no hay ninguna cita cerrada");
                            Logs.LoggerProxy.WriteDebug("Crear la ventana de asignar citas");

                            string officeCode = null, userCode = null;
                            // The dialog is set up from the first selected appointment only. With
                            // an empty selection both codes stay null.
                            if (SelectedAppointments.Length > 0)
                            {
                                officeCode = AppointmentPropertyManager.GetStringProperty(SelectedAppointments[0], "Oficina Destino");
                                userCode = AppointmentPropertyManager.GetStringProperty(SelectedAppointments[0], "Empleado Destino");
                            }

                            // office stays null when the first appointment has no office code. A
                            // code that the master data does not know falls back to the connected
                            // office.
                            Entities.Office office = null;
                            if (!String.IsNullOrEmpty(officeCode))
                            {
                                office = AgendaComercial_AddIn.Masters.MastersProxy.GetOfficeByCode(officeCode);
                                if (office == null)
                                {
                                    office = OutlookManager.CurrentOffice;
                                }
                            }

                            UI.frmAssignAppointment frmAssignAppointment = new UI.frmAssignAppointment(office, currentFolder);

                            try
                            {
                                Logs.LoggerProxy.WriteDebug("Mostrar la ventana de asignar citas");
                                // ShowDialog blocks until the form closes, and only OK leads to an
                                // assignment. The inner finally disposes the form even if the
                                // assignment throws; the exception then reaches the outer catch.
                                if (frmAssignAppointment.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    Logs.LoggerProxy.WriteDebug("Asignar citas");
                                    // A Selection of any type other than Office or User assigns
                                    // nothing.
                                    if (frmAssignAppointment.Selection is Entities.Office)
                                    {
                                        Logs.LoggerProxy.WriteDebug("Asignar citas a oficina");
                                        OutlookManager.AssignAppointmentsToOffice((Entities.Office)frmAssignAppointment.Selection, SelectedAppointments);
                                    }
                                    else if (frmAssignAppointment.Selection is Entities.User)
                                    {
                                        Logs.LoggerProxy.WriteDebug("Asignar citas a usuario");
                                        OutlookManager.AssignAppointmentsToUser((Entities.User)frmAssignAppointment.Selection, SelectedAppointments);
                                    }
                                }
                            }
                            finally
                            {
                                Logs.LoggerProxy.WriteDebug("Liberar la ventana de asignar citas");
                                frmAssignAppointment.Dispose();
                                frmAssignAppointment = null;
                            }
                        }
                        else
                        {
                            Logs.LoggerProxy.WriteDebug("Mostrar mensaje cuando no se puede asignar por haber citas cerradas");
                            // As elsewhere, the singular or plural message is chosen by the size
                            // of the selection.
                            if (SelectedAppointments.Length == 1)
                            {
                                MessageBox.Show("La cita seleccionada está cerrada. Las citas cerradas no se pueden asignar.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show("Alguna de las citas seleccionadas está cerrada. Las citas cerradas no se pueden asignar.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: AssignSelectedAppointmentsButton_Click - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("AssignSelectedAppointmentsButton_Click Fin");
            }
        }

        /// <summary>
        /// Evento que se lanza cuando se cambia de oficina.
        /// </summary>
        private void ChangeOfficeButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Logs.LoggerProxy.WriteDebug("ChangeOfficeButton_Click Comienzo");

            // The clicked button's Tag carries the office code that the button stands for.
            string newOfficeCode = Ctrl.Tag;
            string oldOfficeCode = OutlookManager.CurrentOffice.Code;
            // This try has no catch. An exception from the master lookups or the menu updates
            // leaves the handler after the finally has logged.
            try
            {
                // The comparison is case-sensitive, so codes differing only in letter case count
                // as different offices.
                if (String.Compare(newOfficeCode, oldOfficeCode) != 0)
                {
                    Logs.LoggerProxy.WriteDebug("Se pregunta si se quiere cambiar de oficina");

                    string showMessage = string.Format("Se va a proceder a la conexión de la Oficina {0}. " + Environment.NewLine + "¿Desea continuar?", newOfficeCode);
                    if (MessageBox.Show(showMessage, "Atención", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // An empty Tag is checked only after the user has confirmed, and it is
                        // only logged; nothing changes.
                        if (!String.IsNullOrEmpty(newOfficeCode))
                        {
                            Logs.LoggerProxy.WriteDebug("Cambio a la oficina {0}", newOfficeCode);

                            Entities.Office office = AgendaComercial_AddIn.Masters.MastersProxy.GetOfficeByCode(newOfficeCode);
                            // An unknown code shows a warning and returns before any state is
                            // changed. The finally below still runs.
                            if (office == null)
                            {
                                MessageBox.Show(string.Format("No se encuentra la Oficina {0}.", newOfficeCode), "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            // CurrentOffice is replaced before the user lists are rebuilt, because
                            // the second list is read from it.
                            OutlookManager.CurrentOffice = office;

                            System.Collections.Generic.List<Entities.User> otherUsers = new System.Collections.Generic.List<Entities.User>();

                            // OfficeUsers is rebuilt from every office of the current user,
                            // leaving out the current user. The list is not deduplicated. Example:
                            // office A holding u1 and the current user, and office B holding u1
                            // and u2, give u1, u1, u2.
                            foreach (Entities.Office userOffice in OutlookManager.CurrentUserOffices)
                            {
                                Entities.User[] officeUsers = AgendaComercial_AddIn.Masters.MastersProxy.GetUserListByOffice(userOffice.Code);
                                foreach (Entities.User user in officeUsers)
                                {
                                    if (!user.Equals(OutlookManager.CurrentUser))
                                    {
                                        otherUsers.Add(user);
                                    }
                                }
                            }
                            OutlookManager.OfficeUsers = otherUsers.ToArray();

                            // The same list is cleared and refilled for the connected office
                            // alone, giving CurrentOfficeUsers. ToArray above has already copied
                            // the first result into a new array, so clearing the list does not
                            // affect OfficeUsers.
                            otherUsers.Clear();
                            Entities.User[] users = AgendaComercial_AddIn.Masters.MastersProxy.GetUserListByOffice(OutlookManager.CurrentOffice.Code);
                            foreach (Entities.User user in users)
                            {
                                if (!user.Equals(OutlookManager.CurrentUser))
                                {
                                    otherUsers.Add(user);
                                }
                            }
                            OutlookManager.CurrentOfficeUsers = otherUsers.ToArray();

                            // In a CommandBar caption, '&' marks the next letter as the access
                            // key, so the menu keeps its keyboard shortcut while showing the new
                            // office name.
                            this.PYMEMenu.PYMEPopup.Caption = string.Format("&PYME - {0}", OutlookManager.CurrentOffice.Name);
                            // Every change-office button is released and only the clicked one is
                            // pressed, so the pressed button marks the connected office.
                            foreach (Microsoft.Office.Core.CommandBarButton button in this.PYMEMenu.ChangeOfficeButtons)
                            {
                                button.State = Microsoft.Office.Core.MsoButtonState.msoButtonUp;
                            }
                            Ctrl.State = Microsoft.Office.Core.MsoButtonState.msoButtonDown;
                        }
                        else
                        {
                            Logs.LoggerProxy.WriteDebug("El código de oficina está vacío.");
                        }
                    }
                }
                else
                {
                    Logs.LoggerProxy.WriteDebug("Está intentando cambiar a la misma oficina");
                    MessageBox.Show("No puedes cambiar a la misma oficina de conexión", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("Error en el cambio a la oficina {0}.", newOfficeCode);
                Logs.LoggerProxy.WriteDebug("ChangeOfficeButton_Click Fin");
            }
        }

        /// <summary>
        /// Evento que genera la cinta de opciones.
        /// </summary>
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            // Outlook asks the add-in for its ribbon through this override. The static
            // AppointmentsRibbon is returned, so the instance Outlook uses is the one the rest of
            // the add-in refers to. The trailing null is reached only if an exception is caught.
            Logs.LoggerProxy.WriteDebug("CreateRibbonExtensibilityObject Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Devolver objeto Ribbon");
                return AppointmentsRibbon;
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: CreateRibbonExtensibilityObject - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("CreateRibbonExtensibilityObject Fin");
            }
            return null;
        }

        /// <summary>
        /// Abre la página de inicio.
        /// </summary>
        private void ShowInitPage()
        {
            // Shows the start page modally and disposes it in the inner finally even if ShowDialog
            // throws. There is no catch here, so exceptions reach the caller,
            // ShowInitPageButton_Click, which logs them.
            Logs.LoggerProxy.WriteDebug("ShowInitPage Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Crear página de inicio");
                UI.frmInitPage initPage = new UI.frmInitPage();
                try
                {
                    Logs.LoggerProxy.WriteDebug("Mostrar página de inicio");
                    initPage.ShowDialog();
                }
                finally
                {
                    Logs.LoggerProxy.WriteDebug("Liberar página de inicio");
                    initPage.Dispose();
                    initPage = null;
                }
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("ShowInitPage Fin");
            }
        }
    }
}

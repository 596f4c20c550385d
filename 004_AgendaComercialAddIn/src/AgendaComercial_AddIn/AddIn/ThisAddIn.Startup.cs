using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AgendaComercial_AddIn
{
    // Arranque y cierre del complemento: usuario y oficina actuales, maestros, menú PYME y eventos.
    public partial class ThisAddIn
    {
        #region Arranque y cierre

        /// <summary>
        /// Evento de inicio del AddIn.
        /// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            Logs.LoggerProxy.WriteDebug("ThisAddIn_Startup Comienzo");
            try
            {
                Logs.LoggerProxy.WriteDebug("Cargar el usuario y la oficina actuales");
                // Assigned before Initialize, so Shutdown disposes it even when initialization
                // fails.
                OutlookManager = new OutlookManager(Application);
                OutlookManager.Initialize();
                if (!OutlookManager.Initialized)
                {
                    MessageBox.Show("El usuario del buzón no está dado de alta en la Agenda Comercial o no tiene oficinas. El complemento PYME no se activará.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Leaves before menus and subscriptions. CurrentExplorer_EventsOnly stays
                    // null, so Shutdown skips the unsubscribe block.
                    return;
                }

                Logs.LoggerProxy.WriteDebug("Cargar las tablas maestras del disco y actualizarlas");
                LoadMasterTables();

                Logs.LoggerProxy.WriteDebug("Crear el menú PYME");
                Outlook.Explorer explorer = Application.ActiveExplorer();
                PYMEMenu = new UI.AddInMainMenu(explorer.CommandBars, OutlookManager.CurrentUserOffices, OutlookManager.CurrentOffice);
                PYMEMenu.ShowInitPageButton.Click += ShowInitPageButton_Click;
                PYMEMenu.CreateAppointmentButton.Click += CreateAppointmentButton_Click;
                PYMEMenu.CreateStandardAppointmentButton.Click += CreateStandardAppointmentButton_Click;
                PYMEMenu.ShowCalendarTodayViewButton.Click += ShowCalendarTodayViewButton_Click;
                PYMEMenu.ShowMyOutdatedAppointmentsViewButton.Click += ShowMyOutdatedAppointmentsViewButton_Click;
                PYMEMenu.ShowMyUnassignedAppointmentsViewButton.Click += ShowMyUnassignedAppointmentsViewButton_Click;
                PYMEMenu.ShowUnassignedAppointmentsViewButton.Click += ShowUnassignedAppointmentsViewButton_Click;
                PYMEMenu.ShowAppointmentSearchButton.Click += ShowAppointmentSearchButton_Click;
                // Kept in a field because the context menu button copies its Caption.
                AssignSelectedAppointmentsButton = PYMEMenu.AssignSelectedAppointmentsButton;
                AssignSelectedAppointmentsButton.Click += AssignSelectedAppointmentsButton_Click;
                foreach (Microsoft.Office.Core.CommandBarButton button in PYMEMenu.ChangeOfficeButtons)
                {
                    button.Click += ChangeOfficeButton_Click;
                }

                Logs.LoggerProxy.WriteDebug("Suscribir los eventos del explorador y de la aplicación");
                // Held in fields so the COM wrappers stay referenced while subscribed. Held only
                // in locals, they could be collected and their events would stop arriving.
                CurrentExplorer_EventsOnly = explorer;
                Inspectors_EventsOnly = Application.Inspectors;
                CurrentExplorer_EventsOnly.FolderSwitch += Explorer_FolderSwitch;
                CurrentExplorer_EventsOnly.SelectionChange += Explorer_SelectionChange;
                CurrentExplorer_EventsOnly.BeforeItemPaste += Explorer_BeforeItemPaste;
                CurrentExplorer_EventsOnly.BeforeItemCopy += Explorer_BeforeItemCopy;
                Application.ItemContextMenuDisplay += Application_ItemContextMenuDisplay;
                Application.ViewContextMenuDisplay += Application_ViewContextMenuDisplay;
                Inspectors_EventsOnly.NewInspector += Inspectors_NewInspector;
            }
            catch (Exception ex)
            {
                // The failure is only logged. Any subscriptions after the failing step are never
                // made.
                Logs.LoggerProxy.WriteError("ERROR: ThisAddIn_Startup - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("ThisAddIn_Startup Fin");
            }
        }

        /// <summary>
        /// Evento de cierre del AddIn.
        /// </summary>
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            Logs.LoggerProxy.WriteDebug("ThisAddIn_Shutdown Comienzo");
            try
            {
                // Unsubscribes only when startup got as far as subscribing.
                if (CurrentExplorer_EventsOnly != null)
                {
                    CurrentExplorer_EventsOnly.FolderSwitch -= Explorer_FolderSwitch;
                    CurrentExplorer_EventsOnly.SelectionChange -= Explorer_SelectionChange;
                    CurrentExplorer_EventsOnly.BeforeItemPaste -= Explorer_BeforeItemPaste;
                    CurrentExplorer_EventsOnly.BeforeItemCopy -= Explorer_BeforeItemCopy;
                    Application.ItemContextMenuDisplay -= Application_ItemContextMenuDisplay;
                    Application.ViewContextMenuDisplay -= Application_ViewContextMenuDisplay;
                    Inspectors_EventsOnly.NewInspector -= Inspectors_NewInspector;
                    CurrentExplorer_EventsOnly = null;
                }
                // Passing null detaches BeforeDelete from the current selection and leaves
                // SelectedAppointments empty.
                SetSelection(null);

                if (OutlookManager != null)
                {
                    OutlookManager.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logs.LoggerProxy.WriteError("ERROR: ThisAddIn_Shutdown - " + ex.Message);
            }
            finally
            {
                Logs.LoggerProxy.WriteDebug("ThisAddIn_Shutdown Fin");
            }
        }

        /// <summary>
        /// Carga de disco las tablas maestras, las actualiza desde el servicio y pide las que falten.
        /// </summary>
        private static void LoadMasterTables()
        {
            // Disk first, then the service update. GetTable is then called for each required
            // table, with empty second and third arguments.
            OutlookManager.MasterTableList.LoadFromDisc();
            OutlookManager.MasterTableList.UpdateFromDB();
            foreach (string masterTableName in new string[] {
                Properties.Settings.Default.MasterTableNameAproximation,
                Properties.Settings.Default.MasterTableNameObjective,
                Properties.Settings.Default.MasterTableNameProductResult,
                Properties.Settings.Default.MasterTableNameAppointmentResult,
                Properties.Settings.Default.MasterTableNameResultCause,
                Properties.Settings.Default.MasterTableNameProducts,
                Properties.Settings.Default.MasterTableNameActions })
            {
                OutlookManager.MasterTableList.GetTable(masterTableName, string.Empty, string.Empty);
            }
        }

        #endregion

        #region Citas abiertas

        /// <summary>
        /// Una cita que se abre en una ventana queda en OpenedItems hasta que se cierra la ventana.
        /// </summary>
        private void Inspectors_NewInspector(Outlook.Inspector inspector)
        {
            // Inspectors for anything other than an appointment are ignored.
            Outlook.AppointmentItem appointment = inspector.CurrentItem as Outlook.AppointmentItem;
            if (appointment != null)
            {
                // The Close handler captures this appointment and removes it from OpenedItems when
                // its window closes.
                OpenedItems.Add(appointment);
                ((Outlook.ItemEvents_10_Event)appointment).Close += (ref bool cancel) => OpenedItems.Remove(appointment);
            }
        }

        #endregion

        #region Selección

        /// <summary>
        /// Guarda las citas de la selección y vigila su borrado.
        /// </summary>
        private void SetSelection(Outlook.Selection selection)
        {
            // Detaches the previous selection before replacing it, so handlers do not pile up on
            // items that are no longer selected.
            if (SelectedAppointments != null)
            {
                foreach (Outlook.AppointmentItem appointment in SelectedAppointments)
                {
                    appointment.BeforeDelete -= AppointmentItem_BeforeDelete;
                }
            }

            List<Outlook.AppointmentItem> appointments = new List<Outlook.AppointmentItem>();
            if (selection != null)
            {
                foreach (object item in selection)
                {
                    Outlook.AppointmentItem appointment = item as Outlook.AppointmentItem;
                    if (appointment != null)
                    {
                        appointment.BeforeDelete += AppointmentItem_BeforeDelete;
                        appointments.Add(appointment);
                    }
                }
            }
            // Never null after this call. It is an empty array when there is no selection or no
            // appointments in it.
            SelectedAppointments = appointments.ToArray();
        }

        /// <summary>
        /// Menú contextual de las citas seleccionadas: en un calendario comercial añade "Asignar citas".
        /// </summary>
        private void ShowAppointmentSelectionContextMenu(Microsoft.Office.Core.CommandBar commandBar)
        {
            // Reads SelectedAppointments.Length, so SetSelection must have run first.
            if (SelectedAppointments.Length > 0 && MAPI.FolderProperties.IsCommercial(OutlookManager.GetCurrentExplorerFolder()))
            {
                // The final true adds the control as temporary. It is stored in
                // ContextMenuAssignButton so its wrapper, and the Click handler, stay alive.
                Microsoft.Office.Core.CommandBarButton assignButton = (Microsoft.Office.Core.CommandBarButton)commandBar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
                assignButton.Caption = AssignSelectedAppointmentsButton.Caption;
                assignButton.BeginGroup = true;
                assignButton.Click += AssignSelectedAppointmentsButton_Click;
                ContextMenuAssignButton = assignButton;
            }
        }

        #endregion
    }
}

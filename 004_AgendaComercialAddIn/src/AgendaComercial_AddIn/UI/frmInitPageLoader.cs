/*
 * Waiting window for the start page. ShowDialog stores the chosen filter and user, then starts the
 * base loader. Once the window is on screen, the base timer calls LoadData. LoadData builds the
 * filter strings, asks OutlookManager for two sets of appointments according to the filter, and
 * hands them to OnLoadCompleted subscribers. The window is closed with OK in every case. Errors,
 * including ones thrown by a subscriber, are logged and shown instead of propagating.
 */
using System;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.Logs;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Whose appointments are loaded: the current user, a chosen user, every user of the current
    /// office, or the office calendar itself.
    /// </summary>
    public enum InitPageFilterType
    {
        MyAppointments,
        UserAppointments,
        UsersInOfficeAppointments,
        OfficeAppointments
    }

    /// <summary>
    /// Result passed to subscribers. Filter repeats the request so the handler knows which arrays
    /// it received.
    /// </summary>
    public class InitPageLoadCompletedEventArgs : EventArgs
    {
        public InitPageFilterType Filter { get; set; }
        public ExtendedAppointment[] AppointmentsToAssignHour { get; set; }
        public ExtendedAppointment[] AppointmentsOutDated { get; set; }
    }

    /// <summary>
    /// Ventana de espera que carga las citas de la página de inicio y avisa al terminar.
    /// </summary>
    public class frmInitPageLoader : frmLoader
    {
        #region Campos

        /// <summary>
        /// Set by ShowDialog and read later by LoadData, so they must be assigned before the loader
        /// starts.
        /// </summary>
        private InitPageFilterType filter;
        private Entities.User user;

        #endregion

        #region Eventos

        public delegate void InitPageLoadCompletedHandler(InitPageLoadCompletedEventArgs e);

        /// <summary>
        /// Raised synchronously from LoadData, while the waiting window is still open.
        /// </summary>
        public event InitPageLoadCompletedHandler OnLoadCompleted;

        #endregion

        #region Constructor

        public frmInitPageLoader()
            : base("Página de inicio", "Cargando citas comerciales, espere por favor...")
        {
        }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Muestra la espera mientras se cargan las citas del filtro indicado.
        /// </summary>
        /// <param name="owner">Ventana propietaria.</param>
        /// <param name="filter">Citas que se cargan.</param>
        /// <param name="user">Empleado elegido (solo para UserAppointments).</param>
        public DialogResult ShowDialog(IWin32Window owner, InitPageFilterType filter, Entities.User user)
        {
            // Only stored here. The query runs later, when the timer tick in frmLoader calls
            // LoadData.
            this.filter = filter;
            this.user = user;
            return this.ShowLoader(owner);
        }

        #endregion

        #region Métodos privados

        private InitPageLoadCompletedEventArgs LoadAppointments()
        {
            // Each filter string is built once and used for whichever owner the switch picks.
            string toAssignHourFilter = ViewManager.BuildCustomUnassignedAppointments();
            string outDatedFilter = ViewManager.BuildCustomOutDatedAppointments();
            Entities.Office office = OutlookManager.CurrentOffice;
            InitPageLoadCompletedEventArgs result = new InitPageLoadCompletedEventArgs { Filter = this.filter };

            // An enum value outside the four cases leaves both arrays null.
            switch (this.filter)
            {
                case InitPageFilterType.MyAppointments:
                    // The current user's own calendar is searched twice, once per filter.
                    result.AppointmentsToAssignHour = OutlookManager.GetUserAppointments(office, OutlookManager.CurrentUser, toAssignHourFilter);
                    result.AppointmentsOutDated = OutlookManager.GetUserAppointments(office, OutlookManager.CurrentUser, outDatedFilter);
                    break;

                case InitPageFilterType.UserAppointments:
                    // The user argument of ShowDialog is read only in this case.
                    result.AppointmentsToAssignHour = OutlookManager.GetUserAppointments(office, this.user, toAssignHourFilter);
                    result.AppointmentsOutDated = OutlookManager.GetUserAppointments(office, this.user, outDatedFilter);
                    break;

                case InitPageFilterType.UsersInOfficeAppointments:
                    // Collects appointments from the calendars of all users in the current office.
                    result.AppointmentsToAssignHour = OutlookManager.GetOfficeUsersAppointments(office, toAssignHourFilter);
                    result.AppointmentsOutDated = OutlookManager.GetOfficeUsersAppointments(office, outDatedFilter);
                    break;

                case InitPageFilterType.OfficeAppointments:
                    // Las citas sin asignar son todas las del calendario de la oficina (frmInitPage las lee de AppointmentsOutDated)
                    result.AppointmentsToAssignHour = new ExtendedAppointment[0];
                    // Uses the filter for all appointments rather than the out-of-date filter.
                    result.AppointmentsOutDated = OutlookManager.GetOfficeAppointments(office, ViewManager.BuildAllAppointmensFilter());
                    break;
            }

            return result;
        }

        #endregion

        #region Métodos protegidos

        protected override void LoadData()
        {
            try
            {
                InitPageLoadCompletedEventArgs result = LoadAppointments();
                // With no subscriber the loaded appointments are discarded.
                if (OnLoadCompleted != null)
                {
                    OnLoadCompleted(result);
                }
            }
            catch (Exception ex)
            {
                // The subscriber runs inside the try, so its exceptions are also logged and shown
                // here.
                LoggerProxy.WriteError("ERROR: frmInitPageLoader.LoadData - " + ex.Message);
                MessageBox.Show("No se han podido cargar las citas comerciales." + Environment.NewLine + ex.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the waiting window on success and failure alike. ShowDialog therefore
                // returns OK either way, and a caller cannot detect a failure from it.
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}

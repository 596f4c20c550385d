/*
 * Waiting window for searching appointments across the current office's users. ShowDialog stores
 * the search filter and starts the base loader. LoadData turns the filter into a DASL query,
 * gathers matching appointments from all office users' calendars, and passes the outcome to
 * OnSearchCompleted. The window closes with OK either way. Success or failure is reported only
 * through SearchCompletedEventArgs.Result and Message.
 */
using System;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.Logs;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// On failure Result is false, Message holds the raw exception text, and Appointments stays
    /// null.
    /// </summary>
    public class SearchCompletedEventArgs : EventArgs
    {
        public bool Result { get; set; }
        public string Message { get; set; }
        public ExtendedAppointment[] Appointments { get; set; }
    }

    /// <summary>
    /// Ventana de espera que busca las citas de todos los empleados de la oficina y avisa al terminar.
    /// </summary>
    public class frmSearchLoader : frmLoader
    {
        #region Campos

        private SearchFilter filter;

        #endregion

        #region Eventos

        public delegate void SearchCompletedHandler(SearchCompletedEventArgs e);

        public event SearchCompletedHandler OnSearchCompleted;

        #endregion

        #region Constructor

        public frmSearchLoader()
            : base("Búsqueda de Citas Comerciales", "Buscando citas comerciales, espere por favor...")
        {
        }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Muestra la espera mientras se buscan las citas que cumplen el filtro.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, SearchFilter filter)
        {
            // Must be set before ShowLoader, because LoadData reads it later on the timer tick.
            this.filter = filter;
            return this.ShowLoader(owner);
        }

        #endregion

        #region Métodos protegidos

        protected override void LoadData()
        {
            SearchCompletedEventArgs result = new SearchCompletedEventArgs();
            try
            {
                string daslFilter = ViewManager.BuildAllAppointmensFieldsFilter(this.filter);
                result.Appointments = OutlookManager.GetOfficeUsersAppointments(OutlookManager.CurrentOffice, daslFilter);
                result.Result = true;
            }
            catch (Exception ex)
            {
                // Logged here, but no message box is shown. Showing the error is left to the
                // subscriber.
                LoggerProxy.WriteError("ERROR: frmSearchLoader.LoadData - " + ex.Message);
                result.Result = false;
                result.Message = ex.Message;
            }

            // This separate try/finally lets a subscriber's exception propagate while still
            // guaranteeing that the window closes.
            try
            {
                if (OnSearchCompleted != null)
                {
                    OnSearchCompleted(result);
                }
            }
            finally
            {
                // OK regardless of the search result, so callers must check Result in the event
                // arguments.
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}

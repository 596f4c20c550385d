using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.Logs;

namespace AgendaComercial_AddIn.UI
{
    public class SearchCompletedEventArgs : EventArgs
    {
        public bool Result { get; set; }
        public string Message { get; set; }
        public ExtendedAppointment[] Appointments { get; set; }
    }

    /// <summary>
    /// Ventana de espera que busca las citas de todos los empleados de la oficina y avisa al terminar.
    /// </summary>
    public class frmSearchLoader : Form
    {
        #region Campos

        private IContainer components;
        private Label lbWait;
        private Timer tmrSearch;

        private SearchFilter filter;

        #endregion

        #region Eventos

        public delegate void SearchCompletedHandler(SearchCompletedEventArgs e);

        public event SearchCompletedHandler OnSearchCompleted;

        #endregion

        #region Constructor

        public frmSearchLoader()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbWait = new Label();
            this.tmrSearch = new Timer(this.components);
            this.SuspendLayout();
            // 
            // lbWait
            // 
            this.lbWait.Dock = DockStyle.Fill;
            this.lbWait.Font = new Font("Verdana", 9F);
            this.lbWait.Name = "lbWait";
            this.lbWait.Text = "Buscando citas comerciales, espere por favor...";
            this.lbWait.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tmrSearch
            // 
            this.tmrSearch.Interval = 50;
            this.tmrSearch.Tick += new EventHandler(this.tmrSearch_Tick);
            // 
            // frmSearchLoader
            // 
            this.ClientSize = new Size(340, 70);
            this.ControlBox = false;
            this.Controls.Add(this.lbWait);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmSearchLoader";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Búsqueda de Citas Comerciales";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Muestra la espera mientras se buscan las citas que cumplen el filtro.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, SearchFilter filter)
        {
            this.filter = filter;
            this.tmrSearch.Start();
            return this.ShowDialog(owner);
        }

        #endregion

        #region Manejadores de eventos

        private void tmrSearch_Tick(object sender, EventArgs e)
        {
            this.tmrSearch.Stop();
            SearchCompletedEventArgs result = new SearchCompletedEventArgs();
            try
            {
                string daslFilter = ViewManager.BuildAllAppointmensFieldsFilter(this.filter);
                result.Appointments = OutlookManager.GetOfficeUsersAppointments(OutlookManager.CurrentOffice, daslFilter);
                result.Result = true;
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: frmSearchLoader.tmrSearch_Tick - " + ex.Message);
                result.Result = false;
                result.Message = ex.Message;
            }

            try
            {
                if (OnSearchCompleted != null)
                {
                    OnSearchCompleted(result);
                }
            }
            finally
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}

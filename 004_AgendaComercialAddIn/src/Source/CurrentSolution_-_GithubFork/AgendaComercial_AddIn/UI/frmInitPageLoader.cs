using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.Logs;

namespace AgendaComercial_AddIn.UI
{
    public enum InitPageFilterType
    {
        MyAppointments,
        UserAppointments,
        UsersInOfficeAppointments,
        OfficeAppointments
    }

    public class InitPageLoadCompletedEventArgs : EventArgs
    {
        public InitPageFilterType Filter { get; set; }
        public ExtendedAppointment[] AppointmentsToAssignHour { get; set; }
        public ExtendedAppointment[] AppointmentsOutDated { get; set; }
    }

    /// <summary>
    /// Ventana de espera que carga las citas de la página de inicio y avisa al terminar.
    /// </summary>
    public class frmInitPageLoader : Form
    {
        #region Campos

        private IContainer components;
        private Label lbWait;
        private Timer tmrLoad;

        private InitPageFilterType filter;
        private Entities.User user;

        #endregion

        #region Eventos

        public delegate void InitPageLoadCompletedHandler(InitPageLoadCompletedEventArgs e);

        public event InitPageLoadCompletedHandler OnLoadCompleted;

        #endregion

        #region Constructor

        public frmInitPageLoader()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbWait = new Label();
            this.tmrLoad = new Timer(this.components);
            this.SuspendLayout();
            // 
            // lbWait
            // 
            this.lbWait.Dock = DockStyle.Fill;
            this.lbWait.Font = new Font("Verdana", 9F);
            this.lbWait.Name = "lbWait";
            this.lbWait.Text = "Cargando citas comerciales, espere por favor...";
            this.lbWait.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tmrLoad
            // 
            this.tmrLoad.Interval = 50;
            this.tmrLoad.Tick += new EventHandler(this.tmrLoad_Tick);
            // 
            // frmInitPageLoader
            // 
            this.ClientSize = new Size(340, 70);
            this.ControlBox = false;
            this.Controls.Add(this.lbWait);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmInitPageLoader";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Página de inicio";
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
        /// Muestra la espera mientras se cargan las citas del filtro indicado.
        /// </summary>
        /// <param name="owner">Ventana propietaria.</param>
        /// <param name="filter">Citas que se cargan.</param>
        /// <param name="user">Empleado elegido (solo para UserAppointments).</param>
        public DialogResult ShowDialog(IWin32Window owner, InitPageFilterType filter, Entities.User user)
        {
            this.filter = filter;
            this.user = user;
            this.tmrLoad.Start();
            return this.ShowDialog(owner);
        }

        #endregion

        #region Métodos privados

        private InitPageLoadCompletedEventArgs LoadAppointments()
        {
            string toAssignHourFilter = ViewManager.BuildCustomUnassignedAppointments();
            string outDatedFilter = ViewManager.BuildCustomOutDatedAppointments();
            Entities.Office office = OutlookManager.CurrentOffice;
            InitPageLoadCompletedEventArgs result = new InitPageLoadCompletedEventArgs { Filter = this.filter };

            switch (this.filter)
            {
                case InitPageFilterType.MyAppointments:
                    result.AppointmentsToAssignHour = OutlookManager.GetUserAppointments(office, OutlookManager.CurrentUser, toAssignHourFilter);
                    result.AppointmentsOutDated = OutlookManager.GetUserAppointments(office, OutlookManager.CurrentUser, outDatedFilter);
                    break;

                case InitPageFilterType.UserAppointments:
                    result.AppointmentsToAssignHour = OutlookManager.GetUserAppointments(office, this.user, toAssignHourFilter);
                    result.AppointmentsOutDated = OutlookManager.GetUserAppointments(office, this.user, outDatedFilter);
                    break;

                case InitPageFilterType.UsersInOfficeAppointments:
                    result.AppointmentsToAssignHour = OutlookManager.GetOfficeUsersAppointments(office, toAssignHourFilter);
                    result.AppointmentsOutDated = OutlookManager.GetOfficeUsersAppointments(office, outDatedFilter);
                    break;

                case InitPageFilterType.OfficeAppointments:
                    // Las citas sin asignar son todas las del calendario de la oficina (frmInitPage las lee de AppointmentsOutDated)
                    result.AppointmentsToAssignHour = new ExtendedAppointment[0];
                    result.AppointmentsOutDated = OutlookManager.GetOfficeAppointments(office, ViewManager.BuildAllAppointmensFilter());
                    break;
            }

            return result;
        }

        #endregion

        #region Manejadores de eventos

        private void tmrLoad_Tick(object sender, EventArgs e)
        {
            this.tmrLoad.Stop();
            try
            {
                InitPageLoadCompletedEventArgs result = LoadAppointments();
                if (OnLoadCompleted != null)
                {
                    OnLoadCompleted(result);
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: frmInitPageLoader.tmrLoad_Tick - " + ex.Message);
            }
            finally
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}

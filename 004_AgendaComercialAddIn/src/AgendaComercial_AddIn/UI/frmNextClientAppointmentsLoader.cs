/*
 * Waiting window for a client's upcoming appointments. Unlike the frmLoader windows, it starts the
 * work from its Shown event. ShowDialog stores the client's cif and the entryID. The Shown handler
 * fetches through OutlookManager.GetAppointmentsByClient, reports through OnLoadCompleted, and
 * then closes with OK on success or Abort on failure. It does not log or show errors itself. It
 * passes them to the subscriber in Message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// On failure Result is false, Message holds the prefixed error text, and Appointments stays
    /// null.
    /// </summary>
    public class NextClientAppointmentsLoadEventArgs : EventArgs
    {
        public bool Result { get; set; }
        public string Message { get; set; }
        public ExtendedAppointment[] Appointments { get; set; }
    }

    /// <summary>
    /// Ventana de espera mientras se buscan las próximas citas del cliente en los calendarios
    /// del usuario, de su oficina y de los demás empleados de la oficina.
    /// </summary>
    public class frmNextClientAppointmentsLoader : Form
    {
        public delegate void NextClientAppointmentsLoadHandler(NextClientAppointmentsLoadEventArgs e);

        public event NextClientAppointmentsLoadHandler OnLoadCompleted;

        /// <summary>
        /// Filled by ShowDialog before the window opens, so the Shown handler can read them.
        /// </summary>
        private string cif;
        private string entryID;

        public frmNextClientAppointmentsLoader()
        {
            this.Controls.Add(new Label { Text = "Buscando las próximas citas del cliente. Espere, por favor...", Location = new Point(12, 20), AutoSize = true });
            this.ClientSize = new Size(380, 60);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Próximas Citas del Cliente";
            this.Shown += new EventHandler(this.frmNextClientAppointmentsLoader_Shown);
        }

        public DialogResult ShowDialog(IWin32Window owner, string cif, string entryID)
        {
            this.cif = cif;
            this.entryID = entryID;
            return base.ShowDialog(owner);
        }

        private void frmNextClientAppointmentsLoader_Shown(object sender, EventArgs e)
        {
            NextClientAppointmentsLoadEventArgs args = new NextClientAppointmentsLoadEventArgs();
            try
            {
                // The handler blocks the UI thread during the fetch, so the label is painted first
                // or the window would stay blank.
                this.Refresh();
                args.Appointments = OutlookManager.GetAppointmentsByClient(this.cif, this.entryID);
                args.Result = true;
            }
            catch (Exception ex)
            {
                args.Result = false;
                // The prefix names this window so the subscriber can log the text as it is.
                args.Message = "ERROR: frmNextClientAppointmentsLoader - " + ex.Message;
            }

            // The subscriber call is outside the try, so an exception it throws is not turned into
            // Abort.
            if (this.OnLoadCompleted != null)
            {
                this.OnLoadCompleted(args);
            }
            // Abort lets a caller tell a failed fetch from a successful one through the return
            // value of ShowDialog alone.
            this.DialogResult = args.Result ? DialogResult.OK : DialogResult.Abort;
        }
    }
}

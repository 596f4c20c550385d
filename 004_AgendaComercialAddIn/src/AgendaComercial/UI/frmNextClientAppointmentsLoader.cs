using System;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;

namespace AgendaComercial_AddIn.UI
{
    public class NextClientAppointmentsLoadEventArgs : EventArgs
    {
        public bool Result { get; set; }
        public string Message { get; set; }
        public ExtendedAppointment[] Appointments { get; set; }
    }

    /// <summary>
    /// Ventana de espera que carga las próximas citas del cliente (issue 13).
    /// </summary>
    public class frmNextClientAppointmentsLoader : Form
    {
        public delegate void NextClientAppointmentsLoadHandler(NextClientAppointmentsLoadEventArgs e);

        public event NextClientAppointmentsLoadHandler OnLoadCompleted;

        public DialogResult ShowDialog(IWin32Window owner, string cif, string entryID)
        {
            throw new NotImplementedException("frmNextClientAppointmentsLoader.ShowDialog");
        }
    }
}

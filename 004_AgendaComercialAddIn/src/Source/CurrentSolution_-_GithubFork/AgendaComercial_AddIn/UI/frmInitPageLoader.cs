using System;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;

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
    /// Ventana de espera que carga las citas de la página de inicio (issue 12).
    /// </summary>
    public class frmInitPageLoader : Form
    {
        public delegate void InitPageLoadCompletedHandler(InitPageLoadCompletedEventArgs e);

        public event InitPageLoadCompletedHandler OnLoadCompleted;

        public DialogResult ShowDialog(IWin32Window owner, InitPageFilterType filter, Entities.User user)
        {
            throw new NotImplementedException("frmInitPageLoader.ShowDialog");
        }
    }
}

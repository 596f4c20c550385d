using System;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;

namespace AgendaComercial_AddIn.UI
{
    public class SearchCompletedEventArgs : EventArgs
    {
        public bool Result { get; set; }
        public string Message { get; set; }
        public ExtendedAppointment[] Appointments { get; set; }
    }

    /// <summary>
    /// Ventana de espera que busca las citas de todos los empleados (issue 12).
    /// </summary>
    public class frmSearchLoader : Form
    {
        public delegate void SearchCompletedHandler(SearchCompletedEventArgs e);

        public event SearchCompletedHandler OnSearchCompleted;

        public DialogResult ShowDialog(IWin32Window owner, SearchFilter filter)
        {
            throw new NotImplementedException("frmSearchLoader.ShowDialog");
        }
    }
}

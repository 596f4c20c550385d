using System;
using System.Windows.Forms;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Elección de la oficina o de uno de sus usuarios al asignar citas (issue 11).
    /// </summary>
    public class frmAssignAppointment : Form
    {
        public frmAssignAppointment(Entities.Office office, Microsoft.Office.Interop.Outlook.Folder folder)
        {
            throw new NotImplementedException("frmAssignAppointment");
        }

        public object Selection { get; private set; }
    }
}

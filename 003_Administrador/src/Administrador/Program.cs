using System;
using System.Windows.Forms;

namespace AgeComAdministrador
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada: abre el alta de citas
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmAddAppointment());
        }
    }
}

using System.Windows.Forms;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Caja de texto del DNI del cliente: guarda el número validado (issue 12).
    /// </summary>
    public class ClientTextBox : TextBox
    {
        public string Number { get; set; }
        public bool NumberOk { get; set; }
    }
}

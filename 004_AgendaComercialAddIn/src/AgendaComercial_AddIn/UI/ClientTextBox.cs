using System.Windows.Forms;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Caja de texto del DNI del cliente: guarda y muestra el número del cliente localizado.
    /// </summary>
    public class ClientTextBox : TextBox
    {
        private string number;

        /// <summary>
        /// DNI del cliente localizado; se muestra en la caja (también cuando el cliente se elige en la lista de clientes).
        /// </summary>
        public string Number
        {
            get { return this.number; }
            set
            {
                this.number = value;
                this.Text = value;
            }
        }

        /// <summary>
        /// Indica si el número corresponde a un cliente localizado.
        /// </summary>
        public bool NumberOk { get; set; }
    }
}

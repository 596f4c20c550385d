using System;
using System.Windows.Forms;

namespace AgendaComercial_Administrator
{
    /// <summary>
    /// Caja de texto del DNI del cliente. Number es el código del cliente y NumberOk indica
    /// que hay un código informado (tecleado o asignado tras localizar el cliente).
    /// </summary>
    public class ClientTextBox : TextBox
    {
        #region Propiedades

        public String Number
        {
            get { return IsEmpty ? null : Text.Trim(); }
            set { Text = value ?? String.Empty; }
        }

        public Boolean NumberOk { get; set; }

        public Boolean IsEmpty
        {
            get { return String.IsNullOrEmpty(Text.Trim()); }
        }

        #endregion

        #region Eventos

        protected override void OnTextChanged(EventArgs e)
        {
            // Lo tecleado es el código pendiente de localizar
            NumberOk = !IsEmpty;
            base.OnTextChanged(e);
        }

        #endregion
    }
}

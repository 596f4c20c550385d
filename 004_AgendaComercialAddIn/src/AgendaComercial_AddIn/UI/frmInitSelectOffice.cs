/*
 * Start-up dialog in which a user with several offices picks the office to connect with. The
 * caller fills the combo box through Offices and, after the button closes the dialog, reads
 * SelectedOffice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Al iniciar, elección de la oficina de conexión de un usuario con varias oficinas.
    /// </summary>
    public class frmInitSelectOffice : Form
    {
        #region Controles

        private Label lblOffice;
        private ComboBox cmbOffices;
        private Button butAccept;

        #endregion

        public frmInitSelectOffice()
        {
            this.lblOffice = new Label { Text = "Seleccione la oficina de conexión:", Location = new Point(12, 12), AutoSize = true };
            this.cmbOffices = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 36), Width = 260 };
            // The button closes the dialog with OK through its DialogResult, so no click handler
            // is needed.
            this.butAccept = new Button { Text = "Aceptar", Location = new Point(197, 70), DialogResult = DialogResult.OK };
            this.Controls.AddRange(new Control[] { this.lblOffice, this.cmbOffices, this.butAccept });
            this.AcceptButton = this.butAccept;
            this.ClientSize = new Size(284, 105);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Agenda Comercial - Oficina";
        }

        #region Propiedades

        public Entities.Office[] Offices
        {
            set
            {
                this.cmbOffices.Items.Clear();
                this.cmbOffices.Items.AddRange(value);
                // Selecting the first entry means SelectedOffice is not null after a non-empty
                // list; an empty array makes this index assignment throw.
                this.cmbOffices.SelectedIndex = 0;
            }
        }

        public Entities.Office SelectedOffice
        {
            // The as cast yields null when nothing is selected.
            get { return this.cmbOffices.SelectedItem as Entities.Office; }
        }

        #endregion
    }
}

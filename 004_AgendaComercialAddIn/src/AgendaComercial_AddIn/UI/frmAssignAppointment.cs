/*
 * Dialog for choosing where appointments are assigned: the office itself or one of its users. The
 * constructor builds the controls in code and fills the list with the office first and its users
 * after it. The office is preselected unless IsOwner matches a user to the given folder. Accepting
 * by button, Enter or double-click stores the selected entry in Selection and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Elección del destino al asignar citas: la oficina (su calendario) o uno de sus usuarios.
    /// </summary>
    public class frmAssignAppointment : Form
    {
        #region Controles

        private Label lblTarget;
        private ListBox lstTargets;
        private Button butAccept;
        private Button butCancel;

        #endregion

        /// <summary>
        /// Muestra la oficina de las citas (o la oficina actual) y sus usuarios; queda elegido el dueño de la carpeta actual.
        /// </summary>
        public frmAssignAppointment(Entities.Office office, Microsoft.Office.Interop.Outlook.Folder folder)
        {
            this.lblTarget = new Label { Text = "Asignar las citas a la oficina o a uno de sus empleados:", Location = new Point(12, 12), AutoSize = true };
            this.lstTargets = new ListBox { Location = new Point(12, 36), Size = new Size(360, 160) };
            this.butAccept = new Button { Text = "Aceptar", Location = new Point(216, 206) };
            // Cancel closes through its DialogResult alone, leaving Selection null.
            this.butCancel = new Button { Text = "Cancelar", Location = new Point(297, 206), DialogResult = DialogResult.Cancel };
            this.butAccept.Click += new EventHandler(butAccept_Click);
            // Double-clicking an entry accepts it just as the button does.
            this.lstTargets.DoubleClick += new EventHandler(butAccept_Click);
            this.Controls.AddRange(new Control[] { this.lblTarget, this.lstTargets, this.butAccept, this.butCancel });
            this.AcceptButton = this.butAccept;
            this.CancelButton = this.butCancel;
            this.ClientSize = new Size(384, 241);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Agenda Comercial - Asignar citas";

            // With no office given, the session's current office is listed instead.
            LoadTargets(office ?? OutlookManager.CurrentOffice, folder);
        }

        #region Propiedades

        /// <summary>
        /// Destino elegido: un Entities.Office o un Entities.User.
        /// </summary>
        public object Selection { get; private set; }

        #endregion

        #region Métodos privados

        private void LoadTargets(Entities.Office office, Microsoft.Office.Interop.Outlook.Folder folder)
        {
            // The office goes first and starts selected, so an entry stays selected even when no
            // user matches the folder.
            this.lstTargets.Items.Add(office);
            this.lstTargets.SelectedIndex = 0;

            foreach (Entities.User user in AgendaComercial_AddIn.Masters.MastersProxy.GetUserListByOffice(office.Code))
            {
                int index = this.lstTargets.Items.Add(user);
                // When IsOwner is true for several users, the last of them stays selected, since
                // each match replaces the selection.
                if (folder != null && MAPI.FolderProperties.IsOwner(folder, user))
                {
                    this.lstTargets.SelectedIndex = index;
                }
            }
        }

        private void butAccept_Click(object sender, EventArgs e)
        {
            if (this.lstTargets.SelectedItem != null)
            {
                // The item is either an Office or a User object, so the caller has to test its
                // type.
                this.Selection = this.lstTargets.SelectedItem;
                this.DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}

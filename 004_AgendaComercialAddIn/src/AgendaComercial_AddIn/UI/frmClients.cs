/*
 * Modal client search against the masters service. Pressing Search (or Enter, since it is the
 * accept button) asks MastersProxy by DNI when that box has text, or by name and surname
 * otherwise, and binds the resulting array to the grid. Select, or a double-click on a data row,
 * closes with OK only when a row is current. The caller then reads SelectedClient. A failed search
 * is logged, clears the grid and is reported in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AgendaComercial_AddIn.Logs;
using AgendaComercial_AddIn.Masters;
using Entities;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Búsqueda de clientes en el servicio de maestros, por DNI o por nombre y apellidos.
    /// </summary>
    public class frmClients : Form
    {
        #region Campos

        private GroupBox gbSearchFields;
        private Label lbDNI;
        private TextBox txtDNI;
        private Label lbName;
        private TextBox txtName;
        private Label lbSurname;
        private TextBox txtSurname;
        private Button butSearch;
        private DataGridView dgvClients;
        private DataGridViewTextBoxColumn dgvClientsCode;
        private DataGridViewTextBoxColumn dgvClientsCompleteName;
        private Button butSelect;
        private Button butExit;

        #endregion

        #region Constructor

        public frmClients()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid does not generate its own columns, so only Code and CompleteName are shown,
        /// matched by DataPropertyName. Exit carries Cancel, so Esc closes without a selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbSearchFields = new GroupBox();
            this.lbDNI = new Label();
            this.txtDNI = new TextBox();
            this.lbName = new Label();
            this.txtName = new TextBox();
            this.lbSurname = new Label();
            this.txtSurname = new TextBox();
            this.butSearch = new Button();
            this.dgvClients = new DataGridView();
            this.dgvClientsCode = new DataGridViewTextBoxColumn();
            this.dgvClientsCompleteName = new DataGridViewTextBoxColumn();
            this.butSelect = new Button();
            this.butExit = new Button();
            this.gbSearchFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClients)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDNI, txtDNI
            // 
            this.lbDNI.Location = new Point(10, 24);
            this.lbDNI.Size = new Size(70, 16);
            this.lbDNI.Text = "DNI";
            this.txtDNI.CharacterCasing = CharacterCasing.Upper;
            this.txtDNI.Location = new Point(85, 21);
            this.txtDNI.MaxLength = 10;
            this.txtDNI.Name = "txtDNI";
            this.txtDNI.Size = new Size(100, 21);
            // 
            // lbName, txtName
            // 
            this.lbName.Location = new Point(10, 51);
            this.lbName.Size = new Size(70, 16);
            this.lbName.Text = "Nombre";
            this.txtName.Location = new Point(85, 48);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(150, 21);
            // 
            // lbSurname, txtSurname
            // 
            this.lbSurname.Location = new Point(245, 51);
            this.lbSurname.Size = new Size(70, 16);
            this.lbSurname.Text = "Apellidos";
            this.txtSurname.Location = new Point(320, 48);
            this.txtSurname.Name = "txtSurname";
            this.txtSurname.Size = new Size(150, 21);
            // 
            // butSearch
            // 
            this.butSearch.Location = new Point(395, 19);
            this.butSearch.Name = "butSearch";
            this.butSearch.Size = new Size(75, 23);
            this.butSearch.Text = "Buscar";
            this.butSearch.Click += new EventHandler(this.butSearch_Click);
            // 
            // gbSearchFields
            // 
            this.gbSearchFields.Controls.Add(this.lbDNI);
            this.gbSearchFields.Controls.Add(this.txtDNI);
            this.gbSearchFields.Controls.Add(this.lbName);
            this.gbSearchFields.Controls.Add(this.txtName);
            this.gbSearchFields.Controls.Add(this.lbSurname);
            this.gbSearchFields.Controls.Add(this.txtSurname);
            this.gbSearchFields.Controls.Add(this.butSearch);
            this.gbSearchFields.Location = new Point(12, 8);
            this.gbSearchFields.Name = "gbSearchFields";
            this.gbSearchFields.Size = new Size(482, 80);
            this.gbSearchFields.Text = "Criterios de Búsqueda";
            // 
            // dgvClients
            // 
            this.dgvClientsCode.DataPropertyName = "Code";
            this.dgvClientsCode.HeaderText = "DNI";
            this.dgvClientsCode.Width = 100;
            this.dgvClientsCompleteName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvClientsCompleteName.DataPropertyName = "CompleteName";
            this.dgvClientsCompleteName.HeaderText = "Nombre";
            this.dgvClients.AllowUserToAddRows = false;
            this.dgvClients.AllowUserToDeleteRows = false;
            this.dgvClients.AutoGenerateColumns = false;
            this.dgvClients.Columns.AddRange(new DataGridViewColumn[] { this.dgvClientsCode, this.dgvClientsCompleteName });
            this.dgvClients.Location = new Point(12, 96);
            this.dgvClients.MultiSelect = false;
            this.dgvClients.Name = "dgvClients";
            this.dgvClients.ReadOnly = true;
            this.dgvClients.RowHeadersVisible = false;
            this.dgvClients.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvClients.Size = new Size(482, 200);
            this.dgvClients.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvClients_CellDoubleClick);
            // 
            // butSelect
            // 
            this.butSelect.Location = new Point(338, 304);
            this.butSelect.Name = "butSelect";
            this.butSelect.Size = new Size(75, 23);
            this.butSelect.Text = "Seleccionar";
            this.butSelect.Click += new EventHandler(this.butSelect_Click);
            // 
            // butExit
            // 
            this.butExit.DialogResult = DialogResult.Cancel;
            this.butExit.Location = new Point(419, 304);
            this.butExit.Name = "butExit";
            this.butExit.Size = new Size(75, 23);
            this.butExit.Text = "Salir";
            // 
            // frmClients
            // 
            this.AcceptButton = this.butSearch;
            this.CancelButton = this.butExit;
            this.ClientSize = new Size(506, 337);
            this.Controls.Add(this.gbSearchFields);
            this.Controls.Add(this.dgvClients);
            this.Controls.Add(this.butSelect);
            this.Controls.Add(this.butExit);
            this.Font = new Font("Verdana", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClients";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Búsqueda de Clientes";
            this.gbSearchFields.ResumeLayout(false);
            this.gbSearchFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClients)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Propiedades públicas

        /// <summary>
        /// Cliente de la fila seleccionada.
        /// </summary>
        public Client SelectedClient
        {
            // CurrentRow is null on an empty grid, and the 'as' cast yields null for any bound
            // item that is not a Client.
            get { return this.dgvClients.CurrentRow != null ? this.dgvClients.CurrentRow.DataBoundItem as Client : null; }
        }

        #endregion

        #region Manejadores de eventos

        private void butSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Client[] clients;
                // A typed DNI takes priority and the name and surname boxes are then ignored. A
                // DNI of only spaces still counts as typed.
                if (!string.IsNullOrEmpty(this.txtDNI.Text))
                {
                    Client client = MastersProxy.GetClientByDNI(this.txtDNI.Text);
                    // Both branches end with an array, so the grid binding and the Length check
                    // below work the same for a miss, which gives zero rows.
                    clients = client != null ? new Client[] { client } : new Client[0];
                }
                else
                {
                    clients = MastersProxy.GetClientListByNameSurname(this.txtName.Text, this.txtSurname.Text);
                }

                this.dgvClients.DataSource = clients;
                if (clients.Length == 0)
                {
                    MessageBox.Show("Cliente no localizado", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: frmClients.butSearch_Click - " + ex.Message);
                // Clears the earlier results so a row from a previous search cannot be selected
                // after a failure.
                this.dgvClients.DataSource = new Client[0];
                MessageBox.Show("No se han podido buscar los clientes." + Environment.NewLine + ex.Message, "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butSelect_Click(object sender, EventArgs e)
        {
            // With no current row nothing happens and the dialog stays open.
            if (this.SelectedClient != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void dgvClients_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, which must not select anything.
            if (e.RowIndex >= 0)
            {
                this.butSelect_Click(sender, e);
            }
        }

        #endregion
    }
}

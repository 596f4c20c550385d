/*
 * Dialog that lists clients from the repository and hands the chosen one back to its caller.
 * LoadClients runs on load and on each search click: with both name boxes empty it fetches the
 * whole list, otherwise it filters by name and surname. It then refills the list view with one row
 * per client, keeping the Client in the row's Tag. Accept copies the selected client into
 * SelectedClient and closes with OK; with nothing selected the dialog stays open.
 */
using System;
using System.Windows.Forms;

using Entities;
using RepositoryConnector;

namespace AgendaComercial_Administrator.Search
{
    /// <summary>
    /// Búsqueda de clientes por nombre y apellidos (sin filtro, la lista completa)
    /// </summary>
    public partial class frmClients : Form
    {
        #region Propiedades

        /// <summary>
        /// Set only by the accept button, so it stays null when the dialog closes any other way.
        /// </summary>
        public Client SelectedClient { get; private set; }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public frmClients()
        {
            InitializeComponent();
        }

        #region Métodos

        private void LoadClients()
        {
            try
            {
                Client[] clients;
                // Only fully empty boxes count as no filter; a box holding spaces goes to the
                // filtered search.
                if (String.IsNullOrEmpty(txtName.Text) && String.IsNullOrEmpty(txtSurname.Text))
                {
                    clients = RepositoryManager.GetClientList();
                }
                else
                {
                    clients = RepositoryManager.GetClientListByNameSurname(txtName.Text, txtSurname.Text);
                }

                // Cleared only after the fetch succeeds, so a failed search keeps the previous
                // rows and just shows the message.
                lvClients.Items.Clear();
                foreach (Client c in clients)
                {
                    lvClients.Items.Add(new ListViewItem(new String[] { c.Code, c.CompleteName }) { Tag = c });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    String.Format(
                    "Error obteniendo clientes." + Environment.NewLine + "[{0}]",
                    ex.Message), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region Eventos del formulario

        private void frmClients_Load(object sender, EventArgs e)
        {
            LoadClients();
        }

        private void butSearch_Click(object sender, EventArgs e)
        {
            LoadClients();
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            if (lvClients.SelectedItems.Count > 0)
            {
                SelectedClient = (Client)lvClients.SelectedItems[0].Tag;
                DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}

/*
 * Dialog for picking a product from the products master table. On load it reads the table once
 * into the products list, turning each row's ID into an integer code. After that, each change to
 * the filter box redraws the list from that cached list without calling the repository again.
 * Accept returns the selected row's Product in SelectedProduct and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Entities;
using RepositoryConnector;

using AgeComAdministrador.Properties;

namespace AgendaComercial_Administrator.Search
{
    /// <summary>
    /// Búsqueda de productos en el maestro de productos, filtrando por código o descripción
    /// </summary>
    public partial class frmProducts : Form
    {
        #region Propiedades

        /// <summary>
        /// Filled once on load and reused by every redraw; it stays empty, or partly filled, if
        /// loading fails.
        /// </summary>
        private readonly List<Product> products = new List<Product>();

        public Product SelectedProduct { get; private set; }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public frmProducts()
        {
            InitializeComponent();
        }

        #region Métodos

        private void ShowProducts()
        {
            String filter;
            // Upper-cased so the description match ignores case; an empty filter matches every
            // product, because Contains("") is true.
            filter = txtFilter.Text.Trim().ToUpperInvariant();

            lvProducts.Items.Clear();
            foreach (Product p in products)
            {
                String code;
                // The code is padded to five digits, so 42 shows as 00042 and a filter of 0004
                // finds it; a null code formats as empty text.
                code = String.Format(CultureInfo.CurrentCulture, "{0:00000}", p.Code);

                if (code.Contains(filter) || (p.Description ?? String.Empty).ToUpperInvariant().Contains(filter))
                {
                    lvProducts.Items.Add(new ListViewItem(new String[] { code, p.Description }) { Tag = p });
                }
            }
        }

        #endregion

        #region Eventos del formulario

        private void frmProducts_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (Duple d in RepositoryManager.GetMasterTable(Settings.Default.MasterTableNameProducts))
                {
                    products.Add(new Product()
                    {
                        Code = String.IsNullOrEmpty(d.ID) ? null : (Int32?)Convert.ToInt32(d.ID),
                        TreeCode = d.Data1,
                        Description = d.Description
                    });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    String.Format(
                    "Error obteniendo productos." + Environment.NewLine + "[{0}]",
                    ex.Message), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            ShowProducts();
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            ShowProducts();
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            if (lvProducts.SelectedItems.Count > 0)
            {
                SelectedProduct = (Product)lvProducts.SelectedItems[0].Tag;
                DialogResult = DialogResult.OK;
            }
        }

        #endregion
    }
}

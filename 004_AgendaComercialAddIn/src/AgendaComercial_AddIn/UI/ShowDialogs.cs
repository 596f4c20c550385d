/*
 * Static helpers that open modal product and client pickers and return the chosen entity, or null
 * when the dialog closes with anything other than OK. Every product overload funnels into the int?
 * version, so preselection logic lives in one place.
 */
using Entities;
using System.Globalization;

namespace AgendaComercial_AddIn.UI
{
    internal abstract class ShowDialogs
    {
        /// <summary>
        /// Despliega el Modal de Productos
        /// </summary>
        /// <returns></returns>
        public static Product SelectProduct(Product product)
        {
            if (product != null)
                return SelectProduct(product.Code);

            // The cast selects the int? overload; a bare null would be ambiguous between the
            // string, Product and int? overloads.
            return SelectProduct((int?)null);
        }

        /// <summary>
        /// Despliega el Modal de Productos
        /// </summary>
        /// <returns></returns>
        public static Product SelectProduct(string productCode)
        {
            int? code = null;
            if (!string.IsNullOrEmpty(productCode))
            {
                // Parsed with the current culture, where null or empty means no preselection;
                // non-numeric text throws FormatException instead of falling back to no
                // preselection.
                code = int.Parse(productCode, CultureInfo.CurrentCulture);
            }
            return SelectProduct(code);
        }

        /// <summary>
        /// Despliega el Modal de Productos
        /// </summary>
        /// <returns></returns>
        public static Product SelectProduct(int? productCode)
        {
            // The using block disposes the form after its selection has been read, on both the OK
            // and the cancel path.
            using (frmProducts form = new frmProducts(productCode))
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return form.SelectedProduct;
                }
                return null;
            }
        }

        /// <summary>
        /// Despliega el Modal de Clientes
        /// </summary>
        /// <returns></returns>
        public static Client SelectClient()
        {
            using (frmClients form = new frmClients())
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return form.SelectedClient;
                }
                return null;
            }
        }
    }
}

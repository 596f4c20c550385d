/*
 * Tree node whose label is the product's description and which keeps the product so a selected
 * node leads back to it.
 */
using System.Windows.Forms;
using Entities;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Nodo del árbol de productos.
    /// </summary>
    public class ProductTreeNode : TreeNode
    {
        public ProductTreeNode(Product product)
            : base(product.Description)
        {
            Product = product;
        }

        public Product Product { get; private set; }
    }
}

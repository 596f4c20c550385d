using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using AgendaComercial_AddIn.Logs;
using Entities;

namespace AgendaComercial_AddIn.UI
{
    public partial class frmProducts : Form
    {
        /// <summary>
        /// Flag de disparo de eventos.
        /// </summary>
        /// <remarks>
        /// Se utiliza para evitar toda la cascada de eventos cuando es asignado 
        /// programáticamente un valor en algún control.
        /// </remarks>
        private bool launchSelectionEvents;

        #region LIST AND DICTIONARY (Private members)

        /// <summary>
        /// Lista de productos proveniente del ERP.
        /// </summary>
        protected List<Product> ProductList { get; set; }

        /// <summary>
        /// Relaciona cada producto con su nivel en una estructura de tipo árbol.
        /// </summary>
        protected Dictionary<Product, int> ProductsDictionary { get; set; }

        #endregion

        private readonly int? productToSelect = null;

        public frmProducts()
        {
            InitializeComponent();
            LoadProductList();
            LoadProductsDictionary();
        }

        /// <summary>
        /// this() runs first, so products and levels are loaded before the code is stored. A null
        /// product leaves nothing preselected, and the selection itself waits for Load.
        /// </summary>
        public frmProducts(Product product)
            : this()
        {
            if (product != null)
            {
                productToSelect = product.Code;
            }
        }

        public frmProducts(int? productCode)
            : this()
        {
            productToSelect = productCode;
        }

        #region PRIVATE MEMBERS

        #region METHODS

        /// <summary>
        /// Carga en la lista genérica de productos los productos desde la tabla maestra de Outlook.
        /// </summary>
        /// <remarks>
        /// Cargar la lista de productos.
        /// </remarks>
        private void LoadProductList()
        {
            ProductList = new List<Product>();

            var masterTable = OutlookManager.MasterTableList.GetTable(
                Properties.Settings.Default.MasterTableNameProducts, 
                string.Empty, 
                string.Empty
                );
            
            var productList = Mappers.ProductMapper.Map(masterTable.Result);
            if (productList != null && productList.Length > 0)
            {
                foreach (var product in productList)
                {
                    // Products without a tree code are left out of both the tree and the combo, so
                    // they can never be selected.
                    if (!string.IsNullOrEmpty(product.TreeCode))
                    {
                        ProductList.Add(product);
                    }
                }
            }
        }

        /// <summary>
        /// Carga en el diccionario en base a la lista de productos.
        /// </summary>
        /// <remarks>
        /// Cargar el diccionario de productos.
        /// </remarks>
        private void LoadProductsDictionary()
        {
            // Each product is measured against the one before it, which needs a copy sorted by
            // tree code. ProductList keeps its original order.
            var clonedList = new List<Product>(this.ProductList);
            clonedList.Sort(CompareProductTreeCodes);

            // Se calcula en principio el nivel de cada producto.
            var tempDictionary = new Dictionary<Product, int>();
            int lastLevelCalculated = 0;
            foreach (var product in clonedList)
            {
                var currentLevelCalculated = 0;
                var realLevel = product.Level;

                // A jump of more than one level from the last accepted level is stored as the
                // difference, and it does not become the new reference. Example: sorted levels 1,
                // 3, 3, 2 give 1, 2, 2, 2. The 3s are measured from 1, and the final 2 becomes the
                // new reference.
                if (realLevel - lastLevelCalculated > 1)
                    currentLevelCalculated = realLevel - lastLevelCalculated;
                else
                {
                    currentLevelCalculated = realLevel;
                    lastLevelCalculated = currentLevelCalculated;
                }

                tempDictionary.Add(product, currentLevelCalculated);
            }

            // Se corrige el nivel de los productos con código arbóreo 00.
            ProductsDictionary = new Dictionary<Product, int>();
            {
                bool is0 = false;
                string lastTwoKeysCode = string.Empty;
                // This pass also compares each product with the previous one, so it relies on the
                // keys being walked in the sorted order of the first pass.
                foreach (var product in tempDictionary.Keys)
                {
                    int newLevel = tempDictionary[product];
                    var currentKeyCode = product.KeyCode;
                    // Every tree code must have at least 13 characters. Products sharing those
                    // first 13 count as one group.
                    var currentTwoKeysCode = product.TreeCode.Substring(0, 13);
                    // A 00 key marks a group whose following members move one level down. The 00
                    // product keeps its own level.
                    if (currentKeyCode == "00")
                    {
                        // La clave actual para el traverse es 00.
                        is0 = true;
                    }
                    else
                    {
                        // Example: in a group opened by a 00 product, two following products at
                        // level 2 are stored at 3.
                        if (lastTwoKeysCode == currentTwoKeysCode)
                        {
                            // Subnivel.
                            if (is0)
                                newLevel = newLevel + 1;
                        }
                        else
                        {
                            // A change of group flips the flag rather than clearing it. After a
                            // group with the extra level the next group starts without it, and
                            // after one without it the next group starts with it.
                            is0 = !is0;
                        }
                    }
                    ProductsDictionary.Add(product, newLevel);
                    lastTwoKeysCode = currentTwoKeysCode;
                }
            }
        }

        /// <summary>
        /// Comparación de dos productos en base a su código arbóreo.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        private static int CompareProductTreeCodes(Product p1, Product p2)
        {
            // Ordinal, so codes sharing a prefix sort together regardless of culture.
            return string.Compare(p1.TreeCode, p2.TreeCode, StringComparison.Ordinal);
        }

        /// <summary>
        /// Comparación de dos productos en base a su descripción.
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        private static int CompareProductDescriptions(Product p1, Product p2)
        {
            // Display order only, culture-aware and case-insensitive.
            return string.Compare(p1.Description, p2.Description, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Seleccionar el producto del nodo seleccionado en el árbol.
        /// </summary>
        private void SelectFirstProduct()
        {
            if (this.tvProducts.SelectedNode != null)
            {
                var product = this.tvProducts.SelectedNode as ProductTreeNode;
                if (product != null)
                {
                    SelectProduct(product.Product);
                }
            }
        }

        /// <summary>
        /// Selecciona un determinado producto en el combo y en el árbol de productos.
        /// </summary>
        /// <param name="code">CODIGO DEL MAESTRO</param>
        private void SelectProduct(int code)
        {
            SelectProductInCombo(code);
            SelectProductInTree(code);
        }

        /// <summary>
        /// Selecciona el producto en el combo y en el árbol de productos.
        /// </summary>
        /// <param name="product"></param>
        private void SelectProduct(Product product)
        {
            SelectProductInCombo(product);
            SelectProductInTree(product);
        }

        /// <summary>
        /// Seleccionar un determinado producto en el combo.
        /// </summary>
        /// <param name="code">CODIGO DEL MAESTRO</param>
        private void SelectProductInCombo(int code)
        {
            foreach (var product in this.ProductList)
            {
                if (product.Code == code)
                {
                    SelectProductInCombo(product);
                    return;
                }
            }

            // Ningún producto tiene el código tecleado: no queda ninguno elegido
            this.cbDescription.SelectedItem = null;
            // The typed text stays in the box so the user can keep editing it. The tree selection
            // and the button are cleared along with the combo.
            this.tvProducts.SelectedNode = null;
            this.butSelect.Enabled = false;
        }

        /// <summary>
        /// Seleccionar un determinado producto en el combo.
        /// </summary>
        /// <param name="product"></param>
        private void SelectProductInCombo(Product product)
        {
            if (product != null)
            {
                // Codes are padded to five digits. Codes above 99999 show more digits and can't be
                // found by typing.
                this.txtCode.Text = string.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                this.cbDescription.SelectedItem = product;
                this.butSelect.Enabled = true;
            }
            else
            {
                this.txtCode.Text = string.Empty;
                this.cbDescription.SelectedItem = null;
                this.butSelect.Enabled = false;
            }
        }

        /// <summary>
        /// Seleccionar un determinado producto en el árbol.
        /// </summary>
        /// <param name="code">CODIGO DEL MAESTRO</param>
        private void SelectProductInTree(int code)
        {
            foreach (TreeNode node in this.tvProducts.Nodes)
            {
                if (SelectProductInTree(code, node))
                    break;
            }
        }

        private bool SelectProductInTree(int code, TreeNode node)
        {
            var productNode = node as ProductTreeNode;

            if (productNode != null && productNode.Product != null && productNode.Product.Code == code)
            {
                this.tvProducts.SelectedNode = productNode;
                return true;
            }

            foreach (TreeNode currentNode in node.Nodes)
            {
                SelectProductInTree(code, currentNode);
            }

            return false;
        }

        /// <summary>
        /// Seleccionar un determinado producto en el árbol.
        /// </summary>
        /// <param name="product">PRODUCTO</param>
        private void SelectProductInTree(Product product)
        {
            foreach (TreeNode node in this.tvProducts.Nodes)
            {
                if (SelectProductInTree(product, node))
                    break;
            }
        }
        private bool SelectProductInTree(Product product, TreeNode node)
        {
            var productNode = node as ProductTreeNode;
            // Matches by reference. Tree nodes and combo items share the instances loaded into
            // ProductList.
            if (productNode != null && productNode.Product == product)
            {
                this.tvProducts.SelectedNode = productNode;
                return true;
            }
            else
            {
                foreach (TreeNode currentNode in node.Nodes)
                {
                    if (SelectProductInTree(product, currentNode))
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Cargar el contenido del árbol a partir del diccionario de productos.
        /// </summary>
        /// <remarks>
        /// Cargar el árbol de productos.
        /// </remarks>
        private void FillProductsTree()
        {
            // Only level 1 products start the tree. Every other product appears only if a product
            // one level up has a code that prefixes its tree code.
            foreach (var product in this.ProductsDictionary.Keys)
            {
                // Nivel = 1
                if (this.ProductsDictionary[product] == 1)
                    AddToTree(product, this.tvProducts.Nodes);
            }
        }

        /// <summary>
        /// Agregar un producto en el árbol.
        /// </summary>
        /// <param name="product"></param>
        /// <param name="treeNodeCollection"></param>
        private void AddToTree(Product product, TreeNodeCollection treeNodeCollection)
        {
            // Whitespace-only tree codes pass the load filter but are left out here, together with
            // any children.
            if (!string.IsNullOrEmpty(product.TreeCode.Trim()))
            {
                var productTreeNode = new ProductTreeNode(product);
                treeNodeCollection.Add(productTreeNode);

                var productChilds = GetChilds(product);
                if (productChilds != null && productChilds.Length > 0)
                {
                    foreach (var productChild in productChilds)
                    {
                        AddToTree(productChild, productTreeNode.Nodes);
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene los hijos de un determinado producto.
        /// </summary>
        /// <param name="product">PRODUCTO PADRE.</param>
        /// <returns></returns>
        private Product[] GetChilds(Product product)
        {
            var products = new List<Product>();
            
            // Scans every product for each parent, so building the tree takes time proportional to
            // the square of the product count.
            int level = this.ProductsDictionary[product];
            
            string productCode = product.GetCode();
            
            foreach (var value in this.ProductsDictionary.Keys)
            {
                int valueLevel = this.ProductsDictionary[value];
                if (level == valueLevel - 1)
                {
                    // A child's tree code must be at least as long as the parent's code from
                    // GetCode.
                    string valueCode = value.TreeCode.Substring(0, productCode.Length);
                    if (productCode == valueCode)
                        products.Add(value);
                }
            }

            return products.ToArray();
        }

        /// <summary>
        /// Cargar el contenido del combo a partir de la lista de productos
        /// </summary>
        /// <remarks>
        /// Cargar el desplegable de productos.
        /// </remarks>
        private void FillProductsCombo()
        {
            var clonedList = new List<Product>(this.ProductList);
            clonedList.Sort(CompareProductDescriptions);
            this.productBindingSource.DataSource = clonedList;
        }

        #endregion

        #region EVENTS

        private void frmProducts_Load(object sender, EventArgs e)
        {
            try
            {
                // Filling and preselecting set controls in code. With the flag off, the selection
                // handlers ignore the events this raises. It is restored in finally so a failure
                // doesn't leave the form ignoring the user.
                launchSelectionEvents = false;
                try
                {
                    FillProductsTree();
                    FillProductsCombo();

                    // A code given to the constructor wins. Otherwise the node the tree already
                    // has selected, if any, is used.
                    if (productToSelect.HasValue)
                        SelectProduct(productToSelect.Value);
                    else
                        SelectFirstProduct();
                }
                finally
                {
                    launchSelectionEvents = true;
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: frmProducts_Load - " + ex.Message);
            }
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.launchSelectionEvents)
                {
                    // Cleared while this handler changes the other controls, so their events
                    // return at once instead of re-entering. The finally block restores it even
                    // when the selection throws.
                    launchSelectionEvents = false;
                    try
                    {
                        var strCode = this.txtCode.Text;
                        // Only a full five-character entry is looked up, matching the {0:00000}
                        // display. Example: typing 42 does nothing, while 00042 selects code 42.
                        // Non-numeric text throws, and the error is only logged.
                        if (!string.IsNullOrEmpty(strCode) && strCode.Length == 5)
                        {
                            int code = Convert.ToInt32(strCode, CultureInfo.CurrentCulture);
                            SelectProduct(code);
                        }
                    }
                    finally
                    {
                        launchSelectionEvents = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: txtCode_TextChanged - " + ex.Message);
            }
        }

        private void productBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.launchSelectionEvents)
                {
                    launchSelectionEvents = false;
                    try
                    {
                        var product = this.productBindingSource.Current as Product;
                        if (product != null)
                        {
                            SelectProduct(product);
                        }
                    }
                    finally
                    {
                        launchSelectionEvents = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: productBindingSource_CurrentChanged - " + ex.Message);
            }
        }

        private void tvProducts_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (this.launchSelectionEvents)
                {
                    launchSelectionEvents = false;
                    try
                    {
                        var node = e.Node as ProductTreeNode;
                        if (node != null)
                        {
                            SelectProduct(node.Product);
                        }
                    }
                    finally
                    {
                        launchSelectionEvents = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: tvProducts_AfterSelect - " + ex.Message);
            }
        }

        private void butSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes with OK only when a product is selected; otherwise the button does
                // nothing.
                if (this.SelectedProduct != null)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: butSelect_Click - " + ex.Message);
            }
        }

        private void butExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: butExit_Click - " + ex.Message);
            }
        }

        #endregion

        #endregion

        #region PUBLIC MEMBERS

        public Product SelectedProduct
        {
            get
            {
                // The tree's selection takes precedence. The combo's current item is used only
                // when no product node is selected.
                if (this.tvProducts.SelectedNode != null)
                {
                    var node = this.tvProducts.SelectedNode as ProductTreeNode;
                    if (node != null)
                    {
                        return node.Product;
                    }
                }

                return this.productBindingSource.Current as Product;
            }
        }

        #endregion
    }
}

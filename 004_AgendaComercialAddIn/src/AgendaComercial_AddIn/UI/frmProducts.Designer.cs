namespace AgendaComercial_AddIn.UI
{
    partial class frmProducts
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tvProducts = new System.Windows.Forms.TreeView();
            this.cbDescription = new System.Windows.Forms.ComboBox();
            this.productBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lbCode = new System.Windows.Forms.Label();
            this.lbDescription = new System.Windows.Forms.Label();
            this.butExit = new System.Windows.Forms.Button();
            this.butSelect = new System.Windows.Forms.Button();
            this.txtCode = new System.Windows.Forms.MaskedTextBox();
            this.gbSearchFields = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).BeginInit();
            this.gbSearchFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvProducts
            // 
            this.tvProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tvProducts.HideSelection = false;
            this.tvProducts.Location = new System.Drawing.Point(12, 88);
            this.tvProducts.Name = "tvProducts";
            this.tvProducts.Size = new System.Drawing.Size(466, 345);
            this.tvProducts.TabIndex = 2;
            this.tvProducts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvProducts_AfterSelect);
            // 
            // cbDescription
            // 
            this.cbDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbDescription.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbDescription.DataSource = this.productBindingSource;
            this.cbDescription.DisplayMember = "Description";
            this.cbDescription.FormattingEnabled = true;
            this.cbDescription.Location = new System.Drawing.Point(110, 39);
            this.cbDescription.Name = "cbDescription";
            this.cbDescription.Size = new System.Drawing.Size(352, 21);
            this.cbDescription.TabIndex = 1;
            this.cbDescription.ValueMember = "Code";
            // 
            // productBindingSource
            // 
            this.productBindingSource.DataSource = typeof(Entities.Product);
            this.productBindingSource.CurrentChanged += new System.EventHandler(this.productBindingSource_CurrentChanged);
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.Location = new System.Drawing.Point(6, 17);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(57, 13);
            this.lbCode.TabIndex = 3;
            this.lbCode.Text = "Producto";
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new System.Drawing.Point(107, 17);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(73, 13);
            this.lbDescription.TabIndex = 3;
            this.lbDescription.Text = "Descripción";
            // 
            // butExit
            // 
            this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butExit.Location = new System.Drawing.Point(393, 439);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(87, 23);
            this.butExit.TabIndex = 4;
            this.butExit.Text = "Salir";
            this.butExit.UseVisualStyleBackColor = true;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butSelect
            // 
            this.butSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butSelect.Location = new System.Drawing.Point(300, 439);
            this.butSelect.Name = "butSelect";
            this.butSelect.Size = new System.Drawing.Size(87, 23);
            this.butSelect.TabIndex = 3;
            this.butSelect.Text = "Seleccionar";
            this.butSelect.UseVisualStyleBackColor = true;
            this.butSelect.Click += new System.EventHandler(this.butSelect_Click);
            // 
            // txtCode
            // 
            this.txtCode.HidePromptOnLeave = true;
            this.txtCode.Location = new System.Drawing.Point(9, 39);
            this.txtCode.Mask = "00000";
            this.txtCode.Name = "txtCode";
            this.txtCode.PromptChar = ' ';
            this.txtCode.Size = new System.Drawing.Size(95, 21);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // gbSearchFields
            // 
            this.gbSearchFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSearchFields.Controls.Add(this.lbCode);
            this.gbSearchFields.Controls.Add(this.txtCode);
            this.gbSearchFields.Controls.Add(this.lbDescription);
            this.gbSearchFields.Controls.Add(this.cbDescription);
            this.gbSearchFields.Location = new System.Drawing.Point(12, 12);
            this.gbSearchFields.Name = "gbSearchFields";
            this.gbSearchFields.Size = new System.Drawing.Size(468, 70);
            this.gbSearchFields.TabIndex = 5;
            this.gbSearchFields.TabStop = false;
            this.gbSearchFields.Text = "Criterios de Búsqueda";
            // 
            // frmProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(492, 474);
            this.Controls.Add(this.gbSearchFields);
            this.Controls.Add(this.tvProducts);
            this.Controls.Add(this.butSelect);
            this.Controls.Add(this.butExit);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "frmProducts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Búsqueda de Productos";
            this.Load += new System.EventHandler(this.frmProducts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).EndInit();
            this.gbSearchFields.ResumeLayout(false);
            this.gbSearchFields.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView tvProducts;
        private System.Windows.Forms.ComboBox cbDescription;
        private System.Windows.Forms.Label lbCode;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.Button butExit;
        private System.Windows.Forms.Button butSelect;
        private System.Windows.Forms.MaskedTextBox txtCode;
        private System.Windows.Forms.BindingSource productBindingSource;
        private System.Windows.Forms.GroupBox gbSearchFields;
    }
}

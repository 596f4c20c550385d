namespace AgendaComercial_AddIn.UI
{
    partial class frmSearch
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvAppointmentsAllOffice = new System.Windows.Forms.DataGridView();
            this.dgvAppointmentsAllOfficeImportance = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvAppointmentsAllOfficeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsAllOfficeTargetUserCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsAllOfficeClientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsAllOfficeObjective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsAllOfficeAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsAllOfficeProduct1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsAllOfficeGlobalResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsAllOfficeAproximation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsAllOfficeCategoriesToDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsAllOfficeTargetOfficeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.extendedAppointmentAllOffice = new System.Windows.Forms.BindingSource(this.components);
            this.butPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsAllOffice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extendedAppointmentAllOffice)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvAppointmentsAllOffice
            // 
            this.dgvAppointmentsAllOffice.AllowUserToAddRows = false;
            this.dgvAppointmentsAllOffice.AllowUserToDeleteRows = false;
            this.dgvAppointmentsAllOffice.AllowUserToResizeRows = false;
            this.dgvAppointmentsAllOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAppointmentsAllOffice.AutoGenerateColumns = false;
            this.dgvAppointmentsAllOffice.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvAppointmentsAllOffice.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = System.Drawing.Color.CornflowerBlue;
            columnHeadersStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            columnHeadersStyle.ForeColor = System.Drawing.Color.White;
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsAllOffice.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvAppointmentsAllOffice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAppointmentsAllOffice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvAppointmentsAllOfficeImportance,
            this.dgvAppointmentsAllOfficeStart,
            this.dgvAppointmentsAllOfficeTargetUserCode,
            this.dgvAppointmentsAllOfficeClientName,
            this.dgvAppointmentsAllOfficeObjective,
            this.dgvAppointmentsAllOfficeAction,
            this.dgvAppointmentsAllOfficeProduct1,
            this.Description,
            this.dgvAppointmentsAllOfficeGlobalResult,
            this.dgvAppointmentsAllOfficeAproximation,
            this.dgvAppointmentsAllOfficeCategoriesToDisplay,
            this.dgvAppointmentsAllOfficeTargetOfficeCode});
            this.dgvAppointmentsAllOffice.DataSource = this.extendedAppointmentAllOffice;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsAllOffice.DefaultCellStyle = defaultCellStyle;
            this.dgvAppointmentsAllOffice.EnableHeadersVisualStyles = false;
            this.dgvAppointmentsAllOffice.Location = new System.Drawing.Point(0, 0);
            this.dgvAppointmentsAllOffice.MultiSelect = false;
            this.dgvAppointmentsAllOffice.Name = "dgvAppointmentsAllOffice";
            this.dgvAppointmentsAllOffice.ReadOnly = true;
            this.dgvAppointmentsAllOffice.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersStyle.Font = new System.Drawing.Font("Verdana", 8.25F);
            rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsAllOffice.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgvAppointmentsAllOffice.RowHeadersVisible = false;
            this.dgvAppointmentsAllOffice.RowTemplate.Height = 20;
            this.dgvAppointmentsAllOffice.RowTemplate.ReadOnly = true;
            this.dgvAppointmentsAllOffice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAppointmentsAllOffice.ShowCellErrors = false;
            this.dgvAppointmentsAllOffice.ShowEditingIcon = false;
            this.dgvAppointmentsAllOffice.ShowRowErrors = false;
            this.dgvAppointmentsAllOffice.Size = new System.Drawing.Size(1017, 658);
            this.dgvAppointmentsAllOffice.TabIndex = 3;
            this.dgvAppointmentsAllOffice.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAppointmentsAllOffice_CellDoubleClick);
            this.dgvAppointmentsAllOffice.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAppointmentsAllOffice_ColumnHeaderMouseClick);
            this.dgvAppointmentsAllOffice.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAppointmentsAllOffice_CellFormatting);
            // 
            // dgvAppointmentsAllOfficeImportance
            // 
            this.dgvAppointmentsAllOfficeImportance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsAllOfficeImportance.DataPropertyName = "Importance";
            this.dgvAppointmentsAllOfficeImportance.HeaderText = "!";
            this.dgvAppointmentsAllOfficeImportance.Name = "dgvAppointmentsAllOfficeImportance";
            this.dgvAppointmentsAllOfficeImportance.ReadOnly = true;
            this.dgvAppointmentsAllOfficeImportance.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsAllOfficeImportance.Width = 16;
            // 
            // dgvAppointmentsAllOfficeStart
            // 
            this.dgvAppointmentsAllOfficeStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvAppointmentsAllOfficeStart.DataPropertyName = "Start";
            this.dgvAppointmentsAllOfficeStart.HeaderText = "Fecha";
            this.dgvAppointmentsAllOfficeStart.MinimumWidth = 100;
            this.dgvAppointmentsAllOfficeStart.Name = "dgvAppointmentsAllOfficeStart";
            this.dgvAppointmentsAllOfficeStart.ReadOnly = true;
            // 
            // dgvAppointmentsAllOfficeTargetUserCode
            // 
            this.dgvAppointmentsAllOfficeTargetUserCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvAppointmentsAllOfficeTargetUserCode.DataPropertyName = "TargetUserCode";
            this.dgvAppointmentsAllOfficeTargetUserCode.HeaderText = "Empleado";
            this.dgvAppointmentsAllOfficeTargetUserCode.MinimumWidth = 80;
            this.dgvAppointmentsAllOfficeTargetUserCode.Name = "dgvAppointmentsAllOfficeTargetUserCode";
            this.dgvAppointmentsAllOfficeTargetUserCode.ReadOnly = true;
            this.dgvAppointmentsAllOfficeTargetUserCode.Width = 86;
            // 
            // dgvAppointmentsAllOfficeClientName
            // 
            this.dgvAppointmentsAllOfficeClientName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvAppointmentsAllOfficeClientName.DataPropertyName = "ClientName";
            this.dgvAppointmentsAllOfficeClientName.HeaderText = "Cliente";
            this.dgvAppointmentsAllOfficeClientName.MinimumWidth = 120;
            this.dgvAppointmentsAllOfficeClientName.Name = "dgvAppointmentsAllOfficeClientName";
            this.dgvAppointmentsAllOfficeClientName.ReadOnly = true;
            this.dgvAppointmentsAllOfficeClientName.Width = 120;
            // 
            // dgvAppointmentsAllOfficeObjective
            // 
            this.dgvAppointmentsAllOfficeObjective.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvAppointmentsAllOfficeObjective.DataPropertyName = "Objective";
            this.dgvAppointmentsAllOfficeObjective.HeaderText = "Motivo";
            this.dgvAppointmentsAllOfficeObjective.MinimumWidth = 75;
            this.dgvAppointmentsAllOfficeObjective.Name = "dgvAppointmentsAllOfficeObjective";
            this.dgvAppointmentsAllOfficeObjective.ReadOnly = true;
            this.dgvAppointmentsAllOfficeObjective.Width = 75;
            // 
            // dgvAppointmentsAllOfficeAction
            // 
            this.dgvAppointmentsAllOfficeAction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvAppointmentsAllOfficeAction.DataPropertyName = "Action";
            this.dgvAppointmentsAllOfficeAction.HeaderText = "Acción";
            this.dgvAppointmentsAllOfficeAction.MinimumWidth = 100;
            this.dgvAppointmentsAllOfficeAction.Name = "dgvAppointmentsAllOfficeAction";
            this.dgvAppointmentsAllOfficeAction.ReadOnly = true;
            // 
            // dgvAppointmentsAllOfficeProduct1
            // 
            this.dgvAppointmentsAllOfficeProduct1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvAppointmentsAllOfficeProduct1.DataPropertyName = "Product1";
            this.dgvAppointmentsAllOfficeProduct1.HeaderText = "Producto";
            this.dgvAppointmentsAllOfficeProduct1.MinimumWidth = 75;
            this.dgvAppointmentsAllOfficeProduct1.Name = "dgvAppointmentsAllOfficeProduct1";
            this.dgvAppointmentsAllOfficeProduct1.ReadOnly = true;
            this.dgvAppointmentsAllOfficeProduct1.Width = 80;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Descripción";
            this.Description.MinimumWidth = 75;
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // dgvAppointmentsAllOfficeGlobalResult
            // 
            this.dgvAppointmentsAllOfficeGlobalResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvAppointmentsAllOfficeGlobalResult.DataPropertyName = "GlobalResult";
            this.dgvAppointmentsAllOfficeGlobalResult.HeaderText = "Resultado";
            this.dgvAppointmentsAllOfficeGlobalResult.MinimumWidth = 100;
            this.dgvAppointmentsAllOfficeGlobalResult.Name = "dgvAppointmentsAllOfficeGlobalResult";
            this.dgvAppointmentsAllOfficeGlobalResult.ReadOnly = true;
            // 
            // dgvAppointmentsAllOfficeAproximation
            // 
            this.dgvAppointmentsAllOfficeAproximation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvAppointmentsAllOfficeAproximation.DataPropertyName = "Aproximation";
            this.dgvAppointmentsAllOfficeAproximation.HeaderText = "Aproximación";
            this.dgvAppointmentsAllOfficeAproximation.MinimumWidth = 120;
            this.dgvAppointmentsAllOfficeAproximation.Name = "dgvAppointmentsAllOfficeAproximation";
            this.dgvAppointmentsAllOfficeAproximation.ReadOnly = true;
            this.dgvAppointmentsAllOfficeAproximation.Width = 120;
            // 
            // dgvAppointmentsAllOfficeCategoriesToDisplay
            // 
            this.dgvAppointmentsAllOfficeCategoriesToDisplay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvAppointmentsAllOfficeCategoriesToDisplay.DataPropertyName = "CategoriesToDisplay";
            this.dgvAppointmentsAllOfficeCategoriesToDisplay.HeaderText = "Categoría";
            this.dgvAppointmentsAllOfficeCategoriesToDisplay.MinimumWidth = 150;
            this.dgvAppointmentsAllOfficeCategoriesToDisplay.Name = "dgvAppointmentsAllOfficeCategoriesToDisplay";
            this.dgvAppointmentsAllOfficeCategoriesToDisplay.ReadOnly = true;
            this.dgvAppointmentsAllOfficeCategoriesToDisplay.Width = 150;
            // 
            // dgvAppointmentsAllOfficeTargetOfficeCode
            // 
            this.dgvAppointmentsAllOfficeTargetOfficeCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsAllOfficeTargetOfficeCode.DataPropertyName = "TargetOfficeCode";
            this.dgvAppointmentsAllOfficeTargetOfficeCode.HeaderText = "Oficina";
            this.dgvAppointmentsAllOfficeTargetOfficeCode.MinimumWidth = 60;
            this.dgvAppointmentsAllOfficeTargetOfficeCode.Name = "dgvAppointmentsAllOfficeTargetOfficeCode";
            this.dgvAppointmentsAllOfficeTargetOfficeCode.ReadOnly = true;
            this.dgvAppointmentsAllOfficeTargetOfficeCode.Width = 60;
            // 
            // extendedAppointmentAllOffice
            // 
            this.extendedAppointmentAllOffice.DataSource = typeof(AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment);
            // 
            // butPrint
            // 
            this.butPrint.Location = new System.Drawing.Point(929, 671);
            this.butPrint.Name = "butPrint";
            this.butPrint.Size = new System.Drawing.Size(75, 23);
            this.butPrint.TabIndex = 4;
            this.butPrint.Text = "Imprimir";
            this.butPrint.UseVisualStyleBackColor = true;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // frmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1016, 706);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.dgvAppointmentsAllOffice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1022, 730);
            this.Name = "frmSearch";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Búsqueda Citas";
            this.Deactivate += new System.EventHandler(this.frmSearch_Deactivate);
            this.Load += new System.EventHandler(this.frmSearch_Load);
            this.Activated += new System.EventHandler(this.frmSearch_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsAllOffice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extendedAppointmentAllOffice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvAppointmentsAllOffice;
        private System.Windows.Forms.BindingSource extendedAppointmentAllOffice;
        private System.Windows.Forms.DataGridViewImageColumn dgvAppointmentsAllOfficeImportance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsAllOfficeStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsAllOfficeTargetUserCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsAllOfficeClientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsAllOfficeObjective;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsAllOfficeAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsAllOfficeProduct1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsAllOfficeGlobalResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsAllOfficeAproximation;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsAllOfficeCategoriesToDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsAllOfficeTargetOfficeCode;
        private System.Windows.Forms.Button butPrint;
    }
}

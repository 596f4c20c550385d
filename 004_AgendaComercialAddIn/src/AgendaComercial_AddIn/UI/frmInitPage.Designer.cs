namespace AgendaComercial_AddIn.UI
{
    partial class frmInitPage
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbAppointmentsOutDated = new System.Windows.Forms.GroupBox();
            this.lkManageAppointmentsOutDated = new System.Windows.Forms.LinkLabel();
            this.dgvAppointmentsOutDated = new System.Windows.Forms.DataGridView();
            this.dgvAppointmentsOutDatedImportance = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvAppointmentsOutDatedStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedObjective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedAproximation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appointmentsOutDated = new System.Windows.Forms.BindingSource(this.components);
            this.dupleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gbAppointmentsToAssignEmployee = new System.Windows.Forms.GroupBox();
            this.lkManageAppointmentsToAssignEmployee = new System.Windows.Forms.LinkLabel();
            this.dgvAppointmentsToAssignEmployee = new System.Windows.Forms.DataGridView();
            this.dgvAppointmentsToAssignEmployeeImportance = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvAppointmentsToAssignEmployeeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignEmployeeSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignEmployeeObjective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignEmployeeProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignEmployeeAproximation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appointmentsToAssignEmployee = new System.Windows.Forms.BindingSource(this.components);
            this.gbAppointmentsToAssignHour = new System.Windows.Forms.GroupBox();
            this.lkManageAppointmentsToAssignHour = new System.Windows.Forms.LinkLabel();
            this.dgvAppointmentsToAssignHour = new System.Windows.Forms.DataGridView();
            this.dgvAppointmentsToAssignHourImportance = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvAppointmentsToAssignHourStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourObjective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourAproximation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appointmentsToAssignHour = new System.Windows.Forms.BindingSource(this.components);
            this.lbOffice = new System.Windows.Forms.Label();
            this.lbEmployee = new System.Windows.Forms.Label();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpMyAppointmentsTasks = new System.Windows.Forms.TabPage();
            this.tpOfficeAppointmentsTasks = new System.Windows.Forms.TabPage();
            this.gbAppointmentsOutDatedOffice = new System.Windows.Forms.GroupBox();
            this.dgvAppointmentsOutDatedOffice = new System.Windows.Forms.DataGridView();
            this.dgvAppointmentsOutDatedOfficeImportance = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvAppointmentsOutDatedOfficeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedOfficeTargetEmployeeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedOfficeSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedOfficeObjective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedOfficeProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedOfficeAproximation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appointmentsOutDatedOffice = new System.Windows.Forms.BindingSource(this.components);
            this.gbAppointmentsToAssignHourOffice = new System.Windows.Forms.GroupBox();
            this.dgvAppointmentsToAssignHourOffice = new System.Windows.Forms.DataGridView();
            this.dgvAppointmentsToAssignHourOfficeImportance = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvAppointmentsToAssignHourOfficeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourOfficeTargetEmployeeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourOfficeSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourOfficeObjective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourOfficeProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourOfficeAproximation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appointmentsToAssignHourOffice = new System.Windows.Forms.BindingSource(this.components);
            this.tpEmployeeAppointmentsTasks = new System.Windows.Forms.TabPage();
            this.gbAppointmentsOutDatedEmployee = new System.Windows.Forms.GroupBox();
            this.lkManageAppointmentsOutDatedEmployee = new System.Windows.Forms.LinkLabel();
            this.dgvAppointmentsOutDatedEmployee = new System.Windows.Forms.DataGridView();
            this.dgvAppointmentsOutDatedEmployeeImportance = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvAppointmentsOutDatedEmployeeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedEmployeeSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedEmployeeObjective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedEmployeeProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsOutDatedEmployeeAproximation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appointmentsOutDatedEmployee = new System.Windows.Forms.BindingSource(this.components);
            this.gbAppointmentsToAssignHourEmployee = new System.Windows.Forms.GroupBox();
            this.lkManageAppointmentsToAssignHourEmployee = new System.Windows.Forms.LinkLabel();
            this.dgvAppointmentsToAssignHourEmployee = new System.Windows.Forms.DataGridView();
            this.dgvAppointmentsToAssignHourEmployeeImportance = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvAppointmentsToAssignHourEmployeeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourEmployeeSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourEmployeeObjective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourEmployeeProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAppointmentsToAssignHourEmployeeAproximation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appointmentsToAssignHourEmployee = new System.Windows.Forms.BindingSource(this.components);
            this.cbEmployees = new System.Windows.Forms.ComboBox();
            this.employeeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.gbAppointmentsOutDated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsOutDated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsOutDated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dupleBindingSource)).BeginInit();
            this.gbAppointmentsToAssignEmployee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsToAssignEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsToAssignEmployee)).BeginInit();
            this.gbAppointmentsToAssignHour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsToAssignHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsToAssignHour)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpMyAppointmentsTasks.SuspendLayout();
            this.tpOfficeAppointmentsTasks.SuspendLayout();
            this.gbAppointmentsOutDatedOffice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsOutDatedOffice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsOutDatedOffice)).BeginInit();
            this.gbAppointmentsToAssignHourOffice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsToAssignHourOffice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsToAssignHourOffice)).BeginInit();
            this.tpEmployeeAppointmentsTasks.SuspendLayout();
            this.gbAppointmentsOutDatedEmployee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsOutDatedEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsOutDatedEmployee)).BeginInit();
            this.gbAppointmentsToAssignHourEmployee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsToAssignHourEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsToAssignHourEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gbAppointmentsOutDated
            // 
            this.gbAppointmentsOutDated.Controls.Add(this.lkManageAppointmentsOutDated);
            this.gbAppointmentsOutDated.Controls.Add(this.dgvAppointmentsOutDated);
            this.gbAppointmentsOutDated.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAppointmentsOutDated.Location = new System.Drawing.Point(7, 6);
            this.gbAppointmentsOutDated.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsOutDated.Name = "gbAppointmentsOutDated";
            this.gbAppointmentsOutDated.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsOutDated.Size = new System.Drawing.Size(618, 202);
            this.gbAppointmentsOutDated.TabIndex = 1;
            this.gbAppointmentsOutDated.TabStop = false;
            this.gbAppointmentsOutDated.Text = "Citas Comerciales Atrasadas";
            // 
            // lkManageAppointmentsOutDated
            // 
            this.lkManageAppointmentsOutDated.AutoSize = true;
            this.lkManageAppointmentsOutDated.Location = new System.Drawing.Point(541, 19);
            this.lkManageAppointmentsOutDated.Name = "lkManageAppointmentsOutDated";
            this.lkManageAppointmentsOutDated.Size = new System.Drawing.Size(70, 16);
            this.lkManageAppointmentsOutDated.TabIndex = 3;
            this.lkManageAppointmentsOutDated.TabStop = true;
            this.lkManageAppointmentsOutDated.Text = "Gestionar";
            this.lkManageAppointmentsOutDated.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkManageAppointmentsOutDated_LinkClicked);
            // 
            // dgvAppointmentsOutDated
            // 
            this.dgvAppointmentsOutDated.AllowUserToAddRows = false;
            this.dgvAppointmentsOutDated.AllowUserToDeleteRows = false;
            this.dgvAppointmentsOutDated.AllowUserToResizeColumns = false;
            this.dgvAppointmentsOutDated.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvAppointmentsOutDated.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAppointmentsOutDated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAppointmentsOutDated.AutoGenerateColumns = false;
            this.dgvAppointmentsOutDated.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAppointmentsOutDated.BackgroundColor = System.Drawing.Color.White;
            this.dgvAppointmentsOutDated.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAppointmentsOutDated.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsOutDated.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAppointmentsOutDated.ColumnHeadersHeight = 17;
            this.dgvAppointmentsOutDated.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAppointmentsOutDated.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvAppointmentsOutDatedImportance,
            this.dgvAppointmentsOutDatedStart,
            this.dgvAppointmentsOutDatedSubject,
            this.dgvAppointmentsOutDatedObjective,
            this.dgvAppointmentsOutDatedProduct,
            this.dgvAppointmentsOutDatedAproximation});
            this.dgvAppointmentsOutDated.DataSource = this.appointmentsOutDated;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsOutDated.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAppointmentsOutDated.EnableHeadersVisualStyles = false;
            this.dgvAppointmentsOutDated.GridColor = System.Drawing.Color.PaleTurquoise;
            this.dgvAppointmentsOutDated.Location = new System.Drawing.Point(7, 42);
            this.dgvAppointmentsOutDated.MultiSelect = false;
            this.dgvAppointmentsOutDated.Name = "dgvAppointmentsOutDated";
            this.dgvAppointmentsOutDated.ReadOnly = true;
            this.dgvAppointmentsOutDated.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsOutDated.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAppointmentsOutDated.RowHeadersVisible = false;
            this.dgvAppointmentsOutDated.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAppointmentsOutDated.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvAppointmentsOutDated.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAppointmentsOutDated.Size = new System.Drawing.Size(604, 142);
            this.dgvAppointmentsOutDated.TabIndex = 2;
            this.dgvAppointmentsOutDated.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAppointments_ColumnHeaderMouseClick);
            this.dgvAppointmentsOutDated.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAppointmentsOutDated_CellFormatting);
            // 
            // dgvAppointmentsOutDatedImportance
            // 
            this.dgvAppointmentsOutDatedImportance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedImportance.DataPropertyName = "Importance";
            this.dgvAppointmentsOutDatedImportance.HeaderText = "!";
            this.dgvAppointmentsOutDatedImportance.Name = "dgvAppointmentsOutDatedImportance";
            this.dgvAppointmentsOutDatedImportance.ReadOnly = true;
            this.dgvAppointmentsOutDatedImportance.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsOutDatedImportance.Width = 16;
            // 
            // dgvAppointmentsOutDatedStart
            // 
            this.dgvAppointmentsOutDatedStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedStart.DataPropertyName = "Start";
            dataGridViewCellStyle6.Format = "dd/MM/yyyy";
            dataGridViewCellStyle6.NullValue = null;
            this.dgvAppointmentsOutDatedStart.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvAppointmentsOutDatedStart.HeaderText = "Fecha";
            this.dgvAppointmentsOutDatedStart.Name = "dgvAppointmentsOutDatedStart";
            this.dgvAppointmentsOutDatedStart.ReadOnly = true;
            this.dgvAppointmentsOutDatedStart.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsOutDatedStart.Width = 90;
            // 
            // dgvAppointmentsOutDatedSubject
            // 
            this.dgvAppointmentsOutDatedSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedSubject.DataPropertyName = "Subject";
            this.dgvAppointmentsOutDatedSubject.FillWeight = 139.2857F;
            this.dgvAppointmentsOutDatedSubject.HeaderText = "Asunto";
            this.dgvAppointmentsOutDatedSubject.Name = "dgvAppointmentsOutDatedSubject";
            this.dgvAppointmentsOutDatedSubject.ReadOnly = true;
            this.dgvAppointmentsOutDatedSubject.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsOutDatedSubject.Width = 160;
            // 
            // dgvAppointmentsOutDatedObjective
            // 
            this.dgvAppointmentsOutDatedObjective.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedObjective.DataPropertyName = "Objective";
            this.dgvAppointmentsOutDatedObjective.HeaderText = "Motivo";
            this.dgvAppointmentsOutDatedObjective.Name = "dgvAppointmentsOutDatedObjective";
            this.dgvAppointmentsOutDatedObjective.ReadOnly = true;
            this.dgvAppointmentsOutDatedObjective.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsOutDatedObjective.Width = 120;
            // 
            // dgvAppointmentsOutDatedProduct
            // 
            this.dgvAppointmentsOutDatedProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedProduct.DataPropertyName = "Product1";
            this.dgvAppointmentsOutDatedProduct.HeaderText = "Producto";
            this.dgvAppointmentsOutDatedProduct.MinimumWidth = 75;
            this.dgvAppointmentsOutDatedProduct.Name = "dgvAppointmentsOutDatedProduct";
            this.dgvAppointmentsOutDatedProduct.ReadOnly = true;
            this.dgvAppointmentsOutDatedProduct.Width = 80;
            // 
            // dgvAppointmentsOutDatedAproximation
            // 
            this.dgvAppointmentsOutDatedAproximation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedAproximation.DataPropertyName = "Aproximation";
            this.dgvAppointmentsOutDatedAproximation.HeaderText = "Aproximación";
            this.dgvAppointmentsOutDatedAproximation.Name = "dgvAppointmentsOutDatedAproximation";
            this.dgvAppointmentsOutDatedAproximation.ReadOnly = true;
            this.dgvAppointmentsOutDatedAproximation.Width = 120;
            // 
            // appointmentsOutDated
            // 
            this.appointmentsOutDated.AllowNew = false;
            this.appointmentsOutDated.DataSource = typeof(AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment);
            // 
            // dupleBindingSource
            // 
            this.dupleBindingSource.DataSource = typeof(Entities.Duple);
            // 
            // gbAppointmentsToAssignEmployee
            // 
            this.gbAppointmentsToAssignEmployee.Controls.Add(this.lkManageAppointmentsToAssignEmployee);
            this.gbAppointmentsToAssignEmployee.Controls.Add(this.dgvAppointmentsToAssignEmployee);
            this.gbAppointmentsToAssignEmployee.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAppointmentsToAssignEmployee.Location = new System.Drawing.Point(23, 514);
            this.gbAppointmentsToAssignEmployee.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsToAssignEmployee.Name = "gbAppointmentsToAssignEmployee";
            this.gbAppointmentsToAssignEmployee.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsToAssignEmployee.Size = new System.Drawing.Size(618, 210);
            this.gbAppointmentsToAssignEmployee.TabIndex = 1;
            this.gbAppointmentsToAssignEmployee.TabStop = false;
            this.gbAppointmentsToAssignEmployee.Text = "Citas Comerciales sin Asignar";
            // 
            // lkManageAppointmentsToAssignEmployee
            // 
            this.lkManageAppointmentsToAssignEmployee.AutoSize = true;
            this.lkManageAppointmentsToAssignEmployee.Location = new System.Drawing.Point(541, 19);
            this.lkManageAppointmentsToAssignEmployee.Name = "lkManageAppointmentsToAssignEmployee";
            this.lkManageAppointmentsToAssignEmployee.Size = new System.Drawing.Size(70, 16);
            this.lkManageAppointmentsToAssignEmployee.TabIndex = 3;
            this.lkManageAppointmentsToAssignEmployee.TabStop = true;
            this.lkManageAppointmentsToAssignEmployee.Text = "Gestionar";
            this.lkManageAppointmentsToAssignEmployee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkManageAppointmentsToAssignEmployee_LinkClicked);
            // 
            // dgvAppointmentsToAssignEmployee
            // 
            this.dgvAppointmentsToAssignEmployee.AllowUserToAddRows = false;
            this.dgvAppointmentsToAssignEmployee.AllowUserToDeleteRows = false;
            this.dgvAppointmentsToAssignEmployee.AllowUserToResizeColumns = false;
            this.dgvAppointmentsToAssignEmployee.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvAppointmentsToAssignEmployee.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvAppointmentsToAssignEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAppointmentsToAssignEmployee.AutoGenerateColumns = false;
            this.dgvAppointmentsToAssignEmployee.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAppointmentsToAssignEmployee.BackgroundColor = System.Drawing.Color.White;
            this.dgvAppointmentsToAssignEmployee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAppointmentsToAssignEmployee.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsToAssignEmployee.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvAppointmentsToAssignEmployee.ColumnHeadersHeight = 17;
            this.dgvAppointmentsToAssignEmployee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAppointmentsToAssignEmployee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvAppointmentsToAssignEmployeeImportance,
            this.dgvAppointmentsToAssignEmployeeStart,
            this.dgvAppointmentsToAssignEmployeeSubject,
            this.dgvAppointmentsToAssignEmployeeObjective,
            this.dgvAppointmentsToAssignEmployeeProduct,
            this.dgvAppointmentsToAssignEmployeeAproximation});
            this.dgvAppointmentsToAssignEmployee.DataSource = this.appointmentsToAssignEmployee;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsToAssignEmployee.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvAppointmentsToAssignEmployee.EnableHeadersVisualStyles = false;
            this.dgvAppointmentsToAssignEmployee.GridColor = System.Drawing.Color.PaleTurquoise;
            this.dgvAppointmentsToAssignEmployee.Location = new System.Drawing.Point(7, 42);
            this.dgvAppointmentsToAssignEmployee.MultiSelect = false;
            this.dgvAppointmentsToAssignEmployee.Name = "dgvAppointmentsToAssignEmployee";
            this.dgvAppointmentsToAssignEmployee.ReadOnly = true;
            this.dgvAppointmentsToAssignEmployee.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvAppointmentsToAssignEmployee.RowHeadersVisible = false;
            this.dgvAppointmentsToAssignEmployee.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAppointmentsToAssignEmployee.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvAppointmentsToAssignEmployee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAppointmentsToAssignEmployee.Size = new System.Drawing.Size(604, 162);
            this.dgvAppointmentsToAssignEmployee.TabIndex = 3;
            this.dgvAppointmentsToAssignEmployee.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAppointments_ColumnHeaderMouseClick);
            this.dgvAppointmentsToAssignEmployee.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAppointmentsToAssignEmployee_CellFormatting);
            // 
            // dgvAppointmentsToAssignEmployeeImportance
            // 
            this.dgvAppointmentsToAssignEmployeeImportance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignEmployeeImportance.DataPropertyName = "Importance";
            this.dgvAppointmentsToAssignEmployeeImportance.HeaderText = "!";
            this.dgvAppointmentsToAssignEmployeeImportance.Name = "dgvAppointmentsToAssignEmployeeImportance";
            this.dgvAppointmentsToAssignEmployeeImportance.ReadOnly = true;
            this.dgvAppointmentsToAssignEmployeeImportance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsToAssignEmployeeImportance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvAppointmentsToAssignEmployeeImportance.Width = 16;
            // 
            // dgvAppointmentsToAssignEmployeeStart
            // 
            this.dgvAppointmentsToAssignEmployeeStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignEmployeeStart.DataPropertyName = "Start";
            dataGridViewCellStyle11.Format = "dd/MM/yyyy";
            dataGridViewCellStyle11.NullValue = null;
            this.dgvAppointmentsToAssignEmployeeStart.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvAppointmentsToAssignEmployeeStart.HeaderText = "Fecha";
            this.dgvAppointmentsToAssignEmployeeStart.Name = "dgvAppointmentsToAssignEmployeeStart";
            this.dgvAppointmentsToAssignEmployeeStart.ReadOnly = true;
            this.dgvAppointmentsToAssignEmployeeStart.Width = 90;
            // 
            // dgvAppointmentsToAssignEmployeeSubject
            // 
            this.dgvAppointmentsToAssignEmployeeSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignEmployeeSubject.DataPropertyName = "Subject";
            this.dgvAppointmentsToAssignEmployeeSubject.HeaderText = "Asunto";
            this.dgvAppointmentsToAssignEmployeeSubject.Name = "dgvAppointmentsToAssignEmployeeSubject";
            this.dgvAppointmentsToAssignEmployeeSubject.ReadOnly = true;
            this.dgvAppointmentsToAssignEmployeeSubject.Width = 160;
            // 
            // dgvAppointmentsToAssignEmployeeObjective
            // 
            this.dgvAppointmentsToAssignEmployeeObjective.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignEmployeeObjective.DataPropertyName = "Objective";
            this.dgvAppointmentsToAssignEmployeeObjective.HeaderText = "Motivo";
            this.dgvAppointmentsToAssignEmployeeObjective.Name = "dgvAppointmentsToAssignEmployeeObjective";
            this.dgvAppointmentsToAssignEmployeeObjective.ReadOnly = true;
            this.dgvAppointmentsToAssignEmployeeObjective.Width = 120;
            // 
            // dgvAppointmentsToAssignEmployeeProduct
            // 
            this.dgvAppointmentsToAssignEmployeeProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignEmployeeProduct.DataPropertyName = "Product1";
            this.dgvAppointmentsToAssignEmployeeProduct.HeaderText = "Producto";
            this.dgvAppointmentsToAssignEmployeeProduct.MinimumWidth = 75;
            this.dgvAppointmentsToAssignEmployeeProduct.Name = "dgvAppointmentsToAssignEmployeeProduct";
            this.dgvAppointmentsToAssignEmployeeProduct.ReadOnly = true;
            this.dgvAppointmentsToAssignEmployeeProduct.Width = 80;
            // 
            // dgvAppointmentsToAssignEmployeeAproximation
            // 
            this.dgvAppointmentsToAssignEmployeeAproximation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignEmployeeAproximation.DataPropertyName = "Aproximation";
            this.dgvAppointmentsToAssignEmployeeAproximation.HeaderText = "Aproximación";
            this.dgvAppointmentsToAssignEmployeeAproximation.Name = "dgvAppointmentsToAssignEmployeeAproximation";
            this.dgvAppointmentsToAssignEmployeeAproximation.ReadOnly = true;
            this.dgvAppointmentsToAssignEmployeeAproximation.Width = 120;
            // 
            // appointmentsToAssignEmployee
            // 
            this.appointmentsToAssignEmployee.AllowNew = false;
            this.appointmentsToAssignEmployee.DataSource = typeof(AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment);
            // 
            // gbAppointmentsToAssignHour
            // 
            this.gbAppointmentsToAssignHour.Controls.Add(this.lkManageAppointmentsToAssignHour);
            this.gbAppointmentsToAssignHour.Controls.Add(this.dgvAppointmentsToAssignHour);
            this.gbAppointmentsToAssignHour.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAppointmentsToAssignHour.Location = new System.Drawing.Point(7, 214);
            this.gbAppointmentsToAssignHour.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsToAssignHour.Name = "gbAppointmentsToAssignHour";
            this.gbAppointmentsToAssignHour.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsToAssignHour.Size = new System.Drawing.Size(618, 200);
            this.gbAppointmentsToAssignHour.TabIndex = 1;
            this.gbAppointmentsToAssignHour.TabStop = false;
            this.gbAppointmentsToAssignHour.Text = "Citas Comerciales sin Hora";
            // 
            // lkManageAppointmentsToAssignHour
            // 
            this.lkManageAppointmentsToAssignHour.AutoSize = true;
            this.lkManageAppointmentsToAssignHour.Location = new System.Drawing.Point(541, 19);
            this.lkManageAppointmentsToAssignHour.Name = "lkManageAppointmentsToAssignHour";
            this.lkManageAppointmentsToAssignHour.Size = new System.Drawing.Size(70, 16);
            this.lkManageAppointmentsToAssignHour.TabIndex = 3;
            this.lkManageAppointmentsToAssignHour.TabStop = true;
            this.lkManageAppointmentsToAssignHour.Text = "Gestionar";
            this.lkManageAppointmentsToAssignHour.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkManageAppointmentsToAssignHour_LinkClicked);
            // 
            // dgvAppointmentsToAssignHour
            // 
            this.dgvAppointmentsToAssignHour.AllowUserToAddRows = false;
            this.dgvAppointmentsToAssignHour.AllowUserToDeleteRows = false;
            this.dgvAppointmentsToAssignHour.AllowUserToResizeColumns = false;
            this.dgvAppointmentsToAssignHour.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvAppointmentsToAssignHour.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvAppointmentsToAssignHour.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAppointmentsToAssignHour.AutoGenerateColumns = false;
            this.dgvAppointmentsToAssignHour.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAppointmentsToAssignHour.BackgroundColor = System.Drawing.Color.White;
            this.dgvAppointmentsToAssignHour.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAppointmentsToAssignHour.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsToAssignHour.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvAppointmentsToAssignHour.ColumnHeadersHeight = 17;
            this.dgvAppointmentsToAssignHour.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAppointmentsToAssignHour.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvAppointmentsToAssignHourImportance,
            this.dgvAppointmentsToAssignHourStart,
            this.dgvAppointmentsToAssignHourSubject,
            this.dgvAppointmentsToAssignHourObjective,
            this.dgvAppointmentsToAssignHourProduct,
            this.dgvAppointmentsToAssignHourAproximation});
            this.dgvAppointmentsToAssignHour.DataSource = this.appointmentsToAssignHour;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsToAssignHour.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvAppointmentsToAssignHour.EnableHeadersVisualStyles = false;
            this.dgvAppointmentsToAssignHour.GridColor = System.Drawing.Color.PaleTurquoise;
            this.dgvAppointmentsToAssignHour.Location = new System.Drawing.Point(7, 42);
            this.dgvAppointmentsToAssignHour.MultiSelect = false;
            this.dgvAppointmentsToAssignHour.Name = "dgvAppointmentsToAssignHour";
            this.dgvAppointmentsToAssignHour.ReadOnly = true;
            this.dgvAppointmentsToAssignHour.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvAppointmentsToAssignHour.RowHeadersVisible = false;
            this.dgvAppointmentsToAssignHour.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAppointmentsToAssignHour.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvAppointmentsToAssignHour.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAppointmentsToAssignHour.RowTemplate.Height = 20;
            this.dgvAppointmentsToAssignHour.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAppointmentsToAssignHour.Size = new System.Drawing.Size(604, 152);
            this.dgvAppointmentsToAssignHour.TabIndex = 2;
            this.dgvAppointmentsToAssignHour.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAppointments_ColumnHeaderMouseClick);
            this.dgvAppointmentsToAssignHour.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAppointmentsToAssignHour_CellFormatting);
            // 
            // dgvAppointmentsToAssignHourImportance
            // 
            this.dgvAppointmentsToAssignHourImportance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourImportance.DataPropertyName = "Importance";
            this.dgvAppointmentsToAssignHourImportance.FillWeight = 14.28571F;
            this.dgvAppointmentsToAssignHourImportance.HeaderText = "!";
            this.dgvAppointmentsToAssignHourImportance.Name = "dgvAppointmentsToAssignHourImportance";
            this.dgvAppointmentsToAssignHourImportance.ReadOnly = true;
            this.dgvAppointmentsToAssignHourImportance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsToAssignHourImportance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgvAppointmentsToAssignHourImportance.Width = 16;
            // 
            // dgvAppointmentsToAssignHourStart
            // 
            this.dgvAppointmentsToAssignHourStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourStart.DataPropertyName = "Start";
            dataGridViewCellStyle16.Format = "dd/MM/yyyy";
            dataGridViewCellStyle16.NullValue = null;
            this.dgvAppointmentsToAssignHourStart.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvAppointmentsToAssignHourStart.HeaderText = "Fecha";
            this.dgvAppointmentsToAssignHourStart.Name = "dgvAppointmentsToAssignHourStart";
            this.dgvAppointmentsToAssignHourStart.ReadOnly = true;
            this.dgvAppointmentsToAssignHourStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgvAppointmentsToAssignHourStart.Width = 90;
            // 
            // dgvAppointmentsToAssignHourSubject
            // 
            this.dgvAppointmentsToAssignHourSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourSubject.DataPropertyName = "Subject";
            this.dgvAppointmentsToAssignHourSubject.HeaderText = "Asunto";
            this.dgvAppointmentsToAssignHourSubject.Name = "dgvAppointmentsToAssignHourSubject";
            this.dgvAppointmentsToAssignHourSubject.ReadOnly = true;
            this.dgvAppointmentsToAssignHourSubject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgvAppointmentsToAssignHourSubject.Width = 160;
            // 
            // dgvAppointmentsToAssignHourObjective
            // 
            this.dgvAppointmentsToAssignHourObjective.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourObjective.DataPropertyName = "Objective";
            this.dgvAppointmentsToAssignHourObjective.FillWeight = 185.7143F;
            this.dgvAppointmentsToAssignHourObjective.HeaderText = "Motivo";
            this.dgvAppointmentsToAssignHourObjective.Name = "dgvAppointmentsToAssignHourObjective";
            this.dgvAppointmentsToAssignHourObjective.ReadOnly = true;
            this.dgvAppointmentsToAssignHourObjective.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgvAppointmentsToAssignHourObjective.Width = 120;
            // 
            // dgvAppointmentsToAssignHourProduct
            // 
            this.dgvAppointmentsToAssignHourProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourProduct.DataPropertyName = "Product1";
            this.dgvAppointmentsToAssignHourProduct.HeaderText = "Producto";
            this.dgvAppointmentsToAssignHourProduct.MinimumWidth = 75;
            this.dgvAppointmentsToAssignHourProduct.Name = "dgvAppointmentsToAssignHourProduct";
            this.dgvAppointmentsToAssignHourProduct.ReadOnly = true;
            this.dgvAppointmentsToAssignHourProduct.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgvAppointmentsToAssignHourProduct.Width = 80;
            // 
            // dgvAppointmentsToAssignHourAproximation
            // 
            this.dgvAppointmentsToAssignHourAproximation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourAproximation.DataPropertyName = "Aproximation";
            this.dgvAppointmentsToAssignHourAproximation.HeaderText = "Aproximación";
            this.dgvAppointmentsToAssignHourAproximation.Name = "dgvAppointmentsToAssignHourAproximation";
            this.dgvAppointmentsToAssignHourAproximation.ReadOnly = true;
            this.dgvAppointmentsToAssignHourAproximation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgvAppointmentsToAssignHourAproximation.Width = 120;
            // 
            // appointmentsToAssignHour
            // 
            this.appointmentsToAssignHour.DataSource = typeof(AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment);
            // 
            // lbOffice
            // 
            this.lbOffice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbOffice.AutoSize = true;
            this.lbOffice.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOffice.Location = new System.Drawing.Point(13, 9);
            this.lbOffice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbOffice.Name = "lbOffice";
            this.lbOffice.Size = new System.Drawing.Size(68, 18);
            this.lbOffice.TabIndex = 2;
            this.lbOffice.Text = "Oficina";
            this.lbOffice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEmployee
            // 
            this.lbEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbEmployee.AutoSize = true;
            this.lbEmployee.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEmployee.Location = new System.Drawing.Point(13, 35);
            this.lbEmployee.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbEmployee.Name = "lbEmployee";
            this.lbEmployee.Size = new System.Drawing.Size(70, 16);
            this.lbEmployee.TabIndex = 2;
            this.lbEmployee.Text = "Empleado";
            this.lbEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpMyAppointmentsTasks);
            this.tcMain.Controls.Add(this.tpOfficeAppointmentsTasks);
            this.tcMain.Controls.Add(this.tpEmployeeAppointmentsTasks);
            this.tcMain.ItemSize = new System.Drawing.Size(117, 21);
            this.tcMain.Location = new System.Drawing.Point(12, 62);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(707, 446);
            this.tcMain.TabIndex = 3;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
            // 
            // tpMyAppointmentsTasks
            // 
            this.tpMyAppointmentsTasks.BackColor = System.Drawing.Color.White;
            this.tpMyAppointmentsTasks.Controls.Add(this.gbAppointmentsOutDated);
            this.tpMyAppointmentsTasks.Controls.Add(this.gbAppointmentsToAssignHour);
            this.tpMyAppointmentsTasks.Location = new System.Drawing.Point(4, 25);
            this.tpMyAppointmentsTasks.Name = "tpMyAppointmentsTasks";
            this.tpMyAppointmentsTasks.Padding = new System.Windows.Forms.Padding(3);
            this.tpMyAppointmentsTasks.Size = new System.Drawing.Size(699, 417);
            this.tpMyAppointmentsTasks.TabIndex = 0;
            this.tpMyAppointmentsTasks.Text = "Mis Citas";
            this.tpMyAppointmentsTasks.UseVisualStyleBackColor = true;
            // 
            // tpOfficeAppointmentsTasks
            // 
            this.tpOfficeAppointmentsTasks.BackColor = System.Drawing.Color.White;
            this.tpOfficeAppointmentsTasks.Controls.Add(this.gbAppointmentsOutDatedOffice);
            this.tpOfficeAppointmentsTasks.Controls.Add(this.gbAppointmentsToAssignHourOffice);
            this.tpOfficeAppointmentsTasks.Location = new System.Drawing.Point(4, 25);
            this.tpOfficeAppointmentsTasks.Name = "tpOfficeAppointmentsTasks";
            this.tpOfficeAppointmentsTasks.Padding = new System.Windows.Forms.Padding(3);
            this.tpOfficeAppointmentsTasks.Size = new System.Drawing.Size(699, 417);
            this.tpOfficeAppointmentsTasks.TabIndex = 1;
            this.tpOfficeAppointmentsTasks.Text = "Citas de Toda la Oficina";
            this.tpOfficeAppointmentsTasks.UseVisualStyleBackColor = true;
            // 
            // gbAppointmentsOutDatedOffice
            // 
            this.gbAppointmentsOutDatedOffice.Controls.Add(this.dgvAppointmentsOutDatedOffice);
            this.gbAppointmentsOutDatedOffice.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAppointmentsOutDatedOffice.Location = new System.Drawing.Point(7, 6);
            this.gbAppointmentsOutDatedOffice.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsOutDatedOffice.Name = "gbAppointmentsOutDatedOffice";
            this.gbAppointmentsOutDatedOffice.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsOutDatedOffice.Size = new System.Drawing.Size(688, 202);
            this.gbAppointmentsOutDatedOffice.TabIndex = 1;
            this.gbAppointmentsOutDatedOffice.TabStop = false;
            this.gbAppointmentsOutDatedOffice.Text = "Citas Comerciales Atrasadas";
            // 
            // dgvAppointmentsOutDatedOffice
            // 
            this.dgvAppointmentsOutDatedOffice.AllowUserToAddRows = false;
            this.dgvAppointmentsOutDatedOffice.AllowUserToDeleteRows = false;
            this.dgvAppointmentsOutDatedOffice.AllowUserToResizeColumns = false;
            this.dgvAppointmentsOutDatedOffice.AllowUserToResizeRows = false;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvAppointmentsOutDatedOffice.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvAppointmentsOutDatedOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAppointmentsOutDatedOffice.AutoGenerateColumns = false;
            this.dgvAppointmentsOutDatedOffice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAppointmentsOutDatedOffice.BackgroundColor = System.Drawing.Color.White;
            this.dgvAppointmentsOutDatedOffice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAppointmentsOutDatedOffice.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsOutDatedOffice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvAppointmentsOutDatedOffice.ColumnHeadersHeight = 17;
            this.dgvAppointmentsOutDatedOffice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAppointmentsOutDatedOffice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvAppointmentsOutDatedOfficeImportance,
            this.dgvAppointmentsOutDatedOfficeStart,
            this.dgvAppointmentsOutDatedOfficeTargetEmployeeCode,
            this.dgvAppointmentsOutDatedOfficeSubject,
            this.dgvAppointmentsOutDatedOfficeObjective,
            this.dgvAppointmentsOutDatedOfficeProduct,
            this.dgvAppointmentsOutDatedOfficeAproximation});
            this.dgvAppointmentsOutDatedOffice.DataSource = this.appointmentsOutDatedOffice;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsOutDatedOffice.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgvAppointmentsOutDatedOffice.EnableHeadersVisualStyles = false;
            this.dgvAppointmentsOutDatedOffice.GridColor = System.Drawing.Color.PaleTurquoise;
            this.dgvAppointmentsOutDatedOffice.Location = new System.Drawing.Point(7, 42);
            this.dgvAppointmentsOutDatedOffice.MultiSelect = false;
            this.dgvAppointmentsOutDatedOffice.Name = "dgvAppointmentsOutDatedOffice";
            this.dgvAppointmentsOutDatedOffice.ReadOnly = true;
            this.dgvAppointmentsOutDatedOffice.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvAppointmentsOutDatedOffice.RowHeadersVisible = false;
            this.dgvAppointmentsOutDatedOffice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAppointmentsOutDatedOffice.RowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvAppointmentsOutDatedOffice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAppointmentsOutDatedOffice.Size = new System.Drawing.Size(674, 154);
            this.dgvAppointmentsOutDatedOffice.TabIndex = 2;
            this.dgvAppointmentsOutDatedOffice.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAppointments_ColumnHeaderMouseClick);
            this.dgvAppointmentsOutDatedOffice.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAppointmentsOutDatedOffice_CellFormatting);
            // 
            // dgvAppointmentsOutDatedOfficeImportance
            // 
            this.dgvAppointmentsOutDatedOfficeImportance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedOfficeImportance.DataPropertyName = "Importance";
            this.dgvAppointmentsOutDatedOfficeImportance.HeaderText = "!";
            this.dgvAppointmentsOutDatedOfficeImportance.Name = "dgvAppointmentsOutDatedOfficeImportance";
            this.dgvAppointmentsOutDatedOfficeImportance.ReadOnly = true;
            this.dgvAppointmentsOutDatedOfficeImportance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsOutDatedOfficeImportance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvAppointmentsOutDatedOfficeImportance.Width = 16;
            // 
            // dgvAppointmentsOutDatedOfficeStart
            // 
            this.dgvAppointmentsOutDatedOfficeStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedOfficeStart.DataPropertyName = "Start";
            dataGridViewCellStyle21.Format = "dd/MM/yyyy";
            this.dgvAppointmentsOutDatedOfficeStart.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvAppointmentsOutDatedOfficeStart.HeaderText = "Fecha";
            this.dgvAppointmentsOutDatedOfficeStart.Name = "dgvAppointmentsOutDatedOfficeStart";
            this.dgvAppointmentsOutDatedOfficeStart.ReadOnly = true;
            this.dgvAppointmentsOutDatedOfficeStart.Width = 90;
            // 
            // dgvAppointmentsOutDatedOfficeTargetEmployeeCode
            // 
            this.dgvAppointmentsOutDatedOfficeTargetEmployeeCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedOfficeTargetEmployeeCode.DataPropertyName = "TargetUserCode";
            this.dgvAppointmentsOutDatedOfficeTargetEmployeeCode.HeaderText = "Empleado";
            this.dgvAppointmentsOutDatedOfficeTargetEmployeeCode.Name = "dgvAppointmentsOutDatedOfficeTargetEmployeeCode";
            this.dgvAppointmentsOutDatedOfficeTargetEmployeeCode.ReadOnly = true;
            this.dgvAppointmentsOutDatedOfficeTargetEmployeeCode.Width = 70;
            // 
            // dgvAppointmentsOutDatedOfficeSubject
            // 
            this.dgvAppointmentsOutDatedOfficeSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedOfficeSubject.DataPropertyName = "Subject";
            this.dgvAppointmentsOutDatedOfficeSubject.HeaderText = "Asunto";
            this.dgvAppointmentsOutDatedOfficeSubject.Name = "dgvAppointmentsOutDatedOfficeSubject";
            this.dgvAppointmentsOutDatedOfficeSubject.ReadOnly = true;
            this.dgvAppointmentsOutDatedOfficeSubject.Width = 160;
            // 
            // dgvAppointmentsOutDatedOfficeObjective
            // 
            this.dgvAppointmentsOutDatedOfficeObjective.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedOfficeObjective.DataPropertyName = "Objective";
            this.dgvAppointmentsOutDatedOfficeObjective.HeaderText = "Motivo";
            this.dgvAppointmentsOutDatedOfficeObjective.Name = "dgvAppointmentsOutDatedOfficeObjective";
            this.dgvAppointmentsOutDatedOfficeObjective.ReadOnly = true;
            this.dgvAppointmentsOutDatedOfficeObjective.Width = 120;
            // 
            // dgvAppointmentsOutDatedOfficeProduct
            // 
            this.dgvAppointmentsOutDatedOfficeProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedOfficeProduct.DataPropertyName = "Product1";
            this.dgvAppointmentsOutDatedOfficeProduct.HeaderText = "Producto";
            this.dgvAppointmentsOutDatedOfficeProduct.MinimumWidth = 75;
            this.dgvAppointmentsOutDatedOfficeProduct.Name = "dgvAppointmentsOutDatedOfficeProduct";
            this.dgvAppointmentsOutDatedOfficeProduct.ReadOnly = true;
            this.dgvAppointmentsOutDatedOfficeProduct.Width = 80;
            // 
            // dgvAppointmentsOutDatedOfficeAproximation
            // 
            this.dgvAppointmentsOutDatedOfficeAproximation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedOfficeAproximation.DataPropertyName = "Aproximation";
            this.dgvAppointmentsOutDatedOfficeAproximation.HeaderText = "Aproximación";
            this.dgvAppointmentsOutDatedOfficeAproximation.Name = "dgvAppointmentsOutDatedOfficeAproximation";
            this.dgvAppointmentsOutDatedOfficeAproximation.ReadOnly = true;
            this.dgvAppointmentsOutDatedOfficeAproximation.Width = 120;
            // 
            // appointmentsOutDatedOffice
            // 
            this.appointmentsOutDatedOffice.AllowNew = false;
            this.appointmentsOutDatedOffice.DataSource = typeof(AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment);
            // 
            // gbAppointmentsToAssignHourOffice
            // 
            this.gbAppointmentsToAssignHourOffice.Controls.Add(this.dgvAppointmentsToAssignHourOffice);
            this.gbAppointmentsToAssignHourOffice.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAppointmentsToAssignHourOffice.Location = new System.Drawing.Point(7, 214);
            this.gbAppointmentsToAssignHourOffice.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsToAssignHourOffice.Name = "gbAppointmentsToAssignHourOffice";
            this.gbAppointmentsToAssignHourOffice.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsToAssignHourOffice.Size = new System.Drawing.Size(688, 200);
            this.gbAppointmentsToAssignHourOffice.TabIndex = 1;
            this.gbAppointmentsToAssignHourOffice.TabStop = false;
            this.gbAppointmentsToAssignHourOffice.Text = "Citas Comerciales sin Hora";
            // 
            // dgvAppointmentsToAssignHourOffice
            // 
            this.dgvAppointmentsToAssignHourOffice.AllowUserToAddRows = false;
            this.dgvAppointmentsToAssignHourOffice.AllowUserToDeleteRows = false;
            this.dgvAppointmentsToAssignHourOffice.AllowUserToResizeColumns = false;
            this.dgvAppointmentsToAssignHourOffice.AllowUserToResizeRows = false;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvAppointmentsToAssignHourOffice.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvAppointmentsToAssignHourOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAppointmentsToAssignHourOffice.AutoGenerateColumns = false;
            this.dgvAppointmentsToAssignHourOffice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAppointmentsToAssignHourOffice.BackgroundColor = System.Drawing.Color.White;
            this.dgvAppointmentsToAssignHourOffice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAppointmentsToAssignHourOffice.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsToAssignHourOffice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dgvAppointmentsToAssignHourOffice.ColumnHeadersHeight = 17;
            this.dgvAppointmentsToAssignHourOffice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAppointmentsToAssignHourOffice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvAppointmentsToAssignHourOfficeImportance,
            this.dgvAppointmentsToAssignHourOfficeStart,
            this.dgvAppointmentsToAssignHourOfficeTargetEmployeeCode,
            this.dgvAppointmentsToAssignHourOfficeSubject,
            this.dgvAppointmentsToAssignHourOfficeObjective,
            this.dgvAppointmentsToAssignHourOfficeProduct,
            this.dgvAppointmentsToAssignHourOfficeAproximation});
            this.dgvAppointmentsToAssignHourOffice.DataSource = this.appointmentsToAssignHourOffice;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsToAssignHourOffice.DefaultCellStyle = dataGridViewCellStyle24;
            this.dgvAppointmentsToAssignHourOffice.EnableHeadersVisualStyles = false;
            this.dgvAppointmentsToAssignHourOffice.GridColor = System.Drawing.Color.PaleTurquoise;
            this.dgvAppointmentsToAssignHourOffice.Location = new System.Drawing.Point(7, 42);
            this.dgvAppointmentsToAssignHourOffice.MultiSelect = false;
            this.dgvAppointmentsToAssignHourOffice.Name = "dgvAppointmentsToAssignHourOffice";
            this.dgvAppointmentsToAssignHourOffice.ReadOnly = true;
            this.dgvAppointmentsToAssignHourOffice.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvAppointmentsToAssignHourOffice.RowHeadersVisible = false;
            this.dgvAppointmentsToAssignHourOffice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAppointmentsToAssignHourOffice.RowsDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvAppointmentsToAssignHourOffice.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAppointmentsToAssignHourOffice.RowTemplate.Height = 20;
            this.dgvAppointmentsToAssignHourOffice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAppointmentsToAssignHourOffice.Size = new System.Drawing.Size(674, 152);
            this.dgvAppointmentsToAssignHourOffice.TabIndex = 2;
            this.dgvAppointmentsToAssignHourOffice.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAppointments_ColumnHeaderMouseClick);
            this.dgvAppointmentsToAssignHourOffice.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAppointmentsToAssignHourOffice_CellFormatting);
            // 
            // dgvAppointmentsToAssignHourOfficeImportance
            // 
            this.dgvAppointmentsToAssignHourOfficeImportance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourOfficeImportance.DataPropertyName = "Importance";
            this.dgvAppointmentsToAssignHourOfficeImportance.HeaderText = "!";
            this.dgvAppointmentsToAssignHourOfficeImportance.Name = "dgvAppointmentsToAssignHourOfficeImportance";
            this.dgvAppointmentsToAssignHourOfficeImportance.ReadOnly = true;
            this.dgvAppointmentsToAssignHourOfficeImportance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsToAssignHourOfficeImportance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvAppointmentsToAssignHourOfficeImportance.Width = 16;
            // 
            // dgvAppointmentsToAssignHourOfficeStart
            // 
            this.dgvAppointmentsToAssignHourOfficeStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourOfficeStart.DataPropertyName = "Start";
            dataGridViewCellStyle26.Format = "dd/MM/yyyy";
            this.dgvAppointmentsToAssignHourOfficeStart.DefaultCellStyle = dataGridViewCellStyle26;
            this.dgvAppointmentsToAssignHourOfficeStart.HeaderText = "Fecha";
            this.dgvAppointmentsToAssignHourOfficeStart.Name = "dgvAppointmentsToAssignHourOfficeStart";
            this.dgvAppointmentsToAssignHourOfficeStart.ReadOnly = true;
            this.dgvAppointmentsToAssignHourOfficeStart.Width = 90;
            // 
            // dgvAppointmentsToAssignHourOfficeTargetEmployeeCode
            // 
            this.dgvAppointmentsToAssignHourOfficeTargetEmployeeCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourOfficeTargetEmployeeCode.DataPropertyName = "TargetUserCode";
            this.dgvAppointmentsToAssignHourOfficeTargetEmployeeCode.HeaderText = "Empleado";
            this.dgvAppointmentsToAssignHourOfficeTargetEmployeeCode.Name = "dgvAppointmentsToAssignHourOfficeTargetEmployeeCode";
            this.dgvAppointmentsToAssignHourOfficeTargetEmployeeCode.ReadOnly = true;
            this.dgvAppointmentsToAssignHourOfficeTargetEmployeeCode.Width = 70;
            // 
            // dgvAppointmentsToAssignHourOfficeSubject
            // 
            this.dgvAppointmentsToAssignHourOfficeSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourOfficeSubject.DataPropertyName = "Subject";
            this.dgvAppointmentsToAssignHourOfficeSubject.HeaderText = "Asunto";
            this.dgvAppointmentsToAssignHourOfficeSubject.Name = "dgvAppointmentsToAssignHourOfficeSubject";
            this.dgvAppointmentsToAssignHourOfficeSubject.ReadOnly = true;
            this.dgvAppointmentsToAssignHourOfficeSubject.Width = 160;
            // 
            // dgvAppointmentsToAssignHourOfficeObjective
            // 
            this.dgvAppointmentsToAssignHourOfficeObjective.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourOfficeObjective.DataPropertyName = "Objective";
            this.dgvAppointmentsToAssignHourOfficeObjective.HeaderText = "Motivo";
            this.dgvAppointmentsToAssignHourOfficeObjective.Name = "dgvAppointmentsToAssignHourOfficeObjective";
            this.dgvAppointmentsToAssignHourOfficeObjective.ReadOnly = true;
            this.dgvAppointmentsToAssignHourOfficeObjective.Width = 120;
            // 
            // dgvAppointmentsToAssignHourOfficeProduct
            // 
            this.dgvAppointmentsToAssignHourOfficeProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourOfficeProduct.DataPropertyName = "Product1";
            this.dgvAppointmentsToAssignHourOfficeProduct.HeaderText = "Producto";
            this.dgvAppointmentsToAssignHourOfficeProduct.MinimumWidth = 75;
            this.dgvAppointmentsToAssignHourOfficeProduct.Name = "dgvAppointmentsToAssignHourOfficeProduct";
            this.dgvAppointmentsToAssignHourOfficeProduct.ReadOnly = true;
            this.dgvAppointmentsToAssignHourOfficeProduct.Width = 80;
            // 
            // dgvAppointmentsToAssignHourOfficeAproximation
            // 
            this.dgvAppointmentsToAssignHourOfficeAproximation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourOfficeAproximation.DataPropertyName = "Aproximation";
            this.dgvAppointmentsToAssignHourOfficeAproximation.HeaderText = "Aproximación";
            this.dgvAppointmentsToAssignHourOfficeAproximation.Name = "dgvAppointmentsToAssignHourOfficeAproximation";
            this.dgvAppointmentsToAssignHourOfficeAproximation.ReadOnly = true;
            this.dgvAppointmentsToAssignHourOfficeAproximation.Width = 120;
            // 
            // appointmentsToAssignHourOffice
            // 
            this.appointmentsToAssignHourOffice.AllowNew = false;
            this.appointmentsToAssignHourOffice.DataSource = typeof(AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment);
            // 
            // tpEmployeeAppointmentsTasks
            // 
            this.tpEmployeeAppointmentsTasks.BackColor = System.Drawing.Color.White;
            this.tpEmployeeAppointmentsTasks.Controls.Add(this.gbAppointmentsOutDatedEmployee);
            this.tpEmployeeAppointmentsTasks.Controls.Add(this.gbAppointmentsToAssignHourEmployee);
            this.tpEmployeeAppointmentsTasks.Location = new System.Drawing.Point(4, 25);
            this.tpEmployeeAppointmentsTasks.Name = "tpEmployeeAppointmentsTasks";
            this.tpEmployeeAppointmentsTasks.Padding = new System.Windows.Forms.Padding(3);
            this.tpEmployeeAppointmentsTasks.Size = new System.Drawing.Size(699, 417);
            this.tpEmployeeAppointmentsTasks.TabIndex = 2;
            this.tpEmployeeAppointmentsTasks.Text = "Citas de Otro Empleado";
            this.tpEmployeeAppointmentsTasks.UseVisualStyleBackColor = true;
            // 
            // gbAppointmentsOutDatedEmployee
            // 
            this.gbAppointmentsOutDatedEmployee.Controls.Add(this.lkManageAppointmentsOutDatedEmployee);
            this.gbAppointmentsOutDatedEmployee.Controls.Add(this.dgvAppointmentsOutDatedEmployee);
            this.gbAppointmentsOutDatedEmployee.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAppointmentsOutDatedEmployee.Location = new System.Drawing.Point(7, 6);
            this.gbAppointmentsOutDatedEmployee.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsOutDatedEmployee.Name = "gbAppointmentsOutDatedEmployee";
            this.gbAppointmentsOutDatedEmployee.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsOutDatedEmployee.Size = new System.Drawing.Size(618, 202);
            this.gbAppointmentsOutDatedEmployee.TabIndex = 4;
            this.gbAppointmentsOutDatedEmployee.TabStop = false;
            this.gbAppointmentsOutDatedEmployee.Text = "Citas Comerciales Atrasadas";
            // 
            // lkManageAppointmentsOutDatedEmployee
            // 
            this.lkManageAppointmentsOutDatedEmployee.AutoSize = true;
            this.lkManageAppointmentsOutDatedEmployee.Location = new System.Drawing.Point(541, 19);
            this.lkManageAppointmentsOutDatedEmployee.Name = "lkManageAppointmentsOutDatedEmployee";
            this.lkManageAppointmentsOutDatedEmployee.Size = new System.Drawing.Size(70, 16);
            this.lkManageAppointmentsOutDatedEmployee.TabIndex = 3;
            this.lkManageAppointmentsOutDatedEmployee.TabStop = true;
            this.lkManageAppointmentsOutDatedEmployee.Text = "Gestionar";
            this.lkManageAppointmentsOutDatedEmployee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkManageAppointmentsOutDatedEmployee_LinkClicked);
            // 
            // dgvAppointmentsOutDatedEmployee
            // 
            this.dgvAppointmentsOutDatedEmployee.AllowUserToAddRows = false;
            this.dgvAppointmentsOutDatedEmployee.AllowUserToDeleteRows = false;
            this.dgvAppointmentsOutDatedEmployee.AllowUserToResizeColumns = false;
            this.dgvAppointmentsOutDatedEmployee.AllowUserToResizeRows = false;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvAppointmentsOutDatedEmployee.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvAppointmentsOutDatedEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAppointmentsOutDatedEmployee.AutoGenerateColumns = false;
            this.dgvAppointmentsOutDatedEmployee.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAppointmentsOutDatedEmployee.BackgroundColor = System.Drawing.Color.White;
            this.dgvAppointmentsOutDatedEmployee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAppointmentsOutDatedEmployee.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsOutDatedEmployee.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dgvAppointmentsOutDatedEmployee.ColumnHeadersHeight = 17;
            this.dgvAppointmentsOutDatedEmployee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAppointmentsOutDatedEmployee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvAppointmentsOutDatedEmployeeImportance,
            this.dgvAppointmentsOutDatedEmployeeStart,
            this.dgvAppointmentsOutDatedEmployeeSubject,
            this.dgvAppointmentsOutDatedEmployeeObjective,
            this.dgvAppointmentsOutDatedEmployeeProduct,
            this.dgvAppointmentsOutDatedEmployeeAproximation});
            this.dgvAppointmentsOutDatedEmployee.DataSource = this.appointmentsOutDatedEmployee;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsOutDatedEmployee.DefaultCellStyle = dataGridViewCellStyle29;
            this.dgvAppointmentsOutDatedEmployee.EnableHeadersVisualStyles = false;
            this.dgvAppointmentsOutDatedEmployee.GridColor = System.Drawing.Color.PaleTurquoise;
            this.dgvAppointmentsOutDatedEmployee.Location = new System.Drawing.Point(7, 42);
            this.dgvAppointmentsOutDatedEmployee.MultiSelect = false;
            this.dgvAppointmentsOutDatedEmployee.Name = "dgvAppointmentsOutDatedEmployee";
            this.dgvAppointmentsOutDatedEmployee.ReadOnly = true;
            this.dgvAppointmentsOutDatedEmployee.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvAppointmentsOutDatedEmployee.RowHeadersVisible = false;
            this.dgvAppointmentsOutDatedEmployee.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAppointmentsOutDatedEmployee.RowsDefaultCellStyle = dataGridViewCellStyle30;
            this.dgvAppointmentsOutDatedEmployee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAppointmentsOutDatedEmployee.Size = new System.Drawing.Size(604, 154);
            this.dgvAppointmentsOutDatedEmployee.TabIndex = 2;
            this.dgvAppointmentsOutDatedEmployee.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAppointments_ColumnHeaderMouseClick);
            this.dgvAppointmentsOutDatedEmployee.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAppointmentsOutDatedEmployee_CellFormatting);
            // 
            // dgvAppointmentsOutDatedEmployeeImportance
            // 
            this.dgvAppointmentsOutDatedEmployeeImportance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedEmployeeImportance.DataPropertyName = "Importance";
            this.dgvAppointmentsOutDatedEmployeeImportance.HeaderText = "!";
            this.dgvAppointmentsOutDatedEmployeeImportance.Name = "dgvAppointmentsOutDatedEmployeeImportance";
            this.dgvAppointmentsOutDatedEmployeeImportance.ReadOnly = true;
            this.dgvAppointmentsOutDatedEmployeeImportance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsOutDatedEmployeeImportance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvAppointmentsOutDatedEmployeeImportance.Width = 16;
            // 
            // dgvAppointmentsOutDatedEmployeeStart
            // 
            this.dgvAppointmentsOutDatedEmployeeStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedEmployeeStart.DataPropertyName = "Start";
            dataGridViewCellStyle31.Format = "dd/MM/yyyy";
            this.dgvAppointmentsOutDatedEmployeeStart.DefaultCellStyle = dataGridViewCellStyle31;
            this.dgvAppointmentsOutDatedEmployeeStart.HeaderText = "Fecha";
            this.dgvAppointmentsOutDatedEmployeeStart.Name = "dgvAppointmentsOutDatedEmployeeStart";
            this.dgvAppointmentsOutDatedEmployeeStart.ReadOnly = true;
            this.dgvAppointmentsOutDatedEmployeeStart.Width = 90;
            // 
            // dgvAppointmentsOutDatedEmployeeSubject
            // 
            this.dgvAppointmentsOutDatedEmployeeSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedEmployeeSubject.DataPropertyName = "Subject";
            this.dgvAppointmentsOutDatedEmployeeSubject.HeaderText = "Asunto";
            this.dgvAppointmentsOutDatedEmployeeSubject.Name = "dgvAppointmentsOutDatedEmployeeSubject";
            this.dgvAppointmentsOutDatedEmployeeSubject.ReadOnly = true;
            this.dgvAppointmentsOutDatedEmployeeSubject.Width = 160;
            // 
            // dgvAppointmentsOutDatedEmployeeObjective
            // 
            this.dgvAppointmentsOutDatedEmployeeObjective.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedEmployeeObjective.DataPropertyName = "Objective";
            this.dgvAppointmentsOutDatedEmployeeObjective.HeaderText = "Motivo";
            this.dgvAppointmentsOutDatedEmployeeObjective.Name = "dgvAppointmentsOutDatedEmployeeObjective";
            this.dgvAppointmentsOutDatedEmployeeObjective.ReadOnly = true;
            this.dgvAppointmentsOutDatedEmployeeObjective.Width = 120;
            // 
            // dgvAppointmentsOutDatedEmployeeProduct
            // 
            this.dgvAppointmentsOutDatedEmployeeProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedEmployeeProduct.DataPropertyName = "Product1";
            this.dgvAppointmentsOutDatedEmployeeProduct.HeaderText = "Producto";
            this.dgvAppointmentsOutDatedEmployeeProduct.MinimumWidth = 75;
            this.dgvAppointmentsOutDatedEmployeeProduct.Name = "dgvAppointmentsOutDatedEmployeeProduct";
            this.dgvAppointmentsOutDatedEmployeeProduct.ReadOnly = true;
            this.dgvAppointmentsOutDatedEmployeeProduct.Width = 80;
            // 
            // dgvAppointmentsOutDatedEmployeeAproximation
            // 
            this.dgvAppointmentsOutDatedEmployeeAproximation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsOutDatedEmployeeAproximation.DataPropertyName = "Aproximation";
            this.dgvAppointmentsOutDatedEmployeeAproximation.HeaderText = "Aproximación";
            this.dgvAppointmentsOutDatedEmployeeAproximation.Name = "dgvAppointmentsOutDatedEmployeeAproximation";
            this.dgvAppointmentsOutDatedEmployeeAproximation.ReadOnly = true;
            this.dgvAppointmentsOutDatedEmployeeAproximation.Width = 120;
            // 
            // appointmentsOutDatedEmployee
            // 
            this.appointmentsOutDatedEmployee.AllowNew = false;
            this.appointmentsOutDatedEmployee.DataSource = typeof(AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment);
            // 
            // gbAppointmentsToAssignHourEmployee
            // 
            this.gbAppointmentsToAssignHourEmployee.Controls.Add(this.lkManageAppointmentsToAssignHourEmployee);
            this.gbAppointmentsToAssignHourEmployee.Controls.Add(this.dgvAppointmentsToAssignHourEmployee);
            this.gbAppointmentsToAssignHourEmployee.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAppointmentsToAssignHourEmployee.Location = new System.Drawing.Point(7, 214);
            this.gbAppointmentsToAssignHourEmployee.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsToAssignHourEmployee.Name = "gbAppointmentsToAssignHourEmployee";
            this.gbAppointmentsToAssignHourEmployee.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbAppointmentsToAssignHourEmployee.Size = new System.Drawing.Size(618, 200);
            this.gbAppointmentsToAssignHourEmployee.TabIndex = 3;
            this.gbAppointmentsToAssignHourEmployee.TabStop = false;
            this.gbAppointmentsToAssignHourEmployee.Text = "Citas Comerciales sin Hora";
            // 
            // lkManageAppointmentsToAssignHourEmployee
            // 
            this.lkManageAppointmentsToAssignHourEmployee.AutoSize = true;
            this.lkManageAppointmentsToAssignHourEmployee.Location = new System.Drawing.Point(541, 19);
            this.lkManageAppointmentsToAssignHourEmployee.Name = "lkManageAppointmentsToAssignHourEmployee";
            this.lkManageAppointmentsToAssignHourEmployee.Size = new System.Drawing.Size(70, 16);
            this.lkManageAppointmentsToAssignHourEmployee.TabIndex = 3;
            this.lkManageAppointmentsToAssignHourEmployee.TabStop = true;
            this.lkManageAppointmentsToAssignHourEmployee.Text = "Gestionar";
            this.lkManageAppointmentsToAssignHourEmployee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkManageAppointmentsToAssignHourUser_LinkClicked);
            // 
            // dgvAppointmentsToAssignHourEmployee
            // 
            this.dgvAppointmentsToAssignHourEmployee.AllowUserToAddRows = false;
            this.dgvAppointmentsToAssignHourEmployee.AllowUserToDeleteRows = false;
            this.dgvAppointmentsToAssignHourEmployee.AllowUserToResizeColumns = false;
            this.dgvAppointmentsToAssignHourEmployee.AllowUserToResizeRows = false;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvAppointmentsToAssignHourEmployee.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle32;
            this.dgvAppointmentsToAssignHourEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAppointmentsToAssignHourEmployee.AutoGenerateColumns = false;
            this.dgvAppointmentsToAssignHourEmployee.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAppointmentsToAssignHourEmployee.BackgroundColor = System.Drawing.Color.White;
            this.dgvAppointmentsToAssignHourEmployee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAppointmentsToAssignHourEmployee.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle33.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsToAssignHourEmployee.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle33;
            this.dgvAppointmentsToAssignHourEmployee.ColumnHeadersHeight = 17;
            this.dgvAppointmentsToAssignHourEmployee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAppointmentsToAssignHourEmployee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvAppointmentsToAssignHourEmployeeImportance,
            this.dgvAppointmentsToAssignHourEmployeeStart,
            this.dgvAppointmentsToAssignHourEmployeeSubject,
            this.dgvAppointmentsToAssignHourEmployeeObjective,
            this.dgvAppointmentsToAssignHourEmployeeProduct,
            this.dgvAppointmentsToAssignHourEmployeeAproximation});
            this.dgvAppointmentsToAssignHourEmployee.DataSource = this.appointmentsToAssignHourEmployee;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAppointmentsToAssignHourEmployee.DefaultCellStyle = dataGridViewCellStyle34;
            this.dgvAppointmentsToAssignHourEmployee.EnableHeadersVisualStyles = false;
            this.dgvAppointmentsToAssignHourEmployee.GridColor = System.Drawing.Color.PaleTurquoise;
            this.dgvAppointmentsToAssignHourEmployee.Location = new System.Drawing.Point(7, 42);
            this.dgvAppointmentsToAssignHourEmployee.MultiSelect = false;
            this.dgvAppointmentsToAssignHourEmployee.Name = "dgvAppointmentsToAssignHourEmployee";
            this.dgvAppointmentsToAssignHourEmployee.ReadOnly = true;
            this.dgvAppointmentsToAssignHourEmployee.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvAppointmentsToAssignHourEmployee.RowHeadersVisible = false;
            this.dgvAppointmentsToAssignHourEmployee.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAppointmentsToAssignHourEmployee.RowsDefaultCellStyle = dataGridViewCellStyle35;
            this.dgvAppointmentsToAssignHourEmployee.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvAppointmentsToAssignHourEmployee.RowTemplate.Height = 20;
            this.dgvAppointmentsToAssignHourEmployee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAppointmentsToAssignHourEmployee.Size = new System.Drawing.Size(604, 156);
            this.dgvAppointmentsToAssignHourEmployee.TabIndex = 2;
            this.dgvAppointmentsToAssignHourEmployee.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAppointments_ColumnHeaderMouseClick);
            this.dgvAppointmentsToAssignHourEmployee.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvAppointmentsToAssignHourEmployee_CellFormatting);
            // 
            // dgvAppointmentsToAssignHourEmployeeImportance
            // 
            this.dgvAppointmentsToAssignHourEmployeeImportance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourEmployeeImportance.DataPropertyName = "Importance";
            this.dgvAppointmentsToAssignHourEmployeeImportance.HeaderText = "!";
            this.dgvAppointmentsToAssignHourEmployeeImportance.Name = "dgvAppointmentsToAssignHourEmployeeImportance";
            this.dgvAppointmentsToAssignHourEmployeeImportance.ReadOnly = true;
            this.dgvAppointmentsToAssignHourEmployeeImportance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAppointmentsToAssignHourEmployeeImportance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvAppointmentsToAssignHourEmployeeImportance.Width = 16;
            // 
            // dgvAppointmentsToAssignHourEmployeeStart
            // 
            this.dgvAppointmentsToAssignHourEmployeeStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourEmployeeStart.DataPropertyName = "Start";
            dataGridViewCellStyle36.Format = "dd/MM/yyyy";
            this.dgvAppointmentsToAssignHourEmployeeStart.DefaultCellStyle = dataGridViewCellStyle36;
            this.dgvAppointmentsToAssignHourEmployeeStart.HeaderText = "Fecha";
            this.dgvAppointmentsToAssignHourEmployeeStart.Name = "dgvAppointmentsToAssignHourEmployeeStart";
            this.dgvAppointmentsToAssignHourEmployeeStart.ReadOnly = true;
            this.dgvAppointmentsToAssignHourEmployeeStart.Width = 90;
            // 
            // dgvAppointmentsToAssignHourEmployeeSubject
            // 
            this.dgvAppointmentsToAssignHourEmployeeSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourEmployeeSubject.DataPropertyName = "Subject";
            this.dgvAppointmentsToAssignHourEmployeeSubject.HeaderText = "Asunto";
            this.dgvAppointmentsToAssignHourEmployeeSubject.Name = "dgvAppointmentsToAssignHourEmployeeSubject";
            this.dgvAppointmentsToAssignHourEmployeeSubject.ReadOnly = true;
            this.dgvAppointmentsToAssignHourEmployeeSubject.Width = 160;
            // 
            // dgvAppointmentsToAssignHourEmployeeObjective
            // 
            this.dgvAppointmentsToAssignHourEmployeeObjective.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourEmployeeObjective.DataPropertyName = "Objective";
            this.dgvAppointmentsToAssignHourEmployeeObjective.HeaderText = "Motivo";
            this.dgvAppointmentsToAssignHourEmployeeObjective.Name = "dgvAppointmentsToAssignHourEmployeeObjective";
            this.dgvAppointmentsToAssignHourEmployeeObjective.ReadOnly = true;
            this.dgvAppointmentsToAssignHourEmployeeObjective.Width = 120;
            // 
            // dgvAppointmentsToAssignHourEmployeeProduct
            // 
            this.dgvAppointmentsToAssignHourEmployeeProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourEmployeeProduct.DataPropertyName = "Product1";
            this.dgvAppointmentsToAssignHourEmployeeProduct.HeaderText = "Producto";
            this.dgvAppointmentsToAssignHourEmployeeProduct.MinimumWidth = 75;
            this.dgvAppointmentsToAssignHourEmployeeProduct.Name = "dgvAppointmentsToAssignHourEmployeeProduct";
            this.dgvAppointmentsToAssignHourEmployeeProduct.ReadOnly = true;
            this.dgvAppointmentsToAssignHourEmployeeProduct.Width = 80;
            // 
            // dgvAppointmentsToAssignHourEmployeeAproximation
            // 
            this.dgvAppointmentsToAssignHourEmployeeAproximation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvAppointmentsToAssignHourEmployeeAproximation.DataPropertyName = "Aproximation";
            this.dgvAppointmentsToAssignHourEmployeeAproximation.HeaderText = "Aproximación";
            this.dgvAppointmentsToAssignHourEmployeeAproximation.Name = "dgvAppointmentsToAssignHourEmployeeAproximation";
            this.dgvAppointmentsToAssignHourEmployeeAproximation.ReadOnly = true;
            this.dgvAppointmentsToAssignHourEmployeeAproximation.Width = 120;
            // 
            // appointmentsToAssignHourEmployee
            // 
            this.appointmentsToAssignHourEmployee.AllowNew = false;
            this.appointmentsToAssignHourEmployee.DataSource = typeof(AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment);
            // 
            // cbEmployees
            // 
            this.cbEmployees.DataSource = this.employeeBindingSource;
            this.cbEmployees.DisplayMember = "Name";
            this.cbEmployees.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmployees.Location = new System.Drawing.Point(410, 63);
            this.cbEmployees.MaxDropDownItems = 16;
            this.cbEmployees.Name = "cbEmployees";
            this.cbEmployees.Size = new System.Drawing.Size(306, 21);
            this.cbEmployees.TabIndex = 4;
            this.cbEmployees.ValueMember = "Name";
            this.cbEmployees.Visible = false;
            this.cbEmployees.SelectedIndexChanged += new System.EventHandler(this.cbEmployees_SelectedIndexChanged);
            // 
            // employeeBindingSource
            // 
            this.employeeBindingSource.DataSource = typeof(AgendaComercial_AddIn.MastersService.User);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Bauhaus 93", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(616, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 30);
            this.label1.TabIndex = 5;
            this.label1.Text = "PYME";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmInitPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(728, 736);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbEmployees);
            this.Controls.Add(this.gbAppointmentsToAssignEmployee);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.lbEmployee);
            this.Controls.Add(this.lbOffice);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmInitPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inicio";
            this.Load += new System.EventHandler(this.frmInitPage_Load);
            this.gbAppointmentsOutDated.ResumeLayout(false);
            this.gbAppointmentsOutDated.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsOutDated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsOutDated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dupleBindingSource)).EndInit();
            this.gbAppointmentsToAssignEmployee.ResumeLayout(false);
            this.gbAppointmentsToAssignEmployee.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsToAssignEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsToAssignEmployee)).EndInit();
            this.gbAppointmentsToAssignHour.ResumeLayout(false);
            this.gbAppointmentsToAssignHour.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsToAssignHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsToAssignHour)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpMyAppointmentsTasks.ResumeLayout(false);
            this.tpOfficeAppointmentsTasks.ResumeLayout(false);
            this.gbAppointmentsOutDatedOffice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsOutDatedOffice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsOutDatedOffice)).EndInit();
            this.gbAppointmentsToAssignHourOffice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsToAssignHourOffice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsToAssignHourOffice)).EndInit();
            this.tpEmployeeAppointmentsTasks.ResumeLayout(false);
            this.gbAppointmentsOutDatedEmployee.ResumeLayout(false);
            this.gbAppointmentsOutDatedEmployee.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsOutDatedEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsOutDatedEmployee)).EndInit();
            this.gbAppointmentsToAssignHourEmployee.ResumeLayout(false);
            this.gbAppointmentsToAssignHourEmployee.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAppointmentsToAssignHourEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentsToAssignHourEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAppointmentsOutDated;
        private System.Windows.Forms.GroupBox gbAppointmentsToAssignEmployee;
        private System.Windows.Forms.GroupBox gbAppointmentsToAssignHour;
        private System.Windows.Forms.Label lbOffice;
        private System.Windows.Forms.Label lbEmployee;
        private System.Windows.Forms.BindingSource appointmentsOutDated;
        private System.Windows.Forms.DataGridView dgvAppointmentsOutDated;
        private System.Windows.Forms.DataGridView dgvAppointmentsToAssignEmployee;
        private System.Windows.Forms.DataGridView dgvAppointmentsToAssignHour;
        private System.Windows.Forms.TabPage tpMyAppointmentsTasks;
        private System.Windows.Forms.TabPage tpOfficeAppointmentsTasks;
        private System.Windows.Forms.TabPage tpEmployeeAppointmentsTasks;
        private System.Windows.Forms.GroupBox gbAppointmentsOutDatedOffice;
        private System.Windows.Forms.DataGridView dgvAppointmentsOutDatedOffice;
        private System.Windows.Forms.GroupBox gbAppointmentsToAssignHourOffice;
        private System.Windows.Forms.DataGridView dgvAppointmentsToAssignHourOffice;
        private System.Windows.Forms.ComboBox cbEmployees;
        private System.Windows.Forms.BindingSource employeeBindingSource;
        private System.Windows.Forms.GroupBox gbAppointmentsOutDatedEmployee;
        private System.Windows.Forms.DataGridView dgvAppointmentsOutDatedEmployee;
        private System.Windows.Forms.GroupBox gbAppointmentsToAssignHourEmployee;
        private System.Windows.Forms.DataGridView dgvAppointmentsToAssignHourEmployee;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.BindingSource dupleBindingSource;
        private System.Windows.Forms.LinkLabel lkManageAppointmentsOutDated;
        private System.Windows.Forms.LinkLabel lkManageAppointmentsToAssignEmployee;
        private System.Windows.Forms.LinkLabel lkManageAppointmentsToAssignHour;
        private System.Windows.Forms.LinkLabel lkManageAppointmentsOutDatedEmployee;
        private System.Windows.Forms.LinkLabel lkManageAppointmentsToAssignHourEmployee;
        private System.Windows.Forms.BindingSource appointmentsToAssignHour;
        private System.Windows.Forms.BindingSource appointmentsToAssignEmployee;
        private System.Windows.Forms.BindingSource appointmentsOutDatedOffice;
        private System.Windows.Forms.BindingSource appointmentsToAssignHourOffice;
        private System.Windows.Forms.BindingSource appointmentsOutDatedEmployee;
        private System.Windows.Forms.BindingSource appointmentsToAssignHourEmployee;
        private System.Windows.Forms.DataGridViewImageColumn dgvAppointmentsOutDatedImportance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedObjective;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedAproximation;
        private System.Windows.Forms.DataGridViewImageColumn dgvAppointmentsToAssignHourImportance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourObjective;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourAproximation;
        private System.Windows.Forms.DataGridViewImageColumn dgvAppointmentsOutDatedOfficeImportance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedOfficeStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedOfficeTargetEmployeeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedOfficeSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedOfficeObjective;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedOfficeProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedOfficeAproximation;
        private System.Windows.Forms.DataGridViewImageColumn dgvAppointmentsToAssignHourOfficeImportance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourOfficeStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourOfficeTargetEmployeeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourOfficeSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourOfficeObjective;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourOfficeProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourOfficeAproximation;
        private System.Windows.Forms.DataGridViewImageColumn dgvAppointmentsToAssignEmployeeImportance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignEmployeeStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignEmployeeSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignEmployeeObjective;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignEmployeeProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignEmployeeAproximation;
        private System.Windows.Forms.DataGridViewImageColumn dgvAppointmentsOutDatedEmployeeImportance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedEmployeeStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedEmployeeSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedEmployeeObjective;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedEmployeeProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsOutDatedEmployeeAproximation;
        private System.Windows.Forms.DataGridViewImageColumn dgvAppointmentsToAssignHourEmployeeImportance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourEmployeeStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourEmployeeSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourEmployeeObjective;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourEmployeeProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAppointmentsToAssignHourEmployeeAproximation;
        private System.Windows.Forms.Label label1;
    }
}

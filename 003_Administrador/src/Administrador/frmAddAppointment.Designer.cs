namespace AgeComAdministrador
{
    partial class frmAddAppointment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddAppointment));
            this.gbMailbox = new System.Windows.Forms.GroupBox();
            this.cmbMailbox = new System.Windows.Forms.ComboBox();
            this.gbAddAppointment = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtProductCode5 = new System.Windows.Forms.TextBox();
            this.txtProductCode4 = new System.Windows.Forms.TextBox();
            this.txtProductCode3 = new System.Windows.Forms.TextBox();
            this.txtProductCode2 = new System.Windows.Forms.TextBox();
            this.txtProductCode1 = new System.Windows.Forms.TextBox();
            this.butSelectProduct5 = new System.Windows.Forms.Button();
            this.butSelectProduct4 = new System.Windows.Forms.Button();
            this.butSelectProduct3 = new System.Windows.Forms.Button();
            this.butSelectProduct2 = new System.Windows.Forms.Button();
            this.butSelectProduct1 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtProductDescription5 = new System.Windows.Forms.TextBox();
            this.txtProductDescription4 = new System.Windows.Forms.TextBox();
            this.txtProductDescription3 = new System.Windows.Forms.TextBox();
            this.txtProductDescription2 = new System.Windows.Forms.TextBox();
            this.txtProductDescription1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbObjective = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAction = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtActionDescription = new System.Windows.Forms.TextBox();
            this.cmbAprox = new System.Windows.Forms.ComboBox();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.butSelectClient = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.dtInit = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbFinish = new System.Windows.Forms.ComboBox();
            this.cmbInit = new System.Windows.Forms.ComboBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btAccept = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtExpiration = new System.Windows.Forms.DateTimePicker();
            this.txtClientCode = new AgendaComercial_Administrator.ClientTextBox();
            this.gbMailbox.SuspendLayout();
            this.gbAddAppointment.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMailbox
            // 
            this.gbMailbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMailbox.Controls.Add(this.cmbMailbox);
            this.gbMailbox.Location = new System.Drawing.Point(12, 12);
            this.gbMailbox.Name = "gbMailbox";
            this.gbMailbox.Size = new System.Drawing.Size(601, 55);
            this.gbMailbox.TabIndex = 0;
            this.gbMailbox.TabStop = false;
            this.gbMailbox.Text = "Buzón";
            // 
            // cmbMailbox
            // 
            this.cmbMailbox.DisplayMember = "Name";
            this.cmbMailbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMailbox.FormattingEnabled = true;
            this.cmbMailbox.Location = new System.Drawing.Point(6, 19);
            this.cmbMailbox.Name = "cmbMailbox";
            this.cmbMailbox.Size = new System.Drawing.Size(224, 21);
            this.cmbMailbox.TabIndex = 0;
            this.cmbMailbox.ValueMember = "Id";
            this.cmbMailbox.SelectedIndexChanged += new System.EventHandler(this.cmbMailbox_SelectedIndexChanged);
            // 
            // gbAddAppointment
            // 
            this.gbAddAppointment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAddAppointment.Controls.Add(this.label22);
            this.gbAddAppointment.Controls.Add(this.txtReference);
            this.gbAddAppointment.Controls.Add(this.groupBox3);
            this.gbAddAppointment.Controls.Add(this.label1);
            this.gbAddAppointment.Controls.Add(this.cmbObjective);
            this.gbAddAppointment.Controls.Add(this.label2);
            this.gbAddAppointment.Controls.Add(this.cmbAction);
            this.gbAddAppointment.Controls.Add(this.label3);
            this.gbAddAppointment.Controls.Add(this.txtActionDescription);
            this.gbAddAppointment.Controls.Add(this.cmbAprox);
            this.gbAddAppointment.Controls.Add(this.txtClientCode);
            this.gbAddAppointment.Controls.Add(this.txtClientName);
            this.gbAddAppointment.Controls.Add(this.butSelectClient);
            this.gbAddAppointment.Controls.Add(this.label10);
            this.gbAddAppointment.Controls.Add(this.dtExpiration);
            this.gbAddAppointment.Controls.Add(this.label4);
            this.gbAddAppointment.Controls.Add(this.dtInit);
            this.gbAddAppointment.Controls.Add(this.label19);
            this.gbAddAppointment.Controls.Add(this.label21);
            this.gbAddAppointment.Controls.Add(this.label18);
            this.gbAddAppointment.Controls.Add(this.cmbFinish);
            this.gbAddAppointment.Controls.Add(this.cmbInit);
            this.gbAddAppointment.Location = new System.Drawing.Point(12, 73);
            this.gbAddAppointment.MinimumSize = new System.Drawing.Size(601, 346);
            this.gbAddAppointment.Name = "gbAddAppointment";
            this.gbAddAppointment.Size = new System.Drawing.Size(601, 346);
            this.gbAddAppointment.TabIndex = 1;
            this.gbAddAppointment.TabStop = false;
            this.gbAddAppointment.Text = "Datos Cita";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtProductCode5);
            this.groupBox3.Controls.Add(this.txtProductCode4);
            this.groupBox3.Controls.Add(this.txtProductCode3);
            this.groupBox3.Controls.Add(this.txtProductCode2);
            this.groupBox3.Controls.Add(this.txtProductCode1);
            this.groupBox3.Controls.Add(this.butSelectProduct5);
            this.groupBox3.Controls.Add(this.butSelectProduct4);
            this.groupBox3.Controls.Add(this.butSelectProduct3);
            this.groupBox3.Controls.Add(this.butSelectProduct2);
            this.groupBox3.Controls.Add(this.butSelectProduct1);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtProductDescription5);
            this.groupBox3.Controls.Add(this.txtProductDescription4);
            this.groupBox3.Controls.Add(this.txtProductDescription3);
            this.groupBox3.Controls.Add(this.txtProductDescription2);
            this.groupBox3.Controls.Add(this.txtProductDescription1);
            this.groupBox3.Location = new System.Drawing.Point(6, 152);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(586, 182);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            // 
            // txtProductCode5
            // 
            this.txtProductCode5.Location = new System.Drawing.Point(36, 146);
            this.txtProductCode5.MaxLength = 5;
            this.txtProductCode5.Name = "txtProductCode5";
            this.txtProductCode5.Size = new System.Drawing.Size(58, 20);
            this.txtProductCode5.TabIndex = 18;
            this.txtProductCode5.TextChanged += new System.EventHandler(this.txtProductCode5_TextChanged);
            this.txtProductCode5.Leave += new System.EventHandler(this.txtProductCode5_Leave);
            // 
            // txtProductCode4
            // 
            this.txtProductCode4.Location = new System.Drawing.Point(36, 119);
            this.txtProductCode4.MaxLength = 5;
            this.txtProductCode4.Name = "txtProductCode4";
            this.txtProductCode4.Size = new System.Drawing.Size(58, 20);
            this.txtProductCode4.TabIndex = 14;
            this.txtProductCode4.TextChanged += new System.EventHandler(this.txtProductCode4_TextChanged);
            this.txtProductCode4.Leave += new System.EventHandler(this.txtProductCode4_Leave);
            // 
            // txtProductCode3
            // 
            this.txtProductCode3.Location = new System.Drawing.Point(36, 92);
            this.txtProductCode3.MaxLength = 5;
            this.txtProductCode3.Name = "txtProductCode3";
            this.txtProductCode3.Size = new System.Drawing.Size(58, 20);
            this.txtProductCode3.TabIndex = 10;
            this.txtProductCode3.TextChanged += new System.EventHandler(this.txtProductCode3_TextChanged);
            this.txtProductCode3.Leave += new System.EventHandler(this.txtProductCode3_Leave);
            // 
            // txtProductCode2
            // 
            this.txtProductCode2.Location = new System.Drawing.Point(36, 65);
            this.txtProductCode2.MaxLength = 5;
            this.txtProductCode2.Name = "txtProductCode2";
            this.txtProductCode2.Size = new System.Drawing.Size(58, 20);
            this.txtProductCode2.TabIndex = 6;
            this.txtProductCode2.TextChanged += new System.EventHandler(this.txtProductCode2_TextChanged);
            this.txtProductCode2.Leave += new System.EventHandler(this.txtProductCode2_Leave);
            // 
            // txtProductCode1
            // 
            this.txtProductCode1.Location = new System.Drawing.Point(36, 39);
            this.txtProductCode1.MaxLength = 5;
            this.txtProductCode1.Name = "txtProductCode1";
            this.txtProductCode1.Size = new System.Drawing.Size(58, 20);
            this.txtProductCode1.TabIndex = 2;
            this.txtProductCode1.TextChanged += new System.EventHandler(this.txtProductCode1_TextChanged);
            this.txtProductCode1.Leave += new System.EventHandler(this.txtProductCode1_Leave);
            // 
            // butSelectProduct5
            // 
            this.butSelectProduct5.Image = ((System.Drawing.Image)(resources.GetObject("butSelectProduct5.Image")));
            this.butSelectProduct5.Location = new System.Drawing.Point(98, 145);
            this.butSelectProduct5.Name = "butSelectProduct5";
            this.butSelectProduct5.Size = new System.Drawing.Size(23, 23);
            this.butSelectProduct5.TabIndex = 19;
            this.butSelectProduct5.UseVisualStyleBackColor = true;
            this.butSelectProduct5.Click += new System.EventHandler(this.butSelectProduct5_Click);
            // 
            // butSelectProduct4
            // 
            this.butSelectProduct4.Image = ((System.Drawing.Image)(resources.GetObject("butSelectProduct4.Image")));
            this.butSelectProduct4.Location = new System.Drawing.Point(98, 118);
            this.butSelectProduct4.Name = "butSelectProduct4";
            this.butSelectProduct4.Size = new System.Drawing.Size(23, 23);
            this.butSelectProduct4.TabIndex = 15;
            this.butSelectProduct4.UseVisualStyleBackColor = true;
            this.butSelectProduct4.Click += new System.EventHandler(this.butSelectProduct4_Click);
            // 
            // butSelectProduct3
            // 
            this.butSelectProduct3.Image = ((System.Drawing.Image)(resources.GetObject("butSelectProduct3.Image")));
            this.butSelectProduct3.Location = new System.Drawing.Point(98, 91);
            this.butSelectProduct3.Name = "butSelectProduct3";
            this.butSelectProduct3.Size = new System.Drawing.Size(23, 23);
            this.butSelectProduct3.TabIndex = 11;
            this.butSelectProduct3.UseVisualStyleBackColor = true;
            this.butSelectProduct3.Click += new System.EventHandler(this.butSelectProduct3_Click);
            // 
            // butSelectProduct2
            // 
            this.butSelectProduct2.Image = ((System.Drawing.Image)(resources.GetObject("butSelectProduct2.Image")));
            this.butSelectProduct2.Location = new System.Drawing.Point(98, 64);
            this.butSelectProduct2.Name = "butSelectProduct2";
            this.butSelectProduct2.Size = new System.Drawing.Size(23, 23);
            this.butSelectProduct2.TabIndex = 7;
            this.butSelectProduct2.UseVisualStyleBackColor = true;
            this.butSelectProduct2.Click += new System.EventHandler(this.butSelectProduct2_Click);
            // 
            // butSelectProduct1
            // 
            this.butSelectProduct1.Image = ((System.Drawing.Image)(resources.GetObject("butSelectProduct1.Image")));
            this.butSelectProduct1.Location = new System.Drawing.Point(98, 37);
            this.butSelectProduct1.Name = "butSelectProduct1";
            this.butSelectProduct1.Size = new System.Drawing.Size(23, 23);
            this.butSelectProduct1.TabIndex = 3;
            this.butSelectProduct1.UseVisualStyleBackColor = true;
            this.butSelectProduct1.Click += new System.EventHandler(this.butSelectProduct1_Click);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.SystemColors.Control;
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Location = new System.Drawing.Point(6, 146);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(21, 21);
            this.label27.TabIndex = 17;
            this.label27.Text = "5";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.SystemColors.Control;
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Location = new System.Drawing.Point(6, 119);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(21, 21);
            this.label26.TabIndex = 13;
            this.label26.Text = "4";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.SystemColors.Control;
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Location = new System.Drawing.Point(6, 92);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(21, 21);
            this.label25.TabIndex = 9;
            this.label25.Text = "3";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.SystemColors.Control;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Location = new System.Drawing.Point(6, 65);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 21);
            this.label15.TabIndex = 5;
            this.label15.Text = "2";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.SystemColors.Control;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Location = new System.Drawing.Point(6, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 21);
            this.label14.TabIndex = 1;
            this.label14.Text = "1";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(33, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(383, 19);
            this.label5.TabIndex = 0;
            this.label5.Text = "Producto";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtProductDescription5
            // 
            this.txtProductDescription5.Location = new System.Drawing.Point(127, 146);
            this.txtProductDescription5.Name = "txtProductDescription5";
            this.txtProductDescription5.ReadOnly = true;
            this.txtProductDescription5.Size = new System.Drawing.Size(289, 20);
            this.txtProductDescription5.TabIndex = 20;
            // 
            // txtProductDescription4
            // 
            this.txtProductDescription4.Location = new System.Drawing.Point(127, 119);
            this.txtProductDescription4.Name = "txtProductDescription4";
            this.txtProductDescription4.ReadOnly = true;
            this.txtProductDescription4.Size = new System.Drawing.Size(289, 20);
            this.txtProductDescription4.TabIndex = 16;
            // 
            // txtProductDescription3
            // 
            this.txtProductDescription3.Location = new System.Drawing.Point(127, 92);
            this.txtProductDescription3.Name = "txtProductDescription3";
            this.txtProductDescription3.ReadOnly = true;
            this.txtProductDescription3.Size = new System.Drawing.Size(289, 20);
            this.txtProductDescription3.TabIndex = 12;
            // 
            // txtProductDescription2
            // 
            this.txtProductDescription2.Location = new System.Drawing.Point(127, 65);
            this.txtProductDescription2.Name = "txtProductDescription2";
            this.txtProductDescription2.ReadOnly = true;
            this.txtProductDescription2.Size = new System.Drawing.Size(289, 20);
            this.txtProductDescription2.TabIndex = 8;
            // 
            // txtProductDescription1
            // 
            this.txtProductDescription1.Location = new System.Drawing.Point(127, 38);
            this.txtProductDescription1.Name = "txtProductDescription1";
            this.txtProductDescription1.ReadOnly = true;
            this.txtProductDescription1.Size = new System.Drawing.Size(289, 20);
            this.txtProductDescription1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Motivo:";
            // 
            // cmbObjective
            // 
            this.cmbObjective.DisplayMember = "Description";
            this.cmbObjective.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbObjective.FormattingEnabled = true;
            this.cmbObjective.Location = new System.Drawing.Point(85, 125);
            this.cmbObjective.Name = "cmbObjective";
            this.cmbObjective.Size = new System.Drawing.Size(187, 21);
            this.cmbObjective.TabIndex = 16;
            this.cmbObjective.ValueMember = "ID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Acción:";
            // 
            // cmbAction
            // 
            this.cmbAction.DisplayMember = "Code";
            this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAction.DropDownWidth = 310;
            this.cmbAction.FormattingEnabled = true;
            this.cmbAction.Location = new System.Drawing.Point(85, 99);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(103, 21);
            this.cmbAction.TabIndex = 13;
            this.cmbAction.ValueMember = "Code";
            this.cmbAction.SelectedIndexChanged += new System.EventHandler(this.cmbAction_SelectedIndexChanged);
            this.cmbAction.DropDownClosed += new System.EventHandler(this.cmbAction_DropDownClosed);
            this.cmbAction.DropDown += new System.EventHandler(this.cmbAction_DropDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Aproximación:";
            // 
            // txtActionDescription
            // 
            this.txtActionDescription.Location = new System.Drawing.Point(194, 99);
            this.txtActionDescription.Name = "txtActionDescription";
            this.txtActionDescription.ReadOnly = true;
            this.txtActionDescription.Size = new System.Drawing.Size(304, 20);
            this.txtActionDescription.TabIndex = 14;
            // 
            // cmbAprox
            // 
            this.cmbAprox.DisplayMember = "Description";
            this.cmbAprox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAprox.FormattingEnabled = true;
            this.cmbAprox.Location = new System.Drawing.Point(85, 72);
            this.cmbAprox.Name = "cmbAprox";
            this.cmbAprox.Size = new System.Drawing.Size(176, 21);
            this.cmbAprox.TabIndex = 11;
            this.cmbAprox.ValueMember = "ID";
            // 
            // txtClientName
            // 
            this.txtClientName.Location = new System.Drawing.Point(220, 46);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.ReadOnly = true;
            this.txtClientName.Size = new System.Drawing.Size(308, 20);
            this.txtClientName.TabIndex = 9;
            // 
            // butSelectClient
            // 
            this.butSelectClient.Image = global::AgeComAdministrador.Properties.Resources.Search;
            this.butSelectClient.Location = new System.Drawing.Point(191, 44);
            this.butSelectClient.Name = "butSelectClient";
            this.butSelectClient.Size = new System.Drawing.Size(23, 23);
            this.butSelectClient.TabIndex = 8;
            this.butSelectClient.UseVisualStyleBackColor = true;
            this.butSelectClient.Click += new System.EventHandler(this.butSelectClient_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Cliente:";
            // 
            // dtInit
            // 
            this.dtInit.CustomFormat = "dddd dd/MM/yyyy";
            this.dtInit.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtInit.Location = new System.Drawing.Point(85, 20);
            this.dtInit.Name = "dtInit";
            this.dtInit.Size = new System.Drawing.Size(166, 20);
            this.dtInit.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 26);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Fecha:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(397, 23);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(50, 13);
            this.label21.TabIndex = 4;
            this.label21.Text = "Hora Fin:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(257, 23);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(61, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "Hora Inicio:";
            // 
            // cmbFinish
            // 
            this.cmbFinish.FormatString = "s";
            this.cmbFinish.FormattingEnabled = true;
            this.cmbFinish.Location = new System.Drawing.Point(453, 20);
            this.cmbFinish.Name = "cmbFinish";
            this.cmbFinish.Size = new System.Drawing.Size(139, 21);
            this.cmbFinish.TabIndex = 5;
            this.cmbFinish.DropDownClosed += new System.EventHandler(this.cmbFinish_DropDownClosed);
            this.cmbFinish.DropDown += new System.EventHandler(this.cmbFinish_DropDown);
            // 
            // cmbInit
            // 
            this.cmbInit.FormattingEnabled = true;
            this.cmbInit.Items.AddRange(new object[] {
            "8:00",
            "8:30",
            "9:00",
            "9:30",
            "10:00",
            "10:30",
            "11:00",
            "11:30",
            "12:00",
            "12:30",
            "13:00",
            "13:30",
            "14:00",
            "14:30",
            "15:00",
            "15:30",
            "16:00",
            "16:30",
            "17:00",
            "17:30",
            "18:00",
            "18:30",
            "19:00",
            "19:30",
            "20:00"});
            this.cmbInit.Location = new System.Drawing.Point(324, 20);
            this.cmbInit.Name = "cmbInit";
            this.cmbInit.Size = new System.Drawing.Size(67, 21);
            this.cmbInit.TabIndex = 3;
            this.cmbInit.SelectedIndexChanged += new System.EventHandler(this.cmbInit_SelectedIndexChanged);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(538, 428);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Cancelar";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btAccept
            // 
            this.btAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAccept.Location = new System.Drawing.Point(457, 428);
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(75, 23);
            this.btAccept.TabIndex = 2;
            this.btAccept.Text = "Aceptar";
            this.btAccept.UseVisualStyleBackColor = true;
            this.btAccept.Click += new System.EventHandler(this.btAccept_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(281, 128);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(62, 13);
            this.label22.TabIndex = 17;
            this.label22.Text = "Referencia:";
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(360, 125);
            this.txtReference.MaxLength = 22;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(197, 20);
            this.txtReference.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(275, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Fecha Caducidad:";
            // 
            // dtExpiration
            // 
            this.dtExpiration.CustomFormat = "dddd dd/MM/yyyy";
            this.dtExpiration.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtExpiration.Location = new System.Drawing.Point(375, 73);
            this.dtExpiration.Name = "dtExpiration";
            this.dtExpiration.Size = new System.Drawing.Size(166, 20);
            this.dtExpiration.TabIndex = 1;
            // 
            // txtClientCode
            // 
            this.txtClientCode.Location = new System.Drawing.Point(85, 46);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Number = null;
            this.txtClientCode.NumberOk = false;
            this.txtClientCode.Size = new System.Drawing.Size(100, 20);
            this.txtClientCode.TabIndex = 7;
            this.txtClientCode.TextChanged += new System.EventHandler(this.txtClientCode_TextChanged);
            this.txtClientCode.Leave += new System.EventHandler(this.txtClientCode_Leave);
            // 
            // frmAddAppointment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(625, 463);
            this.Controls.Add(this.btAccept);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.gbAddAppointment);
            this.Controls.Add(this.gbMailbox);
            this.MinimumSize = new System.Drawing.Size(641, 501);
            this.Name = "frmAddAppointment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alta de citas";
            this.Load += new System.EventHandler(this.frmAddAppointment_Load);
            this.gbMailbox.ResumeLayout(false);
            this.gbAddAppointment.ResumeLayout(false);
            this.gbAddAppointment.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbMailbox;
        private System.Windows.Forms.ComboBox cmbMailbox;
        private System.Windows.Forms.GroupBox gbAddAppointment;
        private System.Windows.Forms.DateTimePicker dtInit;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbFinish;
        private System.Windows.Forms.ComboBox cmbInit;
        private System.Windows.Forms.TextBox txtClientName;
        private System.Windows.Forms.Button butSelectClient;
        private System.Windows.Forms.Label label10;
        private AgendaComercial_Administrator.ClientTextBox txtClientCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbAction;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtActionDescription;
        private System.Windows.Forms.ComboBox cmbAprox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbObjective;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtProductCode5;
        private System.Windows.Forms.TextBox txtProductCode4;
        private System.Windows.Forms.TextBox txtProductCode3;
        private System.Windows.Forms.TextBox txtProductCode2;
        private System.Windows.Forms.TextBox txtProductCode1;
        private System.Windows.Forms.Button butSelectProduct5;
        private System.Windows.Forms.Button butSelectProduct4;
        private System.Windows.Forms.Button butSelectProduct3;
        private System.Windows.Forms.Button butSelectProduct2;
        private System.Windows.Forms.Button butSelectProduct1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtProductDescription5;
        private System.Windows.Forms.TextBox txtProductDescription4;
        private System.Windows.Forms.TextBox txtProductDescription3;
        private System.Windows.Forms.TextBox txtProductDescription2;
        private System.Windows.Forms.TextBox txtProductDescription1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btAccept;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtReference;
        private System.Windows.Forms.DateTimePicker dtExpiration;
        private System.Windows.Forms.Label label4;
    }
}

/*
 * Collects appointment search criteria (date range, target employee, client, approximation,
 * category, action, objective, appointment result, product result and product) and runs the search
 * when Buscar is clicked. The constructor fills every combo from the master tables and preselects
 * the current user. Text and combo handlers resolve the client and product and keep the two result
 * combos and the product fields in agreement through SetState. On accept, a SearchFilter is built
 * from the controls. An employee with a non-empty code gets a custom view of that account's shared
 * calendar; otherwise a reusable frmSearch window is shown and PrintManager.Data receives a report
 * snapshot. The initializing flag is shared by all handlers as a reentrancy guard, so changes made
 * in code do not set off further handler logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.Logs;
using AgendaComercial_AddIn.Masters;
using Entities;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Search panel user control. Its state is the selected items of the combos plus the resolved
    /// Client and Product properties, which only the lookup handlers and selection dialogs set.
    /// </summary>
    internal class panSearch : UserControl
    {
        #region Designer Fields

        /// <summary>
        /// Owns the two binding sources; Dispose releases it together with them.
        /// </summary>
        private IContainer components;
        private ComboBox cmbUser;
        private Button butSelectProduct;
        private Label label4;
        private ComboBox cmbResult;
        private Button butSelectClient;
        private DateTimePicker dtDateTo;
        private TextBox txtActionDescription;
        private Label label3;
        private TextBox txtProductDescription;
        private Label label5;
        private ComboBox cmbObjective;
        private TextBox txtClientName;
        private ComboBox cmbAprox;
        private TextBox txtProductCode;
        private ComboBox cmbActionCode;
        private DateTimePicker dtDateFrom;
        /// <summary>
        /// Besides Text, the client box carries Number and NumberOk, which the lookup handlers set
        /// to the resolved client's code and true.
        /// </summary>
        private ClientTextBox txtClientCode;
        private Label label2;
        private Label label6;
        private Label label10;
        private Button butAccept;
        private Label label9;
        private Label label7;
        private Label label8;
        /// <summary>
        /// Shared by cmbActionCode and the CompleteDescription binding on txtActionDescription, so
        /// choosing an action also updates its description through the common current item.
        /// </summary>
        private BindingSource appointmentActionBindingSource;
        /// <summary>
        /// Feeds cmbUser with Name shown and Code as the value; FillMasters and cmbUser_DropDown
        /// replace its list.
        /// </summary>
        private BindingSource userBindingSource;
        private Panel panEmployee;
        private Panel panClient;
        private Panel panOtherInfo;
        private Panel panClientInfo;
        private Panel panAproximation;
        private Panel panAllAproximation;
        private ComboBox cmbCategory;
        private Label label13;
        private Panel panCategory;
        private Panel panAproximation_Category;
        private ComboBox cmbProductResult;
        private Label label14;
        #endregion

        #region Private Fields

        /// <summary>
        /// Created on the first search without an employee code and reused after that;
        /// SearchForm_FormClosed disposes it and sets it back to null.
        /// </summary>
        private frmSearch SearchForm;
        /// <summary>
        /// Static, so every instance of this panel shares one value: the office whose users were
        /// last loaded into a user list.
        /// </summary>
        private static Office CurrentOffice;
        /// <summary>
        /// Action that was selected when the action list was opened, restored on close if nothing
        /// is selected.
        /// </summary>
        private object lastSelected;
        /// <summary>
        /// Starts true, so events raised during InitializeComponent and the constructor return
        /// early. Each handler sets it while it changes other controls, so the nested events those
        /// changes raise also return at once.
        /// </summary>
        private bool initializing = true;
        #endregion

        #region Designer Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: components is released only on an explicit dispose, not
            // during finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.cmbUser = new ComboBox();
            this.userBindingSource = new BindingSource(this.components);
            this.label4 = new Label();
            this.cmbResult = new ComboBox();
            this.dtDateTo = new DateTimePicker();
            this.txtActionDescription = new TextBox();
            this.appointmentActionBindingSource = new BindingSource(this.components);
            this.label3 = new Label();
            this.txtProductDescription = new TextBox();
            this.label5 = new Label();
            this.cmbObjective = new ComboBox();
            this.txtClientName = new TextBox();
            this.cmbAprox = new ComboBox();
            this.txtProductCode = new TextBox();
            this.cmbActionCode = new ComboBox();
            this.dtDateFrom = new DateTimePicker();
            this.txtClientCode = new ClientTextBox();
            this.label2 = new Label();
            this.label6 = new Label();
            this.label10 = new Label();
            this.butAccept = new Button();
            this.label9 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.panEmployee = new Panel();
            this.panClient = new Panel();
            this.butSelectClient = new Button();
            this.panOtherInfo = new Panel();
            this.butSelectProduct = new Button();
            this.cmbProductResult = new ComboBox();
            this.label14 = new Label();
            this.cmbCategory = new ComboBox();
            this.label13 = new Label();
            this.panClientInfo = new Panel();
            this.panAproximation = new Panel();
            this.panAllAproximation = new Panel();
            this.panCategory = new Panel();
            this.panAproximation_Category = new Panel();
            ((ISupportInitialize)this.userBindingSource).BeginInit();
            ((ISupportInitialize)this.appointmentActionBindingSource).BeginInit();
            this.panEmployee.SuspendLayout();
            this.panClient.SuspendLayout();
            this.panOtherInfo.SuspendLayout();
            this.panClientInfo.SuspendLayout();
            this.panAproximation.SuspendLayout();
            this.panAllAproximation.SuspendLayout();
            this.panCategory.SuspendLayout();
            this.panAproximation_Category.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbUser
            // 
            this.cmbUser.DataSource = this.userBindingSource;
            this.cmbUser.DisplayMember = "Name";
            this.cmbUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Location = new Point(124, 5);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new Size(275, 21);
            this.cmbUser.TabIndex = 1;
            this.cmbUser.ValueMember = "Code";
            this.cmbUser.DropDown += new EventHandler(this.cmbUser_DropDown);
            // 
            // userBindingSource
            // 
            this.userBindingSource.DataSource = typeof(User);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(406, 9);
            this.label4.Name = "label4";
            this.label4.Size = new Size(85, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Fecha Desde:";
            // 
            // cmbResult
            // 
            this.cmbResult.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbResult.FormattingEnabled = true;
            this.cmbResult.Location = new Point(124, 61);
            this.cmbResult.Name = "cmbResult";
            this.cmbResult.Size = new Size(189, 21);
            this.cmbResult.TabIndex = 10;
            this.cmbResult.SelectedIndexChanged += new EventHandler(this.cmbResult_SelectedIndexChanged);
            // 
            // dtDateTo
            // 
            this.dtDateTo.Format = DateTimePickerFormat.Short;
            this.dtDateTo.Location = new Point(687, 4);
            this.dtDateTo.Name = "dtDateTo";
            this.dtDateTo.Size = new Size(96, 21);
            this.dtDateTo.TabIndex = 5;
            // 
            // txtActionDescription
            // 
            this.txtActionDescription.DataBindings.Add(new Binding("Text", this.appointmentActionBindingSource, "CompleteDescription", true));
            this.txtActionDescription.Location = new Point(223, 4);
            this.txtActionDescription.Name = "txtActionDescription";
            this.txtActionDescription.ReadOnly = true;
            this.txtActionDescription.Size = new Size(254, 21);
            this.txtActionDescription.TabIndex = 2;
            // 
            // appointmentActionBindingSource
            // 
            this.appointmentActionBindingSource.DataSource = typeof(AppointmentAction);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 64);
            this.label3.Name = "label3";
            this.label3.Size = new Size(95, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Resultado Cita:";
            // 
            // txtProductDescription
            // 
            this.txtProductDescription.Location = new Point(214, 33);
            this.txtProductDescription.Name = "txtProductDescription";
            this.txtProductDescription.ReadOnly = true;
            this.txtProductDescription.Size = new Size(297, 21);
            this.txtProductDescription.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(600, 9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(81, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Fecha Hasta:";
            // 
            // cmbObjective
            // 
            this.cmbObjective.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbObjective.FormattingEnabled = true;
            this.cmbObjective.Location = new Point(594, 4);
            this.cmbObjective.Name = "cmbObjective";
            this.cmbObjective.Size = new Size(189, 21);
            this.cmbObjective.TabIndex = 4;
            // 
            // txtClientName
            // 
            this.txtClientName.Location = new Point(243, 4);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.ReadOnly = true;
            this.txtClientName.Size = new Size(364, 21);
            this.txtClientName.TabIndex = 3;
            // 
            // cmbAprox
            // 
            this.cmbAprox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAprox.FormattingEnabled = true;
            this.cmbAprox.Location = new Point(124, 5);
            this.cmbAprox.Name = "cmbAprox";
            this.cmbAprox.Size = new Size(163, 21);
            this.cmbAprox.TabIndex = 1;
            this.cmbAprox.SelectedIndexChanged += new EventHandler(this.cmbAprox_SelectedIndexChanged);
            // 
            // txtProductCode
            // 
            this.txtProductCode.Location = new Point(124, 33);
            this.txtProductCode.MaxLength = 5;
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new Size(58, 21);
            this.txtProductCode.TabIndex = 6;
            this.txtProductCode.TextChanged += new EventHandler(this.txtProductCode_TextChanged);
            this.txtProductCode.Leave += new EventHandler(this.txtProductCode_Leave);
            // 
            // cmbActionCode
            // 
            this.cmbActionCode.DataSource = this.appointmentActionBindingSource;
            this.cmbActionCode.DisplayMember = "Code";
            this.cmbActionCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbActionCode.DropDownWidth = 300;
            this.cmbActionCode.Font = new Font("Verdana", 8.25F);
            this.cmbActionCode.FormattingEnabled = true;
            this.cmbActionCode.Location = new Point(124, 4);
            this.cmbActionCode.Name = "cmbActionCode";
            this.cmbActionCode.Size = new Size(93, 21);
            this.cmbActionCode.TabIndex = 1;
            this.cmbActionCode.ValueMember = "Code";
            this.cmbActionCode.DropDownClosed += new EventHandler(this.cmbActionCode_DropDownClosed);
            this.cmbActionCode.DropDown += new EventHandler(this.cmbActionCode_DropDown);
            // 
            // dtDateFrom
            // 
            this.dtDateFrom.Format = DateTimePickerFormat.Short;
            this.dtDateFrom.Location = new Point(497, 4);
            this.dtDateFrom.Name = "dtDateFrom";
            this.dtDateFrom.Size = new Size(97, 21);
            this.dtDateFrom.TabIndex = 3;
            // 
            // txtClientCode
            // 
            this.txtClientCode.CharacterCasing = CharacterCasing.Upper;
            this.txtClientCode.Number = "";
            this.txtClientCode.NumberOk = false;
            this.txtClientCode.Location = new Point(119, 4);
            this.txtClientCode.MaxLength = 10;
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Size = new Size(90, 21);
            this.txtClientCode.TabIndex = 1;
            this.txtClientCode.TextChanged += new EventHandler(this.txtClientCode_TextChanged);
            this.txtClientCode.Leave += new EventHandler(this.txtClientCode_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Cliente:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(520, 7);
            this.label6.Name = "label6";
            this.label6.Size = new Size(49, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Motivo:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(3, 9);
            this.label10.Name = "label10";
            this.label10.Size = new Size(115, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Empleado Destino:";
            // 
            // butAccept
            // 
            this.butAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.butAccept.Location = new Point(846, 59);
            this.butAccept.Name = "butAccept";
            this.butAccept.Size = new Size(101, 23);
            this.butAccept.TabIndex = 11;
            this.butAccept.Text = "Buscar";
            this.butAccept.UseVisualStyleBackColor = true;
            this.butAccept.Click += new EventHandler(this.butAccept_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(3, 37);
            this.label9.Name = "label9";
            this.label9.Size = new Size(62, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Producto:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(3, 8);
            this.label7.Name = "label7";
            this.label7.Size = new Size(90, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Aproximación:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(3, 7);
            this.label8.Name = "label8";
            this.label8.Size = new Size(49, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Acción:";
            // 
            // panEmployee
            // 
            this.panEmployee.Controls.Add(this.label10);
            this.panEmployee.Controls.Add(this.cmbUser);
            this.panEmployee.Controls.Add(this.dtDateFrom);
            this.panEmployee.Controls.Add(this.label5);
            this.panEmployee.Controls.Add(this.label4);
            this.panEmployee.Controls.Add(this.dtDateTo);
            this.panEmployee.Dock = DockStyle.Top;
            this.panEmployee.Location = new Point(0, 0);
            this.panEmployee.Name = "panEmployee";
            this.panEmployee.Size = new Size(950, 32);
            this.panEmployee.TabIndex = 0;
            // 
            // panClient
            // 
            this.panClient.Controls.Add(this.txtClientName);
            this.panClient.Controls.Add(this.label2);
            this.panClient.Controls.Add(this.txtClientCode);
            this.panClient.Controls.Add(this.butSelectClient);
            this.panClient.Dock = DockStyle.Top;
            this.panClient.Location = new Point(0, 0);
            this.panClient.Name = "panClient";
            this.panClient.Size = new Size(950, 29);
            this.panClient.TabIndex = 1;
            // 
            // butSelectClient
            // 
            this.butSelectClient.Image = Properties.Resources.Search;
            this.butSelectClient.Location = new Point(214, 3);
            this.butSelectClient.Name = "butSelectClient";
            this.butSelectClient.Size = new Size(23, 23);
            this.butSelectClient.TabIndex = 2;
            this.butSelectClient.UseVisualStyleBackColor = true;
            this.butSelectClient.Click += new EventHandler(this.butSelectClient_Click);
            // 
            // panOtherInfo
            // 
            this.panOtherInfo.Controls.Add(this.butAccept);
            this.panOtherInfo.Controls.Add(this.label8);
            this.panOtherInfo.Controls.Add(this.label9);
            this.panOtherInfo.Controls.Add(this.label6);
            this.panOtherInfo.Controls.Add(this.butSelectProduct);
            this.panOtherInfo.Controls.Add(this.cmbActionCode);
            this.panOtherInfo.Controls.Add(this.cmbProductResult);
            this.panOtherInfo.Controls.Add(this.cmbResult);
            this.panOtherInfo.Controls.Add(this.txtProductCode);
            this.panOtherInfo.Controls.Add(this.txtActionDescription);
            this.panOtherInfo.Controls.Add(this.label14);
            this.panOtherInfo.Controls.Add(this.label3);
            this.panOtherInfo.Controls.Add(this.cmbObjective);
            this.panOtherInfo.Controls.Add(this.txtProductDescription);
            this.panOtherInfo.Dock = DockStyle.Top;
            this.panOtherInfo.Location = new Point(0, 92);
            this.panOtherInfo.Name = "panOtherInfo";
            this.panOtherInfo.Size = new Size(950, 88);
            this.panOtherInfo.TabIndex = 3;
            // 
            // butSelectProduct
            // 
            this.butSelectProduct.Image = Properties.Resources.Search;
            this.butSelectProduct.Location = new Point(186, 32);
            this.butSelectProduct.Name = "butSelectProduct";
            this.butSelectProduct.Size = new Size(23, 23);
            this.butSelectProduct.TabIndex = 7;
            this.butSelectProduct.UseVisualStyleBackColor = true;
            this.butSelectProduct.Click += new EventHandler(this.butSelectProduct_Click);
            // 
            // cmbProductResult
            // 
            this.cmbProductResult.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProductResult.FormattingEnabled = true;
            this.cmbProductResult.Location = new Point(594, 31);
            this.cmbProductResult.Name = "cmbProductResult";
            this.cmbProductResult.Size = new Size(189, 21);
            this.cmbProductResult.TabIndex = 10;
            this.cmbProductResult.SelectedIndexChanged += new EventHandler(this.cmbProductResult_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(520, 34);
            this.label14.Name = "label14";
            this.label14.Size = new Size(68, 13);
            this.label14.TabIndex = 9;
            this.label14.Text = "Resultado:";
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new Point(83, 4);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new Size(189, 21);
            this.cmbCategory.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(9, 8);
            this.label13.Name = "label13";
            this.label13.Size = new Size(68, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Categoría:";
            // 
            // panClientInfo
            // 
            this.panClientInfo.AutoSize = true;
            this.panClientInfo.Controls.Add(this.panClient);
            this.panClientInfo.Dock = DockStyle.Top;
            this.panClientInfo.Location = new Point(0, 32);
            this.panClientInfo.Name = "panClientInfo";
            this.panClientInfo.Size = new Size(950, 29);
            this.panClientInfo.TabIndex = 1;
            // 
            // panAproximation
            // 
            this.panAproximation.Controls.Add(this.label7);
            this.panAproximation.Controls.Add(this.cmbAprox);
            this.panAproximation.Dock = DockStyle.Left;
            this.panAproximation.Location = new Point(0, 0);
            this.panAproximation.Name = "panAproximation";
            this.panAproximation.Size = new Size(511, 31);
            this.panAproximation.TabIndex = 0;
            // 
            // panAllAproximation
            // 
            this.panAllAproximation.Controls.Add(this.panAproximation);
            this.panAllAproximation.Dock = DockStyle.Left;
            this.panAllAproximation.Location = new Point(0, 0);
            this.panAllAproximation.Name = "panAllAproximation";
            this.panAllAproximation.Size = new Size(511, 31);
            this.panAllAproximation.TabIndex = 0;
            // 
            // panCategory
            // 
            this.panCategory.Controls.Add(this.label13);
            this.panCategory.Controls.Add(this.cmbCategory);
            this.panCategory.Dock = DockStyle.Left;
            this.panCategory.Location = new Point(511, 0);
            this.panCategory.Name = "panCategory";
            this.panCategory.Size = new Size(399, 31);
            this.panCategory.TabIndex = 1;
            // 
            // panAproximation_Category
            // 
            this.panAproximation_Category.Controls.Add(this.panCategory);
            this.panAproximation_Category.Controls.Add(this.panAllAproximation);
            this.panAproximation_Category.Dock = DockStyle.Top;
            this.panAproximation_Category.Location = new Point(0, 61);
            this.panAproximation_Category.Name = "panAproximation_Category";
            this.panAproximation_Category.Size = new Size(950, 31);
            this.panAproximation_Category.TabIndex = 2;
            // 
            // panSearch
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.White;
            this.Controls.Add(this.panOtherInfo);
            this.Controls.Add(this.panAproximation_Category);
            this.Controls.Add(this.panClientInfo);
            this.Controls.Add(this.panEmployee);
            this.Font = new Font("Verdana", 8.25F);
            this.MinimumSize = new Size(950, 200);
            this.Name = "panSearch";
            this.Size = new Size(950, 209);
            ((ISupportInitialize)this.userBindingSource).EndInit();
            ((ISupportInitialize)this.appointmentActionBindingSource).EndInit();
            this.panEmployee.ResumeLayout(false);
            this.panEmployee.PerformLayout();
            this.panClient.ResumeLayout(false);
            this.panClient.PerformLayout();
            this.panOtherInfo.ResumeLayout(false);
            this.panOtherInfo.PerformLayout();
            this.panClientInfo.ResumeLayout(false);
            this.panAproximation.ResumeLayout(false);
            this.panAproximation.PerformLayout();
            this.panAllAproximation.ResumeLayout(false);
            this.panCategory.ResumeLayout(false);
            this.panCategory.PerformLayout();
            this.panAproximation_Category.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Private Properties - from UI

        /// <summary>
        /// Gets or sets the searched DateTimeFrom.
        /// </summary>
        private DateTime DateTimeFrom
        {
            // Date drops the time part, so the filter starts at midnight of the chosen day.
            // MakeReport reads the raw Value instead.
            get { return dtDateFrom.Value.Date; }
            set { dtDateFrom.Value = value; }
        }

        /// <summary>
        /// Gets or sets the searched DateTimeTo.
        /// </summary>
        private DateTime DateTimeTo
        {
            // Also date only. A filter for a single day therefore has DateFrom equal to DateTo,
            // and the inclusive handling is left to the filter's consumer.
            get { return dtDateTo.Value.Date; }
            set { dtDateTo.Value = value; }
        }

        /// <summary>
        /// Gets or sets the searched Aproximation.
        /// </summary>
        private Duple Aproximation
        {
            // as-cast gives null when nothing is selected; the Duple.Empty entry at index 0 is
            // passed on as the "no filter" value.
            get { return cmbAprox.SelectedItem as Duple; }
            set { cmbAprox.SelectedItem = value; }
        }

        /// <summary>
        /// Gets or sets the searched Category.
        /// </summary>
        private Duple Category
        {
            // Same pattern as Aproximation: Duple.Empty at index 0, null when there is no
            // selection.
            get { return cmbCategory.SelectedItem as Duple; }
            set { cmbCategory.SelectedItem = value; }
        }

        /// <summary>
        /// Gets or sets the searched Objective.
        /// </summary>
        private Duple Objective
        {
            // Reads the objective combo, filled with Duple.Empty followed by the objective master
            // table.
            get { return cmbObjective.SelectedItem as Duple; }
            set { cmbObjective.SelectedItem = value; }
        }

        /// <summary>
        /// Gets or sets the searched Result.
        /// </summary>
        private Duple Result
        {
            // The result combo also holds the fixed SR and CR entries at indexes 1 and 2, ahead of
            // the master rows.
            get { return cmbResult.SelectedItem as Duple; }
            set { cmbResult.SelectedItem = value; }
        }

        /// <summary>
        /// Gets or sets the searched ProductResult.
        /// </summary>
        private Duple ProductResult
        {
            // Mirrors Result: same Empty, SR, CR prefix followed by the product result master
            // rows.
            get { return cmbProductResult.SelectedItem as Duple; }
            set { cmbProductResult.SelectedItem = value; }
        }

        /// <summary>
        /// Gets or sets the searched Action.
        /// </summary>
        private AppointmentAction Action
        {
            // Returns AppointmentAction.Empty when the first entry is chosen; null only when there
            // is no selection at all.
            get { return cmbActionCode.SelectedItem as AppointmentAction; }
            set { cmbActionCode.SelectedItem = value; }
        }

        /// <summary>
        /// Gets or sets the searched User.
        /// </summary>
        private User User
        {
            get { return cmbUser.SelectedItem as User; }
            set { cmbUser.SelectedItem = value; }
        }

        /// <summary>
        /// Gets or sets the searched Client.
        /// </summary>
        private Client Client { get; set; }

        /// <summary>
        /// Gets or sets the searched Product.
        /// </summary>
        private Product Product { get; set; }

        /// <summary>
        /// Gets the selected ID from a control.
        /// </summary>
        /// <param name="ctrl">The control.</param>
        /// <returns>The selected ID.</returns>
        private static string GetSelectedID(ComboBox ctrl)
        {
            // Returns the Duple's ID or the action's Code, depending on the item type; for any
            // other item type or no selection it returns an empty string.
            if (ctrl.SelectedItem != null)
            {
                Duple duple = ctrl.SelectedItem as Duple;
                if (duple != null)
                {
                    return duple.ID;
                }
                AppointmentAction action = ctrl.SelectedItem as AppointmentAction;
                if (action != null)
                {
                    return action.Code;
                }
            }
            return string.Empty;
        }
        #endregion

        #region Public Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="panSearch"/> class.
        /// </summary>
        public panSearch()
        {
            // The designer runs first, so the combos exist before FillMasters adds items to them.
            InitializeComponent();
            // Set again explicitly so the selection made below cannot trigger handler logic.
            this.initializing = true;
            try
            {
                this.FillMasters();
                // Finds the entry by User equality inside the freshly bound list; this must come
                // after FillMasters has bound that list.
                this.cmbUser.SelectedItem = OutlookManager.CurrentUser;
            }
            finally
            {
                // Cleared in finally, so the panel reacts to user input even if loading the
                // masters throws.
                this.initializing = false;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Fill the masters into the controls.
        /// </summary>
        private void FillMasters()
        {
            // Fill Aproximation
            MasterTable aproximation = OutlookManager.MasterTableList.GetTable(Properties.Settings.Default.MasterTableNameAproximation, string.Empty, string.Empty);
            // Clear first so a refill cannot duplicate entries; the same clear, Empty, AddRange
            // pattern is used for each Duple combo.
            this.cmbAprox.Items.Clear();
            // Duple.Empty at index 0 is the "no filter" choice that the index-based logic in
            // SetState expects.
            this.cmbAprox.Items.Add(Duple.Empty);
            this.cmbAprox.Items.AddRange(aproximation.Result);

            // Fill Objective
            MasterTable objective = OutlookManager.MasterTableList.GetTable(Properties.Settings.Default.MasterTableNameObjective, string.Empty, string.Empty);
            this.cmbObjective.Items.Clear();
            this.cmbObjective.Items.Add(Duple.Empty);
            this.cmbObjective.Items.AddRange(objective.Result);

            // Fill Results
            FillAppointmentResults();

            // Fill Product Results
            FillAppointmentProductResults();

            // Fill Actions
            List<AppointmentAction> actions = new List<AppointmentAction>();
            // AppointmentAction.Empty leads the list for the same reason, giving index 0 the
            // meaning "any action".
            actions.Add(AppointmentAction.Empty);
            actions.AddRange(OutlookManager.MasterTableList.GetActionList(true));
            // Assigning the list rebinds both the action combo and the description text box
            // through the shared binding source.
            this.appointmentActionBindingSource.DataSource = actions;

            // Fill Users
            List<User> users = new List<User>();
            users.AddRange(MastersProxy.GetUserListByOffice(OutlookManager.CurrentOffice.Code));
            // An empty Code sends butAccept_Click to the search form instead of opening a shared
            // calendar.
            users.Add(new User { Code = string.Empty, Name = "Todos Empleados" });
            // Code and SmtpAddress come from the office, so butAccept_Click opens the office's own
            // shared calendar for this entry.
            users.Add(new User { Code = OutlookManager.CurrentOffice.Code, Name = "Sin Asignar", SmtpAddress = OutlookManager.CurrentOffice.SmtpAddress });
            this.userBindingSource.DataSource = users;
            // Recorded so cmbUser_DropDown can detect that the current office changed and reload
            // the users.
            CurrentOffice = OutlookManager.CurrentOffice;

            // Fill Categories
            Duple[] categories = OutlookManager.GetCurrentCategoryList();
            // Categories come from OutlookManager's current category list rather than a master
            // table, but use the same Empty-first layout.
            this.cmbCategory.Items.Clear();
            this.cmbCategory.Items.Add(Duple.Empty);
            this.cmbCategory.Items.AddRange(categories);
        }

        /// <summary>
        /// Fill the appointment results into the controls.
        /// </summary>
        private void FillAppointmentResults()
        {
            // Reads the appointment result master table named in the settings.
            MasterTable results = OutlookManager.MasterTableList.GetTable(Properties.Settings.Default.MasterTableNameAppointmentResult, string.Empty, string.Empty);
            this.cmbResult.Items.Clear();
            this.cmbResult.Items.Add(Duple.Empty);
            // SR "Sin Resultado" is always index 1. SetState and both result handlers test index 1
            // directly, so these fixed entries must stay in this order.
            this.cmbResult.Items.Add(new Duple { ID = "SR", Description = "Sin Resultado" });
            // CR at index 2 is treated like any master row: it is a selection above 0 that is not
            // 1.
            this.cmbResult.Items.Add(new Duple { ID = "CR", Description = "Con Resultado" });
            this.cmbResult.Items.AddRange(results.Result);
        }

        /// <summary>
        /// Fill the appointment product results into the controls.
        /// </summary>
        private void FillAppointmentProductResults()
        {
            // Reads the product result master table named in the settings.
            MasterTable results = OutlookManager.MasterTableList.GetTable(Properties.Settings.Default.MasterTableNameProductResult, string.Empty, string.Empty);
            this.cmbProductResult.Items.Clear();
            this.cmbProductResult.Items.Add(Duple.Empty);
            // Same SR and CR entries at indexes 1 and 2 as in cmbResult, so index 1 means "Sin
            // Resultado" in both combos and the handlers can mirror it.
            this.cmbProductResult.Items.Add(new Duple { ID = "SR", Description = "Sin Resultado" });
            this.cmbProductResult.Items.Add(new Duple { ID = "CR", Description = "Con Resultado" });
            this.cmbProductResult.Items.AddRange(results.Result);
        }

        /// <summary>
        /// Set State.
        /// </summary>
        private void SetState()
        {
            // Derives which fields stay editable from three inputs only: product code text,
            // product result index and appointment result index.
            string productCode = this.txtProductCode.Text;
            int indexProductResult = this.cmbProductResult.SelectedIndex;
            int indexResult = this.cmbResult.SelectedIndex;

            // Checked first: with "Sin Resultado" in both combos, all product and result controls
            // stay available. Without this check, product result index 1 would fall into the
            // branch below and lock cmbResult.
            if ((indexProductResult == 1) && (indexResult == 1))
            {
                this.txtProductCode.Enable(false);
                this.butSelectProduct.Enable();
                this.cmbProductResult.Enable(false);
                this.cmbResult.Enable(false);
                return;
            }

            // Any product criterion locks the appointment result. Example: product code "00012"
            // with product result 0 gives this branch and disables cmbResult.
            if (!string.IsNullOrEmpty(productCode) || (indexProductResult > 0))
            {
                this.cmbResult.Disable();
                return;
            }

            // An appointment result other than Empty, such as CR at index 2, locks every product
            // control.
            if (indexResult > 0)
            {
                this.txtProductCode.Disable();
                this.butSelectProduct.Disable();
                this.cmbProductResult.Disable();
                return;
            }

            // Nothing chosen: every product and result control is made available again.
            this.txtProductCode.Enable(false);
            this.butSelectProduct.Enable();
            this.cmbProductResult.Enable(false);
            this.cmbResult.Enable(false);
        }

        /// <summary>
        /// Makes the extended appointment reports.
        /// </summary>
        /// <returns>The extended appointment reports.</returns>
        private ExtendedAppointmentReports MakeReport()
        {
            // Snapshot for printing built from the displayed texts, so it shows descriptions
            // rather than codes. Start and End keep the pickers' full Value, time included.
            return new ExtendedAppointmentReports
            {
                Start = this.dtDateFrom.Value,
                End = this.dtDateTo.Value,
                ClientCode = this.txtClientCode.Text,
                ClientName = this.txtClientName.Text,
                AproximationDescription = this.cmbAprox.Text,
                Action = this.cmbActionCode.Text,
                ActionDescription = this.txtActionDescription.Text,
                ObjectiveDescription = this.cmbObjective.Text,
                ProductCode1 = this.txtProductCode.Text,
                Product1Description = this.txtProductDescription.Text,
                ResultProduct1Description = this.cmbProductResult.Text,
                AppointmentResultDescription = this.cmbResult.Text,
                CategoryDescription = this.cmbCategory.Text,
                TargetUserDescription = this.cmbUser.Text
            };
        }
        #endregion

        #region Control Events

        /// <summary>
        /// Handles the TextChanged event of the txtClientCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtClientCode_TextChanged(object sender, EventArgs e)
        {
            // Also returns while the client handlers below fill the box in code.
            if (this.initializing) return;
            this.initializing = true;

            try
            {
                // The old name no longer matches the edited code. The Client property is only
                // updated when the box loses focus.
                this.txtClientName.Text = string.Empty;
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: txtClientCode_TextChanged - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the Leave event of the txtClientCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtClientCode_Leave(object sender, EventArgs e)
        {
            if (this.initializing) return;
            this.initializing = true;

            try
            {
                // The box's text is looked up as the client's DNI, not as the internal client
                // code.
                string dni = this.txtClientCode.Text;
                if (!string.IsNullOrEmpty(dni))
                {
                    Client client = MastersProxy.GetClientByDNI(dni);
                    if (client != null)
                    {
                        this.Client = client;
                        // The client's code goes into Number, and NumberOk = true marks the box as
                        // resolved.
                        this.txtClientCode.Number = this.Client.Code;
                        this.txtClientCode.NumberOk = true;
                        this.txtClientName.Text = this.Client.CompleteName;
                    }
                    else
                    {
                        // Clearing Client after the message makes butAccept_Click refuse to search
                        // while this text remains.
                        MessageBox.Show("Cliente no localizado", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Client = null;
                    }
                }
                else
                {
                    // An empty box means no client filter.
                    this.Client = null;
                }
            }
            catch (Exception ex)
            {
                // A failed lookup is treated like "not found", so butAccept_Click blocks the
                // search if text remains.
                this.Client = null;
                LoggerProxy.WriteError("ERROR: txtClientCode_Leave - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the butSelectClient control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butSelectClient_Click(object sender, EventArgs e)
        {
            // Set without checking first, so the TextChanged events raised while the box is filled
            // return early and do not clear txtClientName.
            this.initializing = true;
            try
            {
                // A null return from the dialog leaves the current client and fields unchanged.
                Client client = ShowDialogs.SelectClient();
                if (client != null)
                {
                    this.Client = client;
                    this.txtClientCode.Number = client.Code;
                    this.txtClientCode.NumberOk = true;
                    this.txtClientName.Text = client.CompleteName;
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: butSelectClient_Click - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the txtProductCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtProductCode_TextChanged(object sender, EventArgs e)
        {
            // Returns early for text set by the other handlers, so their own formatting and
            // clearing is not undone here.
            if (this.initializing) return;
            this.initializing = true;

            try
            {
                this.txtProductDescription.Text = string.Empty;
                string text = this.txtProductCode.Text;
                // Looks up only when exactly five characters are present; shorter input, such as
                // "12", clears Product until the Leave handler pads it.
                if (!(string.IsNullOrEmpty(text) || (text.Length != 5)))
                {
                    // A five-character code with no match also ends with Product null, because the
                    // lookup result is stored as returned.
                    this.Product = OutlookManager.MasterTableList.GetProductByCode(text);
                    if (this.Product != null)
                    {
                        // Rewrites the text in the five-digit form; the TextChanged this raises
                        // returns at the guard.
                        this.txtProductCode.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:00000}", this.Product.Code);
                        this.txtProductDescription.Text = this.Product.Description;
                    }
                }
                else
                {
                    this.Product = null;
                }

                if (!string.IsNullOrEmpty(text))
                {
                    // Typing a product resets the appointment result to Empty. Its
                    // SelectedIndexChanged returns at the guard, so the product just typed is not
                    // cleared.
                    this.cmbResult.SelectedIndex = 0;
                }

                // Runs on every change, so the controls follow the new text even when no product
                // was found.
                this.SetState();
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: txtProductCode_TextChanged - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the Leave event of the txtProductCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtProductCode_Leave(object sender, EventArgs e)
        {
            if (this.initializing) return;
            this.initializing = true;

            try
            {
                string text = txtProductCode.Text;
                if (!string.IsNullOrEmpty(text))
                {
                    // Left-pads short input so "12" becomes "00012" and can be found by the
                    // five-character lookup.
                    text = text.PadLeft(5, '0');
                    Product product = OutlookManager.MasterTableList.GetProductByCode(text);
                    // On a miss, Product and the text are left as they are.
                    if (product != null)
                    {
                        this.Product = product;
                        // The guard makes the TextChanged from this assignment return early, so
                        // neither SetState nor the cmbResult reset runs for it.
                        this.txtProductCode.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                        this.txtProductDescription.Text = product.Description;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: txtProductCode_Leave - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the butSelectProduct control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butSelectProduct_Click(object sender, EventArgs e)
        {
            // Set without the usual early return, so the text and combo changes below do not start
            // their own handlers.
            this.initializing = true;
            try
            {
                // The current Product is passed to the dialog; a null result keeps the current
                // product.
                Product product = ShowDialogs.SelectProduct(this.Product);
                if (product != null)
                {
                    this.Product = product;
                    this.txtProductCode.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                    this.txtProductDescription.Text = product.Description;
                    if (product.Code != null)
                    {
                        // Same rule as typing a code: picking a product resets the appointment
                        // result to Empty.
                        this.cmbResult.SelectedIndex = 0;
                    }
                }

                // Called even when the dialog is cancelled, so the controls match the state that
                // remains.
                this.SetState();
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: butSelectProduct_Click - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the butAccept control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butAccept_Click(object sender, EventArgs e)
        {
            this.initializing = true;
            try
            {
                // Text left in the client box without a resolved Client means the lookup failed,
                // so the search is refused. The return still passes through finally and clears the
                // flag.
                if (!string.IsNullOrEmpty(this.txtClientCode.Text) && (this.Client == null))
                {
                    MessageBox.Show("Debe especificar la identificación de un Cliente válido para poder buscar por Cliente.", "Atención",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The dates are taken date-only from the properties. Combo values are the selected
                // objects, including the Empty entries, not their IDs.
                SearchFilter filter = new SearchFilter
                {
                    DateFrom = this.DateTimeFrom,
                    DateTo = this.DateTimeTo,
                    Aproximation = this.Aproximation,
                    Category = this.Category,
                    Objective = this.Objective,
                    Result = this.Result,
                    ProductResult = this.ProductResult,
                    Action = this.Action,
                    Client = this.Client,
                    Product = this.Product
                };

                // User Filter Selected
                if (!string.IsNullOrEmpty(this.User.Code))
                {
                    Microsoft.Office.Interop.Outlook.Folder calendarFolder;
                    string message;
                    // The shared calendar is found by the entry's SMTP address; when the call
                    // returns false, no view is shown.
                    if (OutlookManager.GetSharedCalendarByAccount(this.User.SmtpAddress, out calendarFolder, out message))
                    {
                        ViewManager.ShowAppointmentsCustomView(calendarFolder, filter);
                    }
                }
                else
                {
                    if (this.SearchForm == null)
                    {
                        this.SearchForm = new frmSearch();
                        this.SearchForm.FormClosed += this.SearchForm_FormClosed;
                    }
                    else
                    {
                        // A visible form is hidden first, so that Show below brings it up again
                        // with the new filter.
                        if (this.SearchForm.Visible)
                        {
                            this.SearchForm.Visible = false;
                        }
                    }

                    // Set before Show, so the form shown has the report snapshot for the same
                    // criteria as its filter.
                    PrintManager.Data = this.MakeReport();
                    this.SearchForm.Filter = filter;
                    this.SearchForm.Show();
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: butAccept_Click - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbAprox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbAprox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guarded block is empty, so a selection change here only toggles the flag.
            if (this.initializing) return;
            this.initializing = true;

            try
            {
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbResult control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.initializing) return;
            this.initializing = true;

            try
            {
                int index = cmbResult.SelectedIndex;
                // "Sin Resultado" is mirrored into the product result combo; that combo's handler
                // returns at the guard.
                if (index == 1)
                {
                    this.cmbProductResult.SelectedIndex = 1;
                }
                else
                {
                    // Any other real choice, such as CR at index 2, clears every product
                    // criterion; index -1 (no selection) changes nothing.
                    if (index >= 0)
                    {
                        this.cmbProductResult.SelectedIndex = 0;
                        // The TextChanged this raises returns at the guard, so the product fields
                        // are cleared here instead.
                        this.txtProductCode.Text = null;
                        this.txtProductDescription.Text = string.Empty;
                        this.Product = null;
                    }
                }

                // Example: choosing index 2 leaves product result 0 and an empty code, so SetState
                // takes its third branch and locks the product controls.
                this.SetState();
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: cmbResult_SelectedIndexChanged - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbProductResult control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbProductResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.initializing) return;
            this.initializing = true;

            try
            {
                int index = this.cmbProductResult.SelectedIndex;
                // Inverse of cmbResult_SelectedIndexChanged: index 1 mirrors "Sin Resultado", so
                // both combos reach the first SetState branch.
                if (index == 1)
                {
                    this.cmbResult.SelectedIndex = 1;
                }
                else
                {
                    if (index >= 0)
                    {
                        // Any other product result resets the appointment result to Empty, so only
                        // one of the two result filters holds a value.
                        this.cmbResult.SelectedIndex = 0;
                    }
                }

                this.SetState();
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: cmbProductResult_SelectedIndexChanged - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the FormClosed event of the SearchForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void SearchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (this.SearchForm != null)
                {
                    // The handler is detached before Dispose, and the field is set to null so the
                    // next search without an employee code builds a new form.
                    this.SearchForm.FormClosed -= this.SearchForm_FormClosed;
                    this.SearchForm.Dispose();
                    this.SearchForm = null;
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: SearchForm_FormClosed - " + ex.Message);
            }
        }

        /// <summary>
        /// Handles the DropDown event of the cmbUser control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbUser_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Runs on every opening of the list and reloads only when the current office
                // differs from the one stored in CurrentOffice.
                if (!this.CurrentOfficeEquals(OutlookManager.CurrentOffice))
                {
                    List<User> users = new List<User>();
                    users.AddRange(MastersProxy.GetUserListByOffice(OutlookManager.CurrentOffice.Code));
                    users.Add(new User { Code = string.Empty, Name = "Todos Empleados" });
                    users.Add(new User { Code = OutlookManager.CurrentOffice.Code, Name = "Sin Asignar", SmtpAddress = OutlookManager.CurrentOffice.SmtpAddress });
                    this.userBindingSource.DataSource = users;
                    // Because CurrentOffice is static, this update also becomes what every other
                    // instance of the panel compares against.
                    CurrentOffice = OutlookManager.CurrentOffice;
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: cmbUser_DropDown - " + ex.Message);
            }
        }

        /// <summary>
        /// Compares the stored office with the given one.
        /// </summary>
        /// <param name="office">The office to compare.</param>
        /// <returns>true if both offices are equal; otherwise, false.</returns>
        private bool CurrentOfficeEquals(Office office)
        {
            // Relies on CurrentOffice having been set by FillMasters during construction; equality
            // is whatever Office.Equals defines.
            return CurrentOffice.Equals(office);
        }

        /// <summary>
        /// Handles the DropDown event of the cmbActionCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbActionCode_DropDown(object sender, EventArgs e)
        {
            if (this.initializing) return;
            this.initializing = true;

            try
            {
                // With DisplayMember empty, the open list shows each action's ToString text
                // instead of only its code, which the wider DropDownWidth has room for.
                cmbActionCode.DisplayMember = string.Empty;
                // Remembered here so DropDownClosed can restore it if the list is closed with
                // nothing selected.
                this.lastSelected = cmbActionCode.SelectedItem;
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: cmbActionCode_DropDown - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }

        /// <summary>
        /// Handles the DropDownClosed event of the cmbActionCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbActionCode_DropDownClosed(object sender, EventArgs e)
        {
            if (this.initializing) return;
            this.initializing = true;

            try
            {
                var current = cmbActionCode.SelectedItem;
                // The closed combo shows only the code again; txtActionDescription shows the full
                // description through the binding.
                cmbActionCode.DisplayMember = "Code";
                if (current != null)
                {
                    // The selection is reassigned after DisplayMember is reset, keeping the item
                    // chosen in the list.
                    cmbActionCode.SelectedItem = current;
                }
                else
                {
                    // With nothing selected, the action that was selected when the list opened is
                    // restored.
                    cmbActionCode.SelectedItem = this.lastSelected;
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: cmbActionCode_DropDownClosed - " + ex.Message);
            }
            finally
            {
                this.initializing = false;
            }
        }
        #endregion
    }
}

namespace AgendaComercial_AddIn.UI
{
    partial class frmNextClientAppointments
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvNextClientAppointments = new System.Windows.Forms.DataGridView();
            this.extendedAppointmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.butDetail = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.dgvNextClientAppointmentsStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNextClientAppointmentsTargetUserCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNextClientAppointmentsObjective = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNextClientAppointmentsAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNextClientAppointmentsProduct1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNextClientAppointmentsDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNextClientAppointmentsAproximation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNextClientAppointmentsGlobalResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNextClientAppointmentsSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startAssignedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appointmentTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clientNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aproximationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objectiveDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultCauseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appendixDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.letterModelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sendLetterIsSetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sendLetterLimitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkToDocumentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reminderIsSetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reminderMinutesBeforeStartDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.initialCategoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceUserCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetUserCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceOfficeCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetOfficeCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.globalResultCauseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoriesToDisplayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNextClientAppointments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extendedAppointmentBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvNextClientAppointments
            // 
            this.dgvNextClientAppointments.AllowUserToAddRows = false;
            this.dgvNextClientAppointments.AllowUserToDeleteRows = false;
            this.dgvNextClientAppointments.AllowUserToResizeRows = false;
            this.dgvNextClientAppointments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNextClientAppointments.AutoGenerateColumns = false;
            this.dgvNextClientAppointments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvNextClientAppointments.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvNextClientAppointments.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNextClientAppointments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvNextClientAppointments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNextClientAppointments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvNextClientAppointmentsStart,
            this.dgvNextClientAppointmentsTargetUserCode,
            this.dgvNextClientAppointmentsObjective,
            this.dgvNextClientAppointmentsAction,
            this.dgvNextClientAppointmentsProduct1,
            this.dgvNextClientAppointmentsDescription,
            this.dgvNextClientAppointmentsAproximation,
            this.dgvNextClientAppointmentsGlobalResult,
            this.dgvNextClientAppointmentsSource,
            this.entryIDDataGridViewTextBoxColumn,
            this.Result,
            this.startDataGridViewTextBoxColumn,
            this.startAssignedDataGridViewTextBoxColumn,
            this.endDataGridViewTextBoxColumn,
            this.appointmentTypeDataGridViewTextBoxColumn,
            this.clientCodeDataGridViewTextBoxColumn,
            this.clientNameDataGridViewTextBoxColumn,
            this.aproximationDataGridViewTextBoxColumn,
            this.objectiveDataGridViewTextBoxColumn,
            this.actionDataGridViewTextBoxColumn,
            this.resultCauseDataGridViewTextBoxColumn,
            this.commentsDataGridViewTextBoxColumn,
            this.appendixDataGridViewTextBoxColumn,
            this.referenceDataGridViewTextBoxColumn,
            this.letterModelDataGridViewTextBoxColumn,
            this.sendLetterIsSetDataGridViewTextBoxColumn,
            this.sendLetterLimitDataGridViewTextBoxColumn,
            this.linkToDocumentDataGridViewTextBoxColumn,
            this.reminderIsSetDataGridViewTextBoxColumn,
            this.reminderMinutesBeforeStartDataGridViewTextBoxColumn,
            this.importanceDataGridViewTextBoxColumn,
            this.initialCategoryDataGridViewTextBoxColumn,
            this.sourceDataGridViewTextBoxColumn,
            this.sourceUserCodeDataGridViewTextBoxColumn,
            this.targetUserCodeDataGridViewTextBoxColumn,
            this.sourceOfficeCodeDataGridViewTextBoxColumn,
            this.targetOfficeCodeDataGridViewTextBoxColumn,
            this.globalResultCauseDataGridViewTextBoxColumn,
            this.categoriesToDisplayDataGridViewTextBoxColumn,
            this.targetDataGridViewTextBoxColumn,
            this.stateDataGridViewTextBoxColumn});
            this.dgvNextClientAppointments.DataSource = this.extendedAppointmentBindingSource;
            this.dgvNextClientAppointments.EnableHeadersVisualStyles = false;
            this.dgvNextClientAppointments.Location = new System.Drawing.Point(12, 12);
            this.dgvNextClientAppointments.MultiSelect = false;
            this.dgvNextClientAppointments.Name = "dgvNextClientAppointments";
            this.dgvNextClientAppointments.ReadOnly = true;
            this.dgvNextClientAppointments.RowHeadersVisible = false;
            this.dgvNextClientAppointments.RowTemplate.Height = 20;
            this.dgvNextClientAppointments.RowTemplate.ReadOnly = true;
            this.dgvNextClientAppointments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvNextClientAppointments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNextClientAppointments.Size = new System.Drawing.Size(663, 223);
            this.dgvNextClientAppointments.TabIndex = 8;
            this.dgvNextClientAppointments.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNextClientAppointments_CellDoubleClick);
            this.dgvNextClientAppointments.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvNextClientAppointments_ColumnHeaderMouseClick);
            this.dgvNextClientAppointments.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvNextClientAppointments_CellFormatting);
            // 
            // extendedAppointmentBindingSource
            // 
            this.extendedAppointmentBindingSource.DataSource = typeof(AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment);
            // 
            // butDetail
            // 
            this.butDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butDetail.Location = new System.Drawing.Point(681, 127);
            this.butDetail.Name = "butDetail";
            this.butDetail.Size = new System.Drawing.Size(101, 23);
            this.butDetail.TabIndex = 23;
            this.butDetail.Text = "Detalle...";
            this.butDetail.UseVisualStyleBackColor = true;
            this.butDetail.Click += new System.EventHandler(this.butDetail_Click);            
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Location = new System.Drawing.Point(347, 241);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(101, 23);
            this.btClose.TabIndex = 23;
            this.btClose.Text = "Cerrar";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // dgvNextClientAppointmentsStart
            // 
            this.dgvNextClientAppointmentsStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvNextClientAppointmentsStart.DataPropertyName = "Start";
            this.dgvNextClientAppointmentsStart.FillWeight = 133.6465F;
            this.dgvNextClientAppointmentsStart.HeaderText = "Fecha";
            this.dgvNextClientAppointmentsStart.Name = "dgvNextClientAppointmentsStart";
            this.dgvNextClientAppointmentsStart.ReadOnly = true;
            this.dgvNextClientAppointmentsStart.Width = 63;
            // 
            // dgvNextClientAppointmentsTargetUserCode
            // 
            this.dgvNextClientAppointmentsTargetUserCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvNextClientAppointmentsTargetUserCode.DataPropertyName = "TargetUserCode";
            this.dgvNextClientAppointmentsTargetUserCode.FillWeight = 77.21797F;
            this.dgvNextClientAppointmentsTargetUserCode.HeaderText = "Empleado";
            this.dgvNextClientAppointmentsTargetUserCode.Name = "dgvNextClientAppointmentsTargetUserCode";
            this.dgvNextClientAppointmentsTargetUserCode.ReadOnly = true;
            this.dgvNextClientAppointmentsTargetUserCode.Width = 86;
            // 
            // dgvNextClientAppointmentsObjective
            // 
            this.dgvNextClientAppointmentsObjective.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvNextClientAppointmentsObjective.DataPropertyName = "Objective";
            this.dgvNextClientAppointmentsObjective.FillWeight = 77.21797F;
            this.dgvNextClientAppointmentsObjective.HeaderText = "Motivo";
            this.dgvNextClientAppointmentsObjective.Name = "dgvNextClientAppointmentsObjective";
            this.dgvNextClientAppointmentsObjective.ReadOnly = true;
            this.dgvNextClientAppointmentsObjective.Width = 67;
            // 
            // dgvNextClientAppointmentsAction
            // 
            this.dgvNextClientAppointmentsAction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvNextClientAppointmentsAction.DataPropertyName = "Action";
            this.dgvNextClientAppointmentsAction.FillWeight = 77.21797F;
            this.dgvNextClientAppointmentsAction.HeaderText = "Acción";
            this.dgvNextClientAppointmentsAction.Name = "dgvNextClientAppointmentsAction";
            this.dgvNextClientAppointmentsAction.ReadOnly = true;
            this.dgvNextClientAppointmentsAction.Width = 67;
            // 
            // dgvNextClientAppointmentsProduct1
            // 
            this.dgvNextClientAppointmentsProduct1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvNextClientAppointmentsProduct1.DataPropertyName = "Product1";
            this.dgvNextClientAppointmentsProduct1.FillWeight = 77.21797F;
            this.dgvNextClientAppointmentsProduct1.HeaderText = "Producto";
            this.dgvNextClientAppointmentsProduct1.Name = "dgvNextClientAppointmentsProduct1";
            this.dgvNextClientAppointmentsProduct1.ReadOnly = true;
            this.dgvNextClientAppointmentsProduct1.Width = 80;
            // 
            // dgvNextClientAppointmentsDescription
            // 
            this.dgvNextClientAppointmentsDescription.DataPropertyName = "Description";
            this.dgvNextClientAppointmentsDescription.HeaderText = "Descripción";
            this.dgvNextClientAppointmentsDescription.Name = "dgvNextClientAppointmentsDescription";
            this.dgvNextClientAppointmentsDescription.ReadOnly = true;
            // 
            // dgvNextClientAppointmentsAproximation
            // 
            this.dgvNextClientAppointmentsAproximation.DataPropertyName = "Aproximation";
            this.dgvNextClientAppointmentsAproximation.FillWeight = 77.21797F;
            this.dgvNextClientAppointmentsAproximation.HeaderText = "Aproximación";
            this.dgvNextClientAppointmentsAproximation.Name = "dgvNextClientAppointmentsAproximation";
            this.dgvNextClientAppointmentsAproximation.ReadOnly = true;
            // 
            // dgvNextClientAppointmentsGlobalResult
            // 
            this.dgvNextClientAppointmentsGlobalResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvNextClientAppointmentsGlobalResult.DataPropertyName = "GlobalResult";
            this.dgvNextClientAppointmentsGlobalResult.FillWeight = 77.21797F;
            this.dgvNextClientAppointmentsGlobalResult.HeaderText = "Resultado";
            this.dgvNextClientAppointmentsGlobalResult.Name = "dgvNextClientAppointmentsGlobalResult";
            this.dgvNextClientAppointmentsGlobalResult.ReadOnly = true;
            this.dgvNextClientAppointmentsGlobalResult.Visible = false;
            this.dgvNextClientAppointmentsGlobalResult.Width = 86;
            // 
            // dgvNextClientAppointmentsSource
            // 
            this.dgvNextClientAppointmentsSource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvNextClientAppointmentsSource.FillWeight = 203.0457F;
            this.dgvNextClientAppointmentsSource.HeaderText = "Origen";
            this.dgvNextClientAppointmentsSource.Name = "dgvNextClientAppointmentsSource";
            this.dgvNextClientAppointmentsSource.ReadOnly = true;
            this.dgvNextClientAppointmentsSource.Visible = false;
            this.dgvNextClientAppointmentsSource.Width = 68;
            // 
            // entryIDDataGridViewTextBoxColumn
            // 
            this.entryIDDataGridViewTextBoxColumn.DataPropertyName = "EntryID";
            this.entryIDDataGridViewTextBoxColumn.HeaderText = "EntryID";
            this.entryIDDataGridViewTextBoxColumn.Name = "entryIDDataGridViewTextBoxColumn";
            this.entryIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.entryIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // Result
            // 
            this.Result.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Result.DataPropertyName = "Result";
            this.Result.FillWeight = 77.21797F;
            this.Result.HeaderText = "Result";
            this.Result.Name = "Result";
            this.Result.ReadOnly = true;
            this.Result.Visible = false;
            this.Result.Width = 65;
            // 
            // startDataGridViewTextBoxColumn
            // 
            this.startDataGridViewTextBoxColumn.DataPropertyName = "Start";
            this.startDataGridViewTextBoxColumn.HeaderText = "Start";
            this.startDataGridViewTextBoxColumn.Name = "startDataGridViewTextBoxColumn";
            this.startDataGridViewTextBoxColumn.ReadOnly = true;
            this.startDataGridViewTextBoxColumn.Visible = false;
            // 
            // startAssignedDataGridViewTextBoxColumn
            // 
            this.startAssignedDataGridViewTextBoxColumn.DataPropertyName = "StartAssigned";
            this.startAssignedDataGridViewTextBoxColumn.HeaderText = "StartAssigned";
            this.startAssignedDataGridViewTextBoxColumn.Name = "startAssignedDataGridViewTextBoxColumn";
            this.startAssignedDataGridViewTextBoxColumn.ReadOnly = true;
            this.startAssignedDataGridViewTextBoxColumn.Visible = false;
            // 
            // endDataGridViewTextBoxColumn
            // 
            this.endDataGridViewTextBoxColumn.DataPropertyName = "End";
            this.endDataGridViewTextBoxColumn.HeaderText = "End";
            this.endDataGridViewTextBoxColumn.Name = "endDataGridViewTextBoxColumn";
            this.endDataGridViewTextBoxColumn.ReadOnly = true;
            this.endDataGridViewTextBoxColumn.Visible = false;
            // 
            // appointmentTypeDataGridViewTextBoxColumn
            // 
            this.appointmentTypeDataGridViewTextBoxColumn.DataPropertyName = "AppointmentType";
            this.appointmentTypeDataGridViewTextBoxColumn.HeaderText = "AppointmentType";
            this.appointmentTypeDataGridViewTextBoxColumn.Name = "appointmentTypeDataGridViewTextBoxColumn";
            this.appointmentTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.appointmentTypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // clientCodeDataGridViewTextBoxColumn
            // 
            this.clientCodeDataGridViewTextBoxColumn.DataPropertyName = "ClientCode";
            this.clientCodeDataGridViewTextBoxColumn.HeaderText = "ClientCode";
            this.clientCodeDataGridViewTextBoxColumn.Name = "clientCodeDataGridViewTextBoxColumn";
            this.clientCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.clientCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // clientNameDataGridViewTextBoxColumn
            // 
            this.clientNameDataGridViewTextBoxColumn.DataPropertyName = "ClientName";
            this.clientNameDataGridViewTextBoxColumn.HeaderText = "ClientName";
            this.clientNameDataGridViewTextBoxColumn.Name = "clientNameDataGridViewTextBoxColumn";
            this.clientNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.clientNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // aproximationDataGridViewTextBoxColumn
            // 
            this.aproximationDataGridViewTextBoxColumn.DataPropertyName = "Aproximation";
            this.aproximationDataGridViewTextBoxColumn.HeaderText = "Aproximation";
            this.aproximationDataGridViewTextBoxColumn.Name = "aproximationDataGridViewTextBoxColumn";
            this.aproximationDataGridViewTextBoxColumn.ReadOnly = true;
            this.aproximationDataGridViewTextBoxColumn.Visible = false;
            // 
            // objectiveDataGridViewTextBoxColumn
            // 
            this.objectiveDataGridViewTextBoxColumn.DataPropertyName = "Objective";
            this.objectiveDataGridViewTextBoxColumn.HeaderText = "Objective";
            this.objectiveDataGridViewTextBoxColumn.Name = "objectiveDataGridViewTextBoxColumn";
            this.objectiveDataGridViewTextBoxColumn.ReadOnly = true;
            this.objectiveDataGridViewTextBoxColumn.Visible = false;
            // 
            // actionDataGridViewTextBoxColumn
            // 
            this.actionDataGridViewTextBoxColumn.DataPropertyName = "Action";
            this.actionDataGridViewTextBoxColumn.HeaderText = "Action";
            this.actionDataGridViewTextBoxColumn.Name = "actionDataGridViewTextBoxColumn";
            this.actionDataGridViewTextBoxColumn.ReadOnly = true;
            this.actionDataGridViewTextBoxColumn.Visible = false;
            // 
            // resultCauseDataGridViewTextBoxColumn
            // 
            this.resultCauseDataGridViewTextBoxColumn.DataPropertyName = "ResultCause";
            this.resultCauseDataGridViewTextBoxColumn.HeaderText = "ResultCause";
            this.resultCauseDataGridViewTextBoxColumn.Name = "resultCauseDataGridViewTextBoxColumn";
            this.resultCauseDataGridViewTextBoxColumn.ReadOnly = true;
            this.resultCauseDataGridViewTextBoxColumn.Visible = false;
            // 
            // commentsDataGridViewTextBoxColumn
            // 
            this.commentsDataGridViewTextBoxColumn.DataPropertyName = "Comments";
            this.commentsDataGridViewTextBoxColumn.HeaderText = "Comments";
            this.commentsDataGridViewTextBoxColumn.Name = "commentsDataGridViewTextBoxColumn";
            this.commentsDataGridViewTextBoxColumn.ReadOnly = true;
            this.commentsDataGridViewTextBoxColumn.Visible = false;
            // 
            // appendixDataGridViewTextBoxColumn
            // 
            this.appendixDataGridViewTextBoxColumn.DataPropertyName = "Appendix";
            this.appendixDataGridViewTextBoxColumn.HeaderText = "Appendix";
            this.appendixDataGridViewTextBoxColumn.Name = "appendixDataGridViewTextBoxColumn";
            this.appendixDataGridViewTextBoxColumn.ReadOnly = true;
            this.appendixDataGridViewTextBoxColumn.Visible = false;
            // 
            // referenceDataGridViewTextBoxColumn
            // 
            this.referenceDataGridViewTextBoxColumn.DataPropertyName = "Reference";
            this.referenceDataGridViewTextBoxColumn.HeaderText = "Reference";
            this.referenceDataGridViewTextBoxColumn.Name = "referenceDataGridViewTextBoxColumn";
            this.referenceDataGridViewTextBoxColumn.ReadOnly = true;
            this.referenceDataGridViewTextBoxColumn.Visible = false;
            // 
            // letterModelDataGridViewTextBoxColumn
            // 
            this.letterModelDataGridViewTextBoxColumn.DataPropertyName = "LetterModel";
            this.letterModelDataGridViewTextBoxColumn.HeaderText = "LetterModel";
            this.letterModelDataGridViewTextBoxColumn.Name = "letterModelDataGridViewTextBoxColumn";
            this.letterModelDataGridViewTextBoxColumn.ReadOnly = true;
            this.letterModelDataGridViewTextBoxColumn.Visible = false;
            // 
            // sendLetterIsSetDataGridViewTextBoxColumn
            // 
            this.sendLetterIsSetDataGridViewTextBoxColumn.DataPropertyName = "SendLetterIsSet";
            this.sendLetterIsSetDataGridViewTextBoxColumn.HeaderText = "SendLetterIsSet";
            this.sendLetterIsSetDataGridViewTextBoxColumn.Name = "sendLetterIsSetDataGridViewTextBoxColumn";
            this.sendLetterIsSetDataGridViewTextBoxColumn.ReadOnly = true;
            this.sendLetterIsSetDataGridViewTextBoxColumn.Visible = false;
            // 
            // sendLetterLimitDataGridViewTextBoxColumn
            // 
            this.sendLetterLimitDataGridViewTextBoxColumn.DataPropertyName = "SendLetterLimit";
            this.sendLetterLimitDataGridViewTextBoxColumn.HeaderText = "SendLetterLimit";
            this.sendLetterLimitDataGridViewTextBoxColumn.Name = "sendLetterLimitDataGridViewTextBoxColumn";
            this.sendLetterLimitDataGridViewTextBoxColumn.ReadOnly = true;
            this.sendLetterLimitDataGridViewTextBoxColumn.Visible = false;
            // 
            // linkToDocumentDataGridViewTextBoxColumn
            // 
            this.linkToDocumentDataGridViewTextBoxColumn.DataPropertyName = "LinkToDocument";
            this.linkToDocumentDataGridViewTextBoxColumn.HeaderText = "LinkToDocument";
            this.linkToDocumentDataGridViewTextBoxColumn.Name = "linkToDocumentDataGridViewTextBoxColumn";
            this.linkToDocumentDataGridViewTextBoxColumn.ReadOnly = true;
            this.linkToDocumentDataGridViewTextBoxColumn.Visible = false;
            // 
            // reminderIsSetDataGridViewTextBoxColumn
            // 
            this.reminderIsSetDataGridViewTextBoxColumn.DataPropertyName = "ReminderIsSet";
            this.reminderIsSetDataGridViewTextBoxColumn.HeaderText = "ReminderIsSet";
            this.reminderIsSetDataGridViewTextBoxColumn.Name = "reminderIsSetDataGridViewTextBoxColumn";
            this.reminderIsSetDataGridViewTextBoxColumn.ReadOnly = true;
            this.reminderIsSetDataGridViewTextBoxColumn.Visible = false;
            // 
            // reminderMinutesBeforeStartDataGridViewTextBoxColumn
            // 
            this.reminderMinutesBeforeStartDataGridViewTextBoxColumn.DataPropertyName = "ReminderMinutesBeforeStart";
            this.reminderMinutesBeforeStartDataGridViewTextBoxColumn.HeaderText = "ReminderMinutesBeforeStart";
            this.reminderMinutesBeforeStartDataGridViewTextBoxColumn.Name = "reminderMinutesBeforeStartDataGridViewTextBoxColumn";
            this.reminderMinutesBeforeStartDataGridViewTextBoxColumn.ReadOnly = true;
            this.reminderMinutesBeforeStartDataGridViewTextBoxColumn.Visible = false;
            // 
            // importanceDataGridViewTextBoxColumn
            // 
            this.importanceDataGridViewTextBoxColumn.DataPropertyName = "Importance";
            this.importanceDataGridViewTextBoxColumn.HeaderText = "Importance";
            this.importanceDataGridViewTextBoxColumn.Name = "importanceDataGridViewTextBoxColumn";
            this.importanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.importanceDataGridViewTextBoxColumn.Visible = false;
            // 
            // initialCategoryDataGridViewTextBoxColumn
            // 
            this.initialCategoryDataGridViewTextBoxColumn.DataPropertyName = "InitialCategory";
            this.initialCategoryDataGridViewTextBoxColumn.HeaderText = "InitialCategory";
            this.initialCategoryDataGridViewTextBoxColumn.Name = "initialCategoryDataGridViewTextBoxColumn";
            this.initialCategoryDataGridViewTextBoxColumn.ReadOnly = true;
            this.initialCategoryDataGridViewTextBoxColumn.Visible = false;
            // 
            // sourceDataGridViewTextBoxColumn
            // 
            this.sourceDataGridViewTextBoxColumn.DataPropertyName = "Source";
            this.sourceDataGridViewTextBoxColumn.HeaderText = "Source";
            this.sourceDataGridViewTextBoxColumn.Name = "sourceDataGridViewTextBoxColumn";
            this.sourceDataGridViewTextBoxColumn.ReadOnly = true;
            this.sourceDataGridViewTextBoxColumn.Visible = false;
            // 
            // sourceUserCodeDataGridViewTextBoxColumn
            // 
            this.sourceUserCodeDataGridViewTextBoxColumn.DataPropertyName = "SourceUserCode";
            this.sourceUserCodeDataGridViewTextBoxColumn.HeaderText = "SourceUserCode";
            this.sourceUserCodeDataGridViewTextBoxColumn.Name = "sourceUserCodeDataGridViewTextBoxColumn";
            this.sourceUserCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.sourceUserCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // targetUserCodeDataGridViewTextBoxColumn
            // 
            this.targetUserCodeDataGridViewTextBoxColumn.DataPropertyName = "TargetUserCode";
            this.targetUserCodeDataGridViewTextBoxColumn.HeaderText = "TargetUserCode";
            this.targetUserCodeDataGridViewTextBoxColumn.Name = "targetUserCodeDataGridViewTextBoxColumn";
            this.targetUserCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.targetUserCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // sourceOfficeCodeDataGridViewTextBoxColumn
            // 
            this.sourceOfficeCodeDataGridViewTextBoxColumn.DataPropertyName = "SourceOfficeCode";
            this.sourceOfficeCodeDataGridViewTextBoxColumn.HeaderText = "SourceOfficeCode";
            this.sourceOfficeCodeDataGridViewTextBoxColumn.Name = "sourceOfficeCodeDataGridViewTextBoxColumn";
            this.sourceOfficeCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.sourceOfficeCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // targetOfficeCodeDataGridViewTextBoxColumn
            // 
            this.targetOfficeCodeDataGridViewTextBoxColumn.DataPropertyName = "TargetOfficeCode";
            this.targetOfficeCodeDataGridViewTextBoxColumn.HeaderText = "TargetOfficeCode";
            this.targetOfficeCodeDataGridViewTextBoxColumn.Name = "targetOfficeCodeDataGridViewTextBoxColumn";
            this.targetOfficeCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.targetOfficeCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // globalResultCauseDataGridViewTextBoxColumn
            // 
            this.globalResultCauseDataGridViewTextBoxColumn.DataPropertyName = "GlobalResultCause";
            this.globalResultCauseDataGridViewTextBoxColumn.HeaderText = "GlobalResultCause";
            this.globalResultCauseDataGridViewTextBoxColumn.Name = "globalResultCauseDataGridViewTextBoxColumn";
            this.globalResultCauseDataGridViewTextBoxColumn.ReadOnly = true;
            this.globalResultCauseDataGridViewTextBoxColumn.Visible = false;
            // 
            // categoriesToDisplayDataGridViewTextBoxColumn
            // 
            this.categoriesToDisplayDataGridViewTextBoxColumn.DataPropertyName = "CategoriesToDisplay";
            this.categoriesToDisplayDataGridViewTextBoxColumn.HeaderText = "CategoriesToDisplay";
            this.categoriesToDisplayDataGridViewTextBoxColumn.Name = "categoriesToDisplayDataGridViewTextBoxColumn";
            this.categoriesToDisplayDataGridViewTextBoxColumn.ReadOnly = true;
            this.categoriesToDisplayDataGridViewTextBoxColumn.Visible = false;
            // 
            // targetDataGridViewTextBoxColumn
            // 
            this.targetDataGridViewTextBoxColumn.DataPropertyName = "Target";
            this.targetDataGridViewTextBoxColumn.HeaderText = "Target";
            this.targetDataGridViewTextBoxColumn.Name = "targetDataGridViewTextBoxColumn";
            this.targetDataGridViewTextBoxColumn.ReadOnly = true;
            this.targetDataGridViewTextBoxColumn.Visible = false;
            // 
            // stateDataGridViewTextBoxColumn
            // 
            this.stateDataGridViewTextBoxColumn.DataPropertyName = "State";
            this.stateDataGridViewTextBoxColumn.HeaderText = "State";
            this.stateDataGridViewTextBoxColumn.Name = "stateDataGridViewTextBoxColumn";
            this.stateDataGridViewTextBoxColumn.ReadOnly = true;
            this.stateDataGridViewTextBoxColumn.Visible = false;
            // 
            // frmNextClientAppointments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(794, 276);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.butDetail);
            this.Controls.Add(this.dgvNextClientAppointments);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(800, 300);
            this.Name = "frmNextClientAppointments";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Próximas Citas con el Cliente";
            this.Load += new System.EventHandler(this.frmNextClientAppointments_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNextClientAppointments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extendedAppointmentBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment CurrentAppointment
        {
            get
            {
                if (this.extendedAppointmentBindingSource.Current != null)
                {
                    return this.extendedAppointmentBindingSource.Current as AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment;
                }
                else
                {
                    return null;
                }
            }
        }

        private System.Windows.Forms.DataGridView dgvNextClientAppointments;
        private System.Windows.Forms.BindingSource extendedAppointmentBindingSource;
        private System.Windows.Forms.Button butDetail;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNextClientAppointmentsStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNextClientAppointmentsTargetUserCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNextClientAppointmentsObjective;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNextClientAppointmentsAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNextClientAppointmentsProduct1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNextClientAppointmentsDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNextClientAppointmentsAproximation;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNextClientAppointmentsGlobalResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNextClientAppointmentsSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn entryIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Result;
        private System.Windows.Forms.DataGridViewTextBoxColumn startDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startAssignedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn endDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn appointmentTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clientNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aproximationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn objectiveDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn actionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultCauseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn appendixDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn letterModelDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sendLetterIsSetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sendLetterLimitDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn linkToDocumentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reminderIsSetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reminderMinutesBeforeStartDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn importanceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn initialCategoryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceUserCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetUserCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceOfficeCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetOfficeCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn globalResultCauseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoriesToDisplayDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stateDataGridViewTextBoxColumn;
    }
}

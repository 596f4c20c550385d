using System.Windows.Forms;
namespace AgendaComercial_AddIn.UI
{
    partial class frmCopyAppointment
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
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
            this.butAccept = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.dtInit = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbFinish = new System.Windows.Forms.ComboBox();
            this.cmbInit = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // butAccept
            // 
            this.butAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butAccept.Location = new System.Drawing.Point(418, 46);
            this.butAccept.Name = "butAccept";
            this.butAccept.Size = new System.Drawing.Size(87, 23);
            this.butAccept.TabIndex = 3;
            this.butAccept.Text = "Aceptar";
            this.butAccept.UseVisualStyleBackColor = true;
            this.butAccept.Click += new System.EventHandler(this.butAccept_Click);
            // 
            // butExit
            // 
            this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butExit.Location = new System.Drawing.Point(511, 46);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(87, 23);
            this.butExit.TabIndex = 4;
            this.butExit.Text = "Salir";
            this.butExit.UseVisualStyleBackColor = true;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // dtInit
            // 
            this.dtInit.CustomFormat = "dddd dd/MM/yyyy";
            this.dtInit.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtInit.Location = new System.Drawing.Point(62, 12);
            this.dtInit.Name = "dtInit";
            this.dtInit.Size = new System.Drawing.Size(166, 21);
            this.dtInit.TabIndex = 0;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 13);
            this.label19.TabIndex = 23;
            this.label19.Text = "Fecha:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(387, 15);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 13);
            this.label21.TabIndex = 24;
            this.label21.Text = "Hora Fin:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(234, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(74, 13);
            this.label18.TabIndex = 27;
            this.label18.Text = "Hora Inicio:";
            // 
            // cmbFinish
            // 
            this.cmbFinish.FormattingEnabled = true;
            this.cmbFinish.Items.AddRange(new object[] {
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
            this.cmbFinish.Location = new System.Drawing.Point(457, 12);
            this.cmbFinish.Name = "cmbFinish";
            this.cmbFinish.Size = new System.Drawing.Size(139, 21);
            this.cmbFinish.TabIndex = 2;
            this.cmbFinish.DropDownClosed += new System.EventHandler(this.cmbFinish_DropDownClosed);
            this.cmbFinish.DropDown += new System.EventHandler(this.cmbFinish_DropDown);
            this.cmbFinish.TextChanged += new System.EventHandler(this.cmbFinish_TextChanged);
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
            this.cmbInit.Location = new System.Drawing.Point(314, 12);
            this.cmbInit.Name = "cmbInit";
            this.cmbInit.Size = new System.Drawing.Size(67, 21);
            this.cmbInit.TabIndex = 1;
            this.cmbInit.TextChanged += new System.EventHandler(this.cmbInit_TextChanged);
            // 
            // frmCopyAppointment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(610, 81);
            this.Controls.Add(this.dtInit);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmbFinish);
            this.Controls.Add(this.cmbInit);
            this.Controls.Add(this.butAccept);
            this.Controls.Add(this.butExit);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 100);
            this.Name = "frmCopyAppointment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copiar Cita Comercial";
            this.Load += new System.EventHandler(this.frmCopyAppointment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button butAccept;
        private Button butExit;
        private DateTimePicker dtInit;
        private Label label19;
        private Label label21;
        private Label label18;
        private ComboBox cmbFinish;
        private ComboBox cmbInit;
    }
}

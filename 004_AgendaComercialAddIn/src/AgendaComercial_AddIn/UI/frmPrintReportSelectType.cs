/*
 * Modal choice of the appointment-search report. Print closes with OK and Cancel closes with
 * Cancel, both through the buttons' DialogResult. After OK the caller reads SelectedDecision.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Elección del tipo de informe de la búsqueda de citas: relación (una línea por cita) o detalle.
    /// </summary>
    public class frmPrintReportSelectType : Form
    {
        #region Campos

        private GroupBox gbReportType;
        private RadioButton rbRelation;
        private RadioButton rbDetail;
        private Button butAccept;
        private Button butCancel;

        #endregion

        #region Constructor

        public frmPrintReportSelectType()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gbReportType = new GroupBox();
            this.rbRelation = new RadioButton();
            this.rbDetail = new RadioButton();
            this.butAccept = new Button();
            this.butCancel = new Button();
            this.gbReportType.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbRelation
            // 
            this.rbRelation.Checked = true;
            this.rbRelation.Location = new Point(15, 22);
            this.rbRelation.Name = "rbRelation";
            this.rbRelation.Size = new Size(230, 20);
            this.rbRelation.Text = "Relación de citas comerciales";
            // 
            // rbDetail
            // 
            this.rbDetail.Location = new Point(15, 46);
            this.rbDetail.Name = "rbDetail";
            this.rbDetail.Size = new Size(230, 20);
            this.rbDetail.Text = "Detalle de citas comerciales";
            // 
            // gbReportType
            // 
            this.gbReportType.Controls.Add(this.rbRelation);
            this.gbReportType.Controls.Add(this.rbDetail);
            this.gbReportType.Location = new Point(12, 8);
            this.gbReportType.Name = "gbReportType";
            this.gbReportType.Size = new Size(260, 76);
            this.gbReportType.Text = "Tipo de informe";
            // 
            // butAccept
            // 
            this.butAccept.DialogResult = DialogResult.OK;
            this.butAccept.Location = new Point(116, 92);
            this.butAccept.Name = "butAccept";
            this.butAccept.Size = new Size(75, 23);
            this.butAccept.Text = "Imprimir";
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = DialogResult.Cancel;
            this.butCancel.Location = new Point(197, 92);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new Size(75, 23);
            this.butCancel.Text = "Cancelar";
            // 
            // frmPrintReportSelectType
            // 
            this.AcceptButton = this.butAccept;
            this.CancelButton = this.butCancel;
            this.ClientSize = new Size(284, 125);
            this.Controls.Add(this.gbReportType);
            this.Controls.Add(this.butAccept);
            this.Controls.Add(this.butCancel);
            this.Font = new Font("Verdana", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintReportSelectType";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Imprimir búsqueda";
            this.gbReportType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Propiedades públicas

        /// <summary>
        /// Informe elegido: relación o detalle de las citas encontradas.
        /// </summary>
        public PrintManager.PrintType SelectedDecision
        {
            // Detail is returned only when its radio button is checked. Relation is checked by
            // default, so any other state maps to the relation report.
            get { return this.rbDetail.Checked ? PrintManager.PrintType.AppointmentSearchDetail : PrintManager.PrintType.AppointmentSearchRelation; }
        }

        #endregion
    }
}

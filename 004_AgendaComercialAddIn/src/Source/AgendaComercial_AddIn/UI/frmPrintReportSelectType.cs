using System.Windows.Forms;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Elección del tipo de informe de la búsqueda: detalle o relación (issue 12).
    /// </summary>
    public class frmPrintReportSelectType : Form
    {
        public PrintManager.PrintType SelectedDecision { get; private set; }
    }
}

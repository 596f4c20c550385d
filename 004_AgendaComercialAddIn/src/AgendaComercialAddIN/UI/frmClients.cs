using System.Windows.Forms;
using Entities;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Selector de clientes del servicio de maestros (issue 12).
    /// </summary>
    public class frmClients : Form
    {
        public Client SelectedClient { get; private set; }
    }
}

/*
 * Marks this installer with RunInstaller(true) so install tools register the Windows service
 * automatically.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace ExchangeSubscriptor
{
    [RunInstaller(true)]
    public partial class InstallerExchangeSubscriptor : Installer
    {
        public InstallerExchangeSubscriptor()
        {
            // Adds the designer-configured service and process installers to Installers.
            InitializeComponent();
        }
    }
}

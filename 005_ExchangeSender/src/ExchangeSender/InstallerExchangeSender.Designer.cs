using System.Configuration.Install;
using System.ServiceProcess;

namespace ExchangeSender
{
    partial class ExchangeSenderService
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

        #region Designer generated code

        private void InitializeComponent()
        {            
            this.AutoLog = false;
            this.ServiceName = "ExchangeSenderService";
        }

        #endregion
    }

    [System.ComponentModel.RunInstallerAttribute(true)]
    public class InstallerExchangeSender : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;

        private System.ServiceProcess.ServiceController ExchangeSenderServiceController;
        private System.ServiceProcess.ServiceInstaller ExchangeSenderServiceInstaller;
        private System.ServiceProcess.ServiceProcessInstaller ExchangeSenderServiceProcessInstaller;

        public InstallerExchangeSender()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.ExchangeSenderServiceController = new System.ServiceProcess.ServiceController();
            this.ExchangeSenderServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            this.ExchangeSenderServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            // 
            // ExchangeSenderServiceController
            // 
            this.ExchangeSenderServiceController.ServiceName = "ExchangeSenderService";
            // 
            // ExchangeSenderServiceInstaller
            // 
            this.ExchangeSenderServiceInstaller.Description = "Servicio sincronización BD_PYME -> Exchange";
            this.ExchangeSenderServiceInstaller.DisplayName = "Agenda Comercial - Servicio envío Exchange";
            this.ExchangeSenderServiceInstaller.ServiceName = "ExchangeSenderService";
            this.ExchangeSenderServiceInstaller.StartType =
                System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ExchangeSenderServiceProcessInstaller
            // 
            this.ExchangeSenderServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalService;
            this.ExchangeSenderServiceProcessInstaller.Password = null;
            this.ExchangeSenderServiceProcessInstaller.Username = null;
            // 
            // InstallerExchangeSender
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.ExchangeSenderServiceInstaller,
            this.ExchangeSenderServiceProcessInstaller});
        }
        #endregion
    }
}

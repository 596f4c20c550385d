namespace ExchangeSubscriptor
{
    partial class InstallerExchangeSubscriptor
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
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

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.ExchangeSubscriptorServiceController = new System.ServiceProcess.ServiceController();
            this.ExchangeSubscriptorServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            this.ExchangeSubscriptorServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            // 
            // ExchangeSubscriptorServiceController
            // 
            this.ExchangeSubscriptorServiceController.ServiceName = "ExchangeSubscriptorService";
            // 
            // ExchangeSubscriptorServiceInstaller
            // 
            this.ExchangeSubscriptorServiceInstaller.Description = "Servicio subscripción BD_PYME -> Exchange";
            this.ExchangeSubscriptorServiceInstaller.DisplayName = "Agenda Comercial - Servicio subscripción buzones Exchange";
            this.ExchangeSubscriptorServiceInstaller.ServiceName = "ExchangeSubscriptorService";
            this.ExchangeSubscriptorServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ExchangeSubscriptorServiceProcessInstaller
            // 
            this.ExchangeSubscriptorServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalService;
            this.ExchangeSubscriptorServiceProcessInstaller.Password = null;
            this.ExchangeSubscriptorServiceProcessInstaller.Username = null;
            // 
            // InstallerExchangeSubscriptor
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.ExchangeSubscriptorServiceInstaller,
            this.ExchangeSubscriptorServiceProcessInstaller});

        }

        #endregion

        private System.ServiceProcess.ServiceController ExchangeSubscriptorServiceController;
        private System.ServiceProcess.ServiceInstaller ExchangeSubscriptorServiceInstaller;
        private System.ServiceProcess.ServiceProcessInstaller ExchangeSubscriptorServiceProcessInstaller;
    }
}

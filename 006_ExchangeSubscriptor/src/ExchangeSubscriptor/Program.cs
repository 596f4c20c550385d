using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;

namespace ExchangeSubscriptor
{
    static class Program
    {
        /// <summary>
        /// Implementa el método de validación de certificado de servidor
        /// </summary>
        private static RemoteCertificateValidationCallback MyRemoteCertificateValidationCallback = new RemoteCertificateValidationCallback(
            delegate(
            object sender,
            X509Certificate certificate,
            System.Security.Cryptography.X509Certificates.X509Chain chain,
            System.Net.Security.SslPolicyErrors sslPolicyErrors)
            {
                // Solo se aceptan certificados sin errores de validación
                return sslPolicyErrors == SslPolicyErrors.None;
            });

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            #region Validación certificado de servidor
            // Set once for the whole process before the service starts, so every HTTPS connection
            // through ServicePointManager rejects certificates with any policy error.
            System.Net.ServicePointManager.ServerCertificateValidationCallback =            
                MyRemoteCertificateValidationCallback;
            #endregion

            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new ExchangeSubscriptorService() 
			};
            // Blocks until the service stops; the process only works when started by the service
            // control manager.
            ServiceBase.Run(ServicesToRun);
        }
    }
}

/*
 * Entry point that sets a process-wide TLS certificate check, then hands one ExchangeSenderService
 * to the service control manager, which runs it until stopped.
 */
using System;
using System.ServiceProcess;
using System.Net.Security;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace ExchangeSender
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {            

            // Set before the service starts, so HTTPS connections made through ServicePointManager
            // accept a server certificate only when there are no policy errors.
            ServicePointManager.ServerCertificateValidationCallback =
                delegate(
                    Object obj,
                    X509Certificate certificate,
                    X509Chain chain,
                    SslPolicyErrors errors)
                {
                    return (errors == SslPolicyErrors.None);
                };

            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new ExchangeSenderService() 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}

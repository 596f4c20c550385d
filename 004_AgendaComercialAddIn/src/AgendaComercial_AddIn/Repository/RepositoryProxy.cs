using System;

namespace AgendaComercial_AddIn.Repository
{
    /// <summary>
    /// Consultas de disponibilidad de los usuarios en Exchange.
    /// </summary>
    internal static class RepositoryProxy
    {
        /// <summary>
        /// null: error; true: ocupado; false: libre.
        /// </summary>
        public static bool? UserIsBusy(string smtpAddress, DateTime start, DateTime end, out string message)
        {
            return ExchangeConnector.ExchangeManager.UserIsBusy(smtpAddress, start, end, out message);
        }
    }
}

using System;

namespace AgendaComercial_AddIn.Repository
{
    /// <summary>
    /// Consultas de disponibilidad de los usuarios: se hacen con la misma llamada que ExchangeManager.UserIsBusy.
    /// </summary>
    internal static class RepositoryProxy
    {
        /// <summary>
        /// Indica si el usuario tiene citas entre las dos fechas. null: error (en message); true: ocupado; false: libre.
        /// </summary>
        public static bool? UserIsBusy(string smtpAddress, DateTime start, DateTime end, out string message)
        {
            return ExchangeConnector.ExchangeManager.UserIsBusy(smtpAddress, start, end, out message);
        }
    }
}

using System.Globalization;
using Logger;

namespace AgendaComercial_AddIn.Logs
{
    /// <summary>
    /// Holds only static members. The logger is built from the settings once, the first time any
    /// method here is used. If that construction throws, every later call fails as well.
    /// </summary>
    abstract class LoggerProxy
    {
        static LoggerManager loggerManager = new LoggerManager(
            Properties.Settings.Default.LogFilePath,
            Properties.Settings.Default.LogMode,
            Properties.Settings.Default.LogInterval,
            Properties.Settings.Default.LogDeletePrevious);

        /// <summary>
        /// Escribe en el log un mensaje de depuración
        /// </summary>
        /// <param name="text">Mensaje a escribir</param>
        internal static void WriteDebug(string text)
        {
            loggerManager.WriteLog(LogMessageType.Information, text);
        }

        /// <summary>
        /// Escribe en el log un mensaje de depuración
        /// </summary>
        /// <param name="mask">Máscara del mensaje a escribir</param>
        /// <param name="args">Argumentos del mensaje</param>
        internal static void WriteDebug(string mask, params string[] args)
        {
            // The mask uses string.Format placeholders. A placeholder index with no matching
            // argument throws FormatException, and nothing is logged.
            string message = string.Format(CultureInfo.CurrentCulture, mask, args);
            loggerManager.WriteLog(LogMessageType.Information, message);
        }

        /// <summary>
        /// Escribe en el log un mensaje de error
        /// </summary>
        /// <param name="text">Mensaje a escribir</param>
        internal static void WriteError(string text)
        {
            loggerManager.WriteLog(LogMessageType.Error, text);
        }

        /// <summary>
        /// Escribe un mensaje de error
        /// </summary>
        /// <param name="mask">Máscara del mensaje a escribir</param>
        /// <param name="args">Argumentos del mensaje</param>
        internal static void WriteError(string mask, params string[] args)
        {
            // Same formatting rule as the debug overload.
            string message = string.Format(CultureInfo.CurrentCulture, mask, args);
            loggerManager.WriteLog(LogMessageType.Error, message);
        }
    }
}

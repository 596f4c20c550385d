using System;
using System.Diagnostics;
using System.Globalization;
using System.ServiceProcess;
using System.Threading;
using Entities;
using ExchangeConnector;
using Logger;
using RepositoryConnector;

namespace ExchangeSubscriptor
{
    public class ExchangeSubscriptorService : ServiceBase
    {                
        #region Constructor

        public ExchangeSubscriptorService()
        {
            InitializeComponent();
        }

        #endregion
        #region Constantes
        // Repositorio de eventos del servicio (se mostrarán en Administración -> Visor de Eventos -> Aplicación
        private const int EventIdOpening = 100;
        /// <summary>
        /// Event ids by kind: 1xx for service lifecycle, 200 for errors, 300 for retry warnings.
        /// </summary>
        private const int EventIdClosing = 110;
        private const int EventIdClosed = 111;
        
        private const int EventIdCritical = 200;
        private const int EventIdWarning = 300;
        #endregion        

        #region Propiedades

        /// <summary>
        /// Passed to Thread.Sleep, so this is the pause between passes in milliseconds.
        /// </summary>
        private int SleepTime = Properties.Settings.Default.SleepTime;
        /// <summary>
        /// Integer division turns the millisecond setting into whole minutes, e.g. 300000 gives 5
        /// and 90000 gives 1; any value under 60000 gives 0.
        /// </summary>
        private int NotificationStatusFrequency = (Properties.Settings.Default.NotificationStatusFrequency / 60000);
        /// <summary>
        /// Same conversion, used as a minute offset in UpdateSubscriptions, e.g. 1800000 gives 30.
        /// </summary>
        private int NotificationTimeOut = (Properties.Settings.Default.NotificationTimeOut / 60000);
        private string LogFilePath = Properties.Settings.Default.LogFilePath;
        private LoggerMode LogMode = Properties.Settings.Default.LogMode;
        private LogInterval LogInterval = Properties.Settings.Default.LogInterval;
        private bool LogDeletePrevious = Properties.Settings.Default.LogDeletePrevious;

        #endregion

        #region Atributos

        private bool m_Exiting;
        LoggerManager Logger;
        
        #endregion 
        #region Servicio        

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.AutoLog = false;
            this.ServiceName = "ExchangeSubscriptorService";
        }
        private System.Threading.Thread m_ProcessThread;
        /// <summary> 
        /// Actions on start the service
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            // Escribe un evento con la incialización del servicio
            EventLog.WriteEntry(
                "Agenda Comercial. Servicio de subscripciones de Exchange iniciado",
                EventLogEntryType.Information,
                EventIdOpening);

             
            // Crea el hilo de proceso y le asigna el método
            m_ProcessThread = new System.Threading.Thread(Process);
            // The work runs on its own thread so OnStart can return to the service controller
            // right away.
            m_ProcessThread.Start();
        }

        /// <summary> 
        /// Actions on stop the service
        /// </summary>
        protected override void OnStop()
        {
            // Modifica el flag de salida
            m_Exiting = true;

            // Escribe un evento con el cierre en marcha
            EventLog.WriteEntry(
                "Agenda Comercial. El servicio de subscripciones de Exchange se está cerrando",
                EventLogEntryType.Information,
                EventIdClosing);
        }
          /// <summary> 
        /// Metodo de proceso de las subscripciones
        /// </summary>
        internal void Process()
        {
            try
            {
                this.Logger = new LoggerManager(this.LogFilePath, this.LogMode, this.LogInterval, this.LogDeletePrevious);
                this.Logger.WriteLog(LogMessageType.Information, "Comenzando el servicio de subscripciones");
                DateTime Now = DateTime.Now;
                // Starting value only; FirstTime triggers the first retry pass regardless of it.
                DateTime LastSubscriptionsError = DateTime.Now;
                bool FirstTime = true;

                // Mientras no se pare el servicio se mantiene en el bucle
                while (!m_Exiting)
                {
                    Now = DateTime.Now;

                    // Realiza y refresca las subscripciones pendientes
                    this.DoSubscriptions();
                    this.UpdateSubscriptions();
                        
                    TimeSpan DifferenceMinutes = Now - LastSubscriptionsError;

                    // Cada vez que se arranque el servicio, y cada 30 minutos, comprueba las subscripciones con errores.
                    if (FirstTime || DifferenceMinutes.TotalMinutes > 30)
                    {
                        FirstTime = false;
                        this.UpdateErrorSubscriptions();
                        LastSubscriptionsError = Now;
                    }

                    // Duerme el hilo el tiempo indicado en la configuración
                    Thread.Sleep(this.SleepTime);                    
                }     
            }
            finally
            {
                // Runs however the loop ends, including an exception escaping it, so the closed
                // event is always written.
                EventLog.WriteEntry(
                    "Agenda Comercial. Servicio de subscripciones a Exchange apagado",
                    EventLogEntryType.Information,
                    EventIdClosed);
                // Logger is still null if the LoggerManager constructor threw.
                if (this.Logger != null)
                    this.Logger.WriteLog(LogMessageType.Information, "Fin del servicio de subscripciones");
            }
        }

        #endregion
       
        #region Métodos
        /// <summary> 
        /// Actualiza las subscripciones en Exchange que necesitan ser creadas
        /// </summary>
        private void DoSubscriptions()
        {
            // Outer handler: a failure outside the per-mailbox handling, such as fetching a batch,
            // ends this call, and Process moves on to the next step.
            try
            {
                bool MoreSubscriptions = true;
                // The loop ends only when GetSubscriptionsToDo returns null or an empty array, so
                // it keeps running as long as that call keeps returning rows.
                while (MoreSubscriptions)
                {
                    // Recupera la subscripciones a hacer en Exchange
                    PushSubscriptionInfo[] Subscriptions = RepositoryManager.GetSubscriptionsToDo();

                    if (Subscriptions != null && Subscriptions.Length > 0)
                    {
                        MoreSubscriptions = true;

                        string message = string.Format(CultureInfo.CurrentCulture, "Se va a realizar la subscripción de {0} buzones", Subscriptions.Length);
                        this.Logger.WriteLog(LogMessageType.Information, message);

                        foreach (PushSubscriptionInfo Subscription in Subscriptions)
                        {
                            // Se crea la subscripción Push
                            string SmtpAddress = Subscription.SmtpAddress;
                            // Declared outside the try so the catch can log it; it keeps whatever
                            // PushSubscription set before failing, and stays null if the failure
                            // happens before that call.
                            string ErrorMessage = null;
                            // Per-mailbox handler: one failed mailbox is marked Error and logged,
                            // and the rest of the batch continues.
                            try
                            {
                                // Se actualiza el estado a "en proceso"
                                RepositoryManager.UpdatePushSubscription(SmtpAddress, null, SubscriptionStates.Processing, null, null, "Comenzando la subscripción");
                                // Se realiza la subscripción del buzón
                                PushSubscriptionInfo Result = ExchangeManager.PushSubscription(SmtpAddress, this.NotificationStatusFrequency, out ErrorMessage);                                
                                // Se guarda el id. de subscripción en la base de datos
                                RepositoryManager.UpdatePushSubscription(Result.SmtpAddress, Result.SubscriptionId, SubscriptionStates.Created, Result.Watermark, DateTime.Now, ErrorMessage);
                            }
                            catch
                            {
                                // Se actualiza el estado a "error"
                                RepositoryManager.UpdatePushSubscription(Subscription.SmtpAddress, null, SubscriptionStates.Error, null, DateTime.Now, ErrorMessage);

                                // Se actualiza el registro LOG
                                string Mensaje = string.Format(CultureInfo.CurrentCulture, "Subscripción del buzón {0} cancelada: {1}", SmtpAddress, ErrorMessage);
                                this.Logger.WriteLog(LogMessageType.Error, Mensaje);
                                // Se escribe un evento de error
                                EventLog.WriteEntry(Mensaje,
                                   EventLogEntryType.Error,
                                   EventIdCritical);
                            }
                        }
                        string Message = string.Format(CultureInfo.CurrentCulture, "Proceso de nuevas subscripciones terminado");
                        this.Logger.WriteLog(LogMessageType.Information, Message);
                    }
                    else
                    {
                        MoreSubscriptions = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Se escribe un evento de error
                EventLog.WriteEntry(ex.ToString(),
                   EventLogEntryType.Error,
                   EventIdCritical);

                string Mensaje = string.Format(CultureInfo.CurrentCulture, "ERROR: Error no controlado --> [{0}]", ex.Message);
                this.Logger.WriteLog(LogMessageType.Error, Mensaje);
            }
        }

        /// <summary>
        /// Actualiza las subscripciones en Exchange que necesitan ser refrescadas
        /// </summary>
        private void UpdateSubscriptions()
        {
            try
            {
                // The cutoff is fixed once per call at NotificationTimeOut minutes before now;
                // with 30, a call at 10:00 uses 9:30 for every batch it fetches.
                DateTime LastUpdateTime = DateTime.Now.AddMinutes(-NotificationTimeOut);
                bool MoreSubscriptions = true;
                while (MoreSubscriptions)
                {
                    // Recupera la subscripciones a refrescar en Exchange
                    PushSubscriptionInfo[] Subscriptions = RepositoryManager.GetSubscriptionToRefresh(LastUpdateTime);
                    if (Subscriptions != null && Subscriptions.Length > 0)
                    {
                        MoreSubscriptions = true;

                        string message = string.Format(CultureInfo.CurrentCulture, "Se va a realizar la subscripción de {0} buzones", Subscriptions.Length);
                        this.Logger.WriteLog(LogMessageType.Information, message);

                        foreach (PushSubscriptionInfo Subscription in Subscriptions)
                        {
                            // Se crea la subscripción Push
                            string SmtpAddress = Subscription.SmtpAddress;
                            // Kept so the catch can write the previous id and watermark back
                            // together with the Error state.
                            string SubscriptionId = Subscription.SubscriptionId;
                            string Watermark = Subscription.Watermark;
                            string ErrorMessage = null;
                            try
                            {
                                // Se actualiza el estado a "en proceso"
                                RepositoryManager.UpdatePushSubscription(SmtpAddress, SubscriptionId, SubscriptionStates.Processing, Watermark, DateTime.Now, "Refrescando la subscripción");
                                // Se refresca la subscripción del buzón
                                PushSubscriptionInfo Result = ExchangeManager.PushSubscriptionRefresh(SmtpAddress, this.NotificationStatusFrequency, Watermark, out ErrorMessage);
                                // Se guarda el id. de subscripción en la base de datos
                                RepositoryManager.UpdatePushSubscription(SmtpAddress, Result.SubscriptionId, SubscriptionStates.Created, Result.Watermark, DateTime.Now, ErrorMessage);
                            }
                            catch
                            {
                                // Se actualiza el estado a "error"
                                RepositoryManager.UpdatePushSubscription(SmtpAddress, SubscriptionId, SubscriptionStates.Error, Watermark, DateTime.Now, ErrorMessage);

                                // Se actualiza el registro LOG
                                string Mensaje = string.Format(CultureInfo.CurrentCulture, "Subscripción del buzón {0} cancelada: {1}", SmtpAddress, ErrorMessage);
                                this.Logger.WriteLog(LogMessageType.Error, Mensaje);
                                // Se escribe un evento de error
                                EventLog.WriteEntry(Mensaje,
                                   EventLogEntryType.Error,
                                   EventIdCritical);
                            }
                        }
                        string Message = string.Format(CultureInfo.CurrentCulture, "Proceso de refresco de subscripciones terminado");
                        this.Logger.WriteLog(LogMessageType.Information, Message);
                    }
                    else
                    {
                        MoreSubscriptions = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Se escribe un evento de error
                EventLog.WriteEntry(ex.ToString(),
                   EventLogEntryType.Error,
                   EventIdCritical);

                string Mensaje = string.Format(CultureInfo.CurrentCulture, "ERROR: Error no controlado --> [{0}]", ex.Message);
                this.Logger.WriteLog(LogMessageType.Error, Mensaje);
            }
        }

        /// <summary>
        /// Subscribe las subscripciones que tienen un estado de error para reintentarlas
        /// </summary>
        private void UpdateErrorSubscriptions()
        {
            try
            {
                // A single fetch with no loop, so a mailbox that fails again stays in Error until
                // the next retry pass.
                PushSubscriptionInfo[] Subscriptions = RepositoryManager.GetSubscriptionWithError();

                if (Subscriptions != null && Subscriptions.Length > 0)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, "Se va a reintentar la subscripción de {0} buzones con error", Subscriptions.Length);
                    this.Logger.WriteLog(LogMessageType.Information, message);

                    foreach (PushSubscriptionInfo Subscription in Subscriptions)
                    {
                        // Se recupera la subscripción
                        string SmtpAddress = Subscription.SmtpAddress;
                        string SubscriptionId = Subscription.SubscriptionId;
                        string Watermark = Subscription.Watermark;
                        string ErrorMessage = null;
                        try
                        {
                            PushSubscriptionInfo SubscriptionResult = null;
                            // With a stored SubscriptionId the existing subscription is refreshed;
                            // without one a new subscription is created, and the Processing update
                            // passes null id and watermark.
                            if (SubscriptionId != null)
                            {
                                // Se actualiza el estado a "en proceso"
                                RepositoryManager.UpdatePushSubscription(SmtpAddress, SubscriptionId, SubscriptionStates.Processing, Watermark, DateTime.Now, "Relanzando la subscripción");
                                // Se refresca la subscripción del buzón
                                SubscriptionResult = ExchangeManager.PushSubscriptionRefresh(SmtpAddress, this.NotificationStatusFrequency, Watermark, out ErrorMessage);
                            }
                            else
                            {
                                // Se actualiza el estado a "en proceso"
                                RepositoryManager.UpdatePushSubscription(SmtpAddress, null, SubscriptionStates.Processing, null, null, "Relanzando la subscripción");
                                // Se realiza la subscripción del buzón
                                SubscriptionResult = ExchangeManager.PushSubscription(SmtpAddress, this.NotificationStatusFrequency, out ErrorMessage);
                            }

                            // Se guarda el id. de subscripción en la base de datos y el estado
                            RepositoryManager.UpdatePushSubscription(SmtpAddress, SubscriptionResult.SubscriptionId, SubscriptionStates.Created, SubscriptionResult.Watermark, DateTime.Now, ErrorMessage);
                        }
                        catch
                        {
                            // Se actualiza el estado a "error"
                            RepositoryManager.UpdatePushSubscription(SmtpAddress, SubscriptionId, SubscriptionStates.Error, Watermark, DateTime.Now, ErrorMessage);

                            // Se actualiza el registro de error
                            string Mensaje = string.Format(CultureInfo.CurrentCulture, "Relanzamiento de la subscripción del buzón {0} cancelada: {1}", SmtpAddress, ErrorMessage);
                            this.Logger.WriteLog(LogMessageType.Error, Mensaje);
                            // Se escribe un evento de Warning
                            EventLog.WriteEntry(Mensaje,
                               EventLogEntryType.Warning,
                               EventIdWarning);
                        }
                    }
                    string Message = string.Format(CultureInfo.CurrentCulture, "Proceso de relanzado de subscripciones con error terminado");
                    this.Logger.WriteLog(LogMessageType.Information, Message);
                }
            }
            catch (Exception ex)
            {
                // Se escribe un evento de error
                EventLog.WriteEntry(ex.ToString(),
                   EventLogEntryType.Error,
                   EventIdCritical);

                string Mensaje = string.Format(CultureInfo.CurrentCulture, "ERROR: Error no controlado en relanzamiento de subscripciones --> [{0}]", ex.Message);
                this.Logger.WriteLog(LogMessageType.Error, Mensaje);
            }
        }
        #endregion           
    }
}

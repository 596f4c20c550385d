/*
 * Runs as a Windows service that repeatedly pulls batches of appointment changes from a repository
 * and pushes them to Exchange. OnStart launches a worker thread running Process, which loops until
 * OnStop sets m_Exiting. Each pass calls ProcessAppointments for pending work, then sleeps; once
 * more than RetryErrorsMinutes have passed since the last retry, the pass also calls
 * ProcessAppointmentsWithError. Both fetchers hand their batch to ProcessGroup, which commits each
 * change to Exchange and writes the outcome back to the repository. It marks failures as Error so
 * the retry pass picks them up. The worker thread creates the logger.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using ExchangeConnector;
using Entities;
using System.Timers;
using System.Diagnostics;
using Logger;

namespace ExchangeSender
{
    public partial class ExchangeSenderService : ServiceBase
    {
        /// <summary>
        /// Event IDs written with each EventLog entry so start, stop and failure records can be
        /// told apart in the Windows event log.
        /// </summary>
        private const Int32 EventIdOpening = 100;
        private const Int32 EventIdClosing = 110;
        private const Int32 EventIdClosed = 111;
        private const Int32 EventIdCritical = 200;
        private const Int32 EventIdWarning = 300;


        /// <summary>
        /// Settings are copied into these fields when the service object is constructed. SleepTime
        /// goes to Thread.Sleep, so it is in milliseconds, while ErrorsRetryMinutes is compared
        /// against elapsed minutes.
        /// </summary>
        private Int32 SleepTime = Properties.Settings.Default.SleepTime;
        private Int32 ProcessGroupSize = Properties.Settings.Default.ProcessGroupSize;
        private Int32 MaxErrorCount = Properties.Settings.Default.MaxErrorRetries;
        private Int32 RetryErrorsMinutes = Properties.Settings.Default.ErrorsRetryMinutes;
        private String LogFilePath = Properties.Settings.Default.LogFilePath;
        private Logger.LoggerMode LogMode = Properties.Settings.Default.LogMode;
        private Logger.LogInterval LogInterval = Properties.Settings.Default.LogInterval;
        private Boolean LogDeletePrevious = Properties.Settings.Default.LogDeletePrevious;

        /// <summary>
        /// Stop flag set by OnStop on the service control thread and checked by the worker loop
        /// once per pass.
        /// </summary>
        private Boolean m_Exiting = false;

        /// <summary>
        /// Created by Process on the worker thread, so it stays null until that thread has started;
        /// the catch blocks below use it and depend on Process having created it first.
        /// </summary>
        private Logger.LoggerManager Logger;

        /// <summary>
        /// OnStop does not wait on this thread; the thread ends on its own once the loop sees
        /// m_Exiting.
        /// </summary>
        private System.Threading.Thread m_ProcessThread;

        #region CONSTUCTOR

        public ExchangeSenderService()
        {
            this.InitializeComponent();            
        }
        #endregion

        #region EVENTS

        protected override void OnStart(string[] args)
        {
        	EventLog.WriteEntry("Agenda Comercial. Servicio de envío a Exchange iniciado", 
                EventLogEntryType.Information, EventIdOpening);
            // The polling loop runs on its own thread so OnStart can return to the service
            // controller instead of blocking for the life of the service.
            m_ProcessThread = new System.Threading.Thread(Process);
            m_ProcessThread.Start();
        }
 
        protected override void OnStop()
        {
            // This only signals the loop. The current batch and the following Thread.Sleep still
            // finish before Process exits and writes the closed event.
            m_Exiting = true;
            EventLog.WriteEntry("Agenda Comercial. El servicio de envío a Exchange está siendo apagado", EventLogEntryType.Information, EventIdClosing);
        }
        #endregion
       
        /// <summary>
        /// Envía la información de las citas a Exchange, mientras que el servicio está a TRUE
        /// </summary>
        internal void Process()
        {
            try
            {
                // If this constructor throws, the exception leaves Process through the finally
                // block, which is why that block checks Logger for null.
                this.Logger = new Logger.LoggerManager(this.LogFilePath, this.LogMode, this.LogInterval, this.LogDeletePrevious);
                this.Logger.WriteLog(LogMessageType.Information, "Comenzando el servicio de envío");

                // LastRetryTime starts at service start, so the first error retry runs only after
                // RetryErrorsMinutes have elapsed, not on the first pass.
                DateTime CurrentTime = DateTime.Now;
                DateTime LastRetryTime = DateTime.Now;

                while (!this.m_Exiting)
                {
                    // Sampled once per pass for the retry check below, which is strict. With
                    // RetryErrorsMinutes = 10, a pass at exactly 10.0 minutes skips the retry, and
                    // the first pass past 10 minutes runs it.
                    CurrentTime = DateTime.Now;

                    // Obtiene las citas que no han sido procesadas
                    this.ProcessAppointments();

                    // Obtiene las citas que han sido procesadas y han dado error
                    // para reintentar su procesamiento, incluidas las que han dado un error técnico
                    if ((CurrentTime - LastRetryTime).TotalMinutes > this.RetryErrorsMinutes)
                    {
                        // The next interval is measured from the start of this pass, so time spent
                        // in ProcessAppointments and in the retry itself counts toward it.
                        LastRetryTime = CurrentTime;
                        this.ProcessAppointmentsWithError();
                    }

                    // Sleeps after every pass, whether or not changes were found; a stop request
                    // is noticed only after this returns.
                    Thread.Sleep(this.SleepTime);
                }
            }
            finally
            {
                // Runs both on a normal loop exit and when an exception escapes the loop, so the
                // closed event is written either way.
                EventLog.WriteEntry("Agenda Comercial. Servicio de envío a Exchange apagado",
                    EventLogEntryType.Information, EventIdClosed);
                if (this.Logger != null)
                    this.Logger.WriteLog(LogMessageType.Information, "Fin del servicio de envío");
            }
        }


        /// <summary>
        /// Obtiene las citas en estado "Sin Procesar" o en "Proceso"
        /// </summary>
        private void ProcessAppointments()
        {
            // Items already in Processing are fetched first; unprocessed items are fetched only
            // when that query returns null or an empty array.
            try
            {
                // Se obtienen las citas EN PROCESO para su proceso de nuevo
                AppointmentChange[] changes = RepositoryConnector.RepositoryManager.GetAppointmentChanges(
                    RepositoryConnector.ItemState.Processing, SourceType.Demo, this.ProcessGroupSize, false);

                if (changes != null && changes.Length > 0)
                {
                    String message = String.Format(System.Globalization.CultureInfo.CurrentCulture,
                        "Encontrados {0} cambios sobre citas EN PROCESO", changes.Length);
                    Logger.WriteLog(LogMessageType.Information, message);
                }
                else
                {
                    // Si no hay citas EN PROCESO, se utilizan las citas SIN PROCESAR                    
                    changes = RepositoryConnector.RepositoryManager.GetAppointmentChanges(
                        RepositoryConnector.ItemState.UnProcessed, SourceType.Demo, this.ProcessGroupSize, true);

                    if (changes != null && changes.Length > 0)
                    {
                        String message = String.Format(System.Globalization.CultureInfo.CurrentCulture,
                            "Encontrados {0} cambios sobre citas SIN PROCESAR", changes.Length);
                        Logger.WriteLog(LogMessageType.Information, message);
                    }
                }

                // Procesar los cambios en Exchange                
                if (changes != null && changes.Length > 0)
                {
                    // ProcessGroup counts failed commits and results Exchange did not complete.
                    // Any non-zero count raises one Error event for the whole batch; for example,
                    // 5 changes with 2 failures give a single entry reporting 2 errors.
                    Int32 errorCount = this.ProcessGroup(changes);
                    if (errorCount > 0) // Algunos no se han podido realizar correctamente

                    {
                        String messageError = String.Format(
                            "Se han producido {0} errores en el grupo de citas.\r\n" +
                            "Revisar logs.",
                            errorCount);
                        EventLog.WriteEntry(messageError, EventLogEntryType.Error, ExchangeSenderService.EventIdCritical);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only one level of InnerException is unwrapped: the chosen exception goes in full
                // to the event log and its message to the file log. Catching here keeps a failed
                // fetch or batch from ending the worker loop.
                Exception ex2 = ex;
                if (ex2.InnerException != null)
                {
                    ex2 = ex2.InnerException;
                }

                EventLog.WriteEntry(ex2.ToString(), EventLogEntryType.Error, ExchangeSenderService.EventIdCritical);
                String messageError = String.Format(System.Globalization.CultureInfo.CurrentCulture, "ERROR: [{0}]", ex2.Message);
                this.Logger.WriteLog(LogMessageType.Error, messageError);
            }
        }

        /// <summary>
        /// Obtiene las citas en estado "Procesado" pero con Errores o en estado "Error técnico"
        /// para intentar su procesamiento
        /// </summary>
        private void ProcessAppointmentsWithError()
        {
            try
            {
                // Fetches changes in Error state, which ProcessGroup sets both for failed commits
                // and for results Exchange did not complete.
                AppointmentChange[] changes = RepositoryConnector.RepositoryManager.GetAppointmentChanges( 
                    RepositoryConnector.ItemState.Error, SourceType.Demo, this.ProcessGroupSize, false);

                if (changes != null && changes.Length > 0)
                {
                    String message = String.Format(System.Globalization.CultureInfo.CurrentCulture,
                        "Encontrados {0} cambios sobre citas EN ERROR", changes.Length);
                    // The error count ProcessGroup returns is not used on this path, so changes
                    // that fail again on retry add only file log lines, no Error event.
                    Logger.WriteLog(LogMessageType.Information, message);

                    // Procesar los cambios en Exchange
                    this.ProcessGroup(changes);
                }
            }
            catch (Exception ex)
            {
                Exception ex2 = ex;
                if (ex2.InnerException != null)
                {
                    ex2 = ex2.InnerException;
                }

                // Same handling as in ProcessAppointments: one InnerException level is unwrapped
                // and the worker loop keeps running.
                EventLog.WriteEntry(ex2.ToString(), EventLogEntryType.Error, ExchangeSenderService.EventIdCritical);
                String messageError = String.Format(System.Globalization.CultureInfo.CurrentCulture, "ERROR: [{0}]", ex2.Message);
                this.Logger.WriteLog(LogMessageType.Error, messageError);
            }
        }

        /// <summary>
        /// Procesa el envío a Exchange de un array de citas
        /// </summary>
        /// <param name="appointmentList"></param>
        private Int32 ProcessGroup(AppointmentChange[] appointmentList)
        {
            this.Logger.WriteLog(LogMessageType.Information, "Enviando cambios a Exchange");

            // Counts changes whose commit failed or whose result was not completed. Items without
            // a Change or without a CommitResult are skipped and not counted.
            Int32 errorCount = 0;

            // Items are handled one at a time. An exception from the connector or repository stops
            // the remaining items and is caught by the calling method.
            foreach (AppointmentChange change in appointmentList)
            {
                #region ENVÍO DE CITA JUNTO CON RESULTADO A EXCHANGE
                // Processing
                if (change.Change != null)
                {
                    Int32 appointmentId = change.Change.Id;
                    String message = String.Format(System.Globalization.CultureInfo.CurrentCulture,
                        "Enviando a Exchange la cita [{0}]", appointmentId);
                    this.Logger.WriteLog(LogMessageType.Information, message);

                    String resultMessage = null;
                    // committed reports whether communication with Exchange succeeded. The
                    // Exchange-side outcome is read from change.CommitResult, and resultMessage
                    // holds the text that is logged and, on failure, stored.
                    Boolean committed = ExchangeManager.CommitAppointmentChange(change, out resultMessage);

                    // La comunicación con Exchange se ha realizado (aunque puede seguir dando un error)
                    if (committed)
                    {
                        message = String.Format(System.Globalization.CultureInfo.CurrentCulture,
                            "Resultado [{0}] {1}", committed, resultMessage);
                        this.Logger.WriteLog(LogMessageType.Information, message);

                        this.Logger.WriteLog(LogMessageType.Information, "Marcando los resultados del proceso en la BD");

                        // A committed change without a CommitResult is only logged: its repository
                        // state is left as it was and it is not counted as an error.
                        if (change.CommitResult != null)
                        {
                            String ExchangeId = change.CommitResult.IdExchange;
                            String ExchangeTS = change.CommitResult.TSExchange;
                            String resultMessageHistory = change.CommitResult.Message;

                            String trace = String.Format(System.Globalization.CultureInfo.CurrentCulture,
                                "Elemento en Exchange [{0}] ID[{1}] TS[{2}]",
                                appointmentId, ExchangeId, ExchangeTS);
                            this.Logger.WriteLog(LogMessageType.Information, trace);

                            // El resultado es correcto, se ha podido procesar en Exchange
                            if (change.CommitResult.Completed)
                            {
                                // On success, the Exchange ID, timestamp and result message are
                                // stored together with the Processed state.
                                RepositoryConnector.RepositoryManager.UpdateExchangeChangeState(
                                    appointmentId, RepositoryConnector.ItemState.Processed,
                                    ExchangeId, ExchangeTS, resultMessageHistory);
                            }
                            // No se ha podido procesar en Exchange
                            else
                            {
                                // Exchange answered but did not complete the change, so the item
                                // goes to Error with the returned IDs, where the retry pass
                                // fetches it again.
                                RepositoryConnector.RepositoryManager.UpdateExchangeChangeState(
                                    appointmentId, RepositoryConnector.ItemState.Error,
                                    ExchangeId, ExchangeTS, resultMessageHistory);
                                errorCount++;
                            }

                            this.Logger.WriteLog(LogMessageType.Information, "Cambio marcado en la BD");
                        }
                        else
                        {
                            this.Logger.WriteLog(
                                LogMessageType.Information, "Error: El resultado de la actualización viene sin estado");
                        }
                    }
                    //// Ha habido errores de comunicación con Exchange, devolvemos la 
                    //// cita para procesamiento posterior
                    else
                    {
                        message = String.Format(System.Globalization.CultureInfo.CurrentCulture,
                            "Resultado [{0}] {1}", committed, resultMessage);
                        this.Logger.WriteLog(LogMessageType.Error, message);

                        // Marcar la cita en la BD para por procesar posteriormente                        
                        this.Logger.WriteLog(LogMessageType.Information, "Marcando los resultados del proceso en la BD");
                        // On a communication failure there are no Exchange IDs, so
                        // UpdateChangeState records only the Error state and the message.
                        RepositoryConnector.RepositoryManager.UpdateChangeState(
                          appointmentId, RepositoryConnector.ItemState.Error, resultMessage);
                        errorCount++;
                        this.Logger.WriteLog(LogMessageType.Information, "Cambio marcado en la BD");
                    }
                }
                else
                {
                    // Changes without a Change payload are skipped, with no repository update and
                    // no error count.
                    this.Logger.WriteLog(LogMessageType.Information, "Error: El cambio viene sin identificar");
                }
                #endregion
            }

            // Only ProcessAppointments uses this count, to decide whether to write an Error event.
            return errorCount;
        }

    }
}

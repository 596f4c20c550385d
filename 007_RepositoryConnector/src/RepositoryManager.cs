/*
 * Stores and reads master tables, appointment changes, offices, users, clients and push
 * subscriptions in a MySQL database, through typed table adapters and mapper classes that turn
 * result rows into entity objects. Each group of static methods creates its own adapter per call.
 * Only AddMasterTable, the private AddAppointmentChange and AddAppointmentChangeAdministrator open
 * a connection themselves and run their writes in one transaction. Appointment changes come in
 * through the public AddAppointmentChange, which fixes categories and start/end times before the
 * private overload inserts the change and its result lines. They go out through
 * GetAppointmentChanges, which can mark each returned change as Processing. Most single-row
 * lookups throw RepositoryConnectorException when more than one row matches, and failed
 * appointment writes are graded by EvaluateException.
 */
namespace RepositoryConnector
{
    using Entities;
    using RepositoryConnector.Mappers;
    using RepositoryConnector.RepositoryTableAdapters;
    using System;
    using System.Collections.Generic;
    using SqlConnection = MySqlConnector.MySqlConnection;
    using SqlException = MySqlConnector.MySqlException;
    using System.Globalization;
    using static RepositoryConnector.Repository;

    /// <summary>
    /// Abstract and made only of static members, so callers use it through the type name and never
    /// create an instance.
    /// </summary>
    public abstract class RepositoryManager
    {
        /// <summary>
        /// Error numbers compared against MySqlException.Number in EvaluateException; a match marks
        /// the failure as Recoverable instead of BadRegisterValues.
        /// </summary>
        const int DeadLockError = 1205;
        const int TimeOutError = -2;
        /// <summary>
        /// Writes a whole master table: with append false the existing rows for tableName are
        /// removed first, so the table ends up holding exactly masterValues. Returns false without
        /// touching the database when the name is null or empty or the array is null or empty.
        /// Database exceptions are not caught and reach the caller.
        /// </summary>
        public static bool AddMasterTable(string tableName, Duple[] masterValues, bool append)
        {
            if (!string.IsNullOrEmpty(tableName) && masterValues != null && masterValues.Length > 0)
            {
                // The connection is created here so that it can be handed to the adapter along
                // with a transaction; disposing it at the end of the using block also releases the
                // transaction.
                using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.ConnectionString))
                using (QueriesAdapter queries = new QueriesAdapter())
                {
                    //Todo el maestro o nada: sin confirmar, la conexión deshace los cambios al cerrarse
                    connection.Open();
                    queries.Connection = connection;
                    // The transaction must be set after Open and before the first query so the
                    // removal and every insert below share it.
                    queries.Transaction = connection.BeginTransaction();

                    // The removal runs inside the same transaction as the inserts, so a failure
                    // during the inserts also undoes the removal and the old rows stay.
                    if (!append)
                    {
                        queries.RemoveMaster(tableName);
                    }

                    foreach (Duple duple in masterValues)
                    {
                        // Each Duple becomes one row: ID goes in the key position and Description
                        // in the value position of AddMastersValue, with Data1 and Data2 passed
                        // through unchanged.
                        queries.AddMastersValue(tableName, duple.ID, duple.Description, duple.Data1, duple.Data2);
                    }

                    // true is returned only after the commit succeeds; a failing insert throws
                    // before this point.
                    queries.Transaction.Commit();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes all rows of a master table in one adapter call, without an explicit transaction.
        /// Returns false only for a null or empty name; otherwise true, or an exception from the
        /// adapter.
        /// </summary>
        public static bool RemoveMasterTable(string tableName)
        {
            if (!string.IsNullOrEmpty(tableName))
            {
                using (QueriesAdapter queries = new QueriesAdapter())
                {
                    queries.RemoveMaster(tableName);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the last update time of the master called name. Exactly one row is expected: a
        /// null mapped value gives DateTime.MinValue, while zero or several rows throw
        /// RepositoryConnectorException rather than returning a default.
        /// </summary>
        public static DateTime GetMastersUpdate(string name)
        {
            using (ViewMastersUpdateAdapter adapter = new ViewMastersUpdateAdapter())
            {
                using (ViewMastersUpdateDataTable table = adapter.GetMastersUpdateByName(name))
                {
                    if (table.Rows.Count == 1)
                    {
                        DateTime? lastUpdate = MasterTableMapper.Map(table.Rows[0] as ViewMastersUpdateRow);

                        if (lastUpdate.HasValue)
                        {
                            return lastUpdate.Value;
                        }

                        // DateTime.MinValue stands in for a master that exists but has no recorded
                        // update, so callers can still compare dates.
                        return DateTime.MinValue;
                    }
                    else if (table.Rows.Count > 1)
                    {
                        throw new RepositoryConnectorException("Hay más de un maestro con el nombre especificado");
                    }
                    else
                    {
                        throw new RepositoryConnectorException("El maestro con el nombre especificado no existe");
                    }
                }
            }
        }

        /// <summary>
        /// Returns every value of the master called name, mapped to Duple objects by
        /// MasterTableMapper.
        /// </summary>
        public static Duple[] GetMasterTable(string name)
        {
            using (ViewMastersValueAdapter adapter = new ViewMastersValueAdapter())
            {
                using (ViewMastersValueDataTable table = adapter.GetMastersValueByName(name))
                {
                    return MasterTableMapper.Map(table);
                }
            }
        }

        /// <summary>
        /// Same as the one-argument overload, but the adapter query also filters by key.
        /// </summary>
        public static Duple[] GetMasterTable(string name, string key)
        {
            using (ViewMastersValueAdapter adapter = new ViewMastersValueAdapter())
            {
                using (ViewMastersValueDataTable table = adapter.GetMastersValueByNameAndKey(name, key))
                {
                    return MasterTableMapper.Map(table);
                }
            }
        }

        /// <summary>
        /// Looks up values of the master resultName that are related to the entry key of master
        /// name; the adapter takes resultName first, then name and key.
        /// </summary>
        public static Duple[] GetMasterTableByRelation(string name, string key, string resultName, bool enabledOnly)
        {
            using (ViewMastersValueAdapter adapter = new ViewMastersValueAdapter())
            {
                // With enabledOnly the filtering query is used, passing true as its extra
                // argument; otherwise the unfiltered relation query runs.
                if (enabledOnly)
                {
                    using (ViewMastersValueDataTable table = adapter.GetMastersValueByRelationEnabled(resultName, name, key, true))
                    {
                        return MasterTableMapper.Map(table);
                    }
                }

                using (ViewMastersValueDataTable table = adapter.GetMastersValueByRelation(resultName, name, key))
                {
                    return MasterTableMapper.Map(table);
                }
            }
        }

        /// <summary>
        /// Lists every master with its Id, Name and LastUpdate. A null or empty table gives an
        /// empty array, never null.
        /// </summary>
        public static Master[] GetMasterList()
        {
            List<Master> masterList = new List<Master>();

            using (ViewMastersUpdateAdapter adapter = new ViewMastersUpdateAdapter())
            {
                using (ViewMastersUpdateDataTable table = adapter.GetMastersUpdate())
                {
                    // The null check and the count check both lead to the empty array returned
                    // below.
                    if (table != null && table.Count > 0)
                    {
                        foreach (ViewMastersUpdateRow row in table)
                        {
                            masterList.Add(new Master
                            {
                                Id = row.Id,
                                Name = row.Name,
                                LastUpdate = row.LastUpdate
                            });
                        }
                    }
                }
            }

            return masterList.ToArray();
        }

        /// <summary>
        /// Returns all values of the master with id idMaster, mapping row fields by hand instead of
        /// through a mapper. An empty result gives an empty array.
        /// </summary>
        public static MasterValue[] GetMasterValueByIdMaster(int idMaster)
        {
            List<MasterValue> masterValueList = new List<MasterValue>();

            using (ViewMastersValueAdapter adapter = new ViewMastersValueAdapter())
            {
                using (ViewMastersValueDataTable table = adapter.GetMastersValueByIdMaster(idMaster))
                {
                    if (table != null && table.Count > 0)
                    {
                        foreach (ViewMastersValueRow row in table)
                        {
                            // A null IdMaster in the row becomes -1, and null Name, Data1 and
                            // Data2 become null strings; IdValue, Key and Value are read as they
                            // are, with no null check.
                            masterValueList.Add(new MasterValue
                            {
                                IdMaster = row.IsIdMasterNull() ? - 1 : row.IdMaster ,
                                Name = row.IsNameNull() ? null : row.Name,
                                IdValue = row.IdValue,
                                Key = row.Key,
                                Value = row.Value,
                                Data1 = row.IsData1Null() ? null : row.Data1,
                                Data2 = row.IsData2Null() ? null : row.Data2
                            });
                        }
                    }
                }
            }

            return masterValueList.ToArray(); 
        }

        /// <summary>
        /// Inserts one value into the master named by masterValue.Name. Returns false when Name is
        /// null or empty; a null masterValue throws NullReferenceException at that check.
        /// </summary>
        public static bool AddMasterValue(MasterValue masterValue)
        {
            if (!string.IsNullOrEmpty(masterValue.Name))
            {
                using (QueriesAdapter queries = new QueriesAdapter())
                {
                    queries.AddMastersValue(masterValue.Name, masterValue.Key, masterValue.Value, masterValue.Data1, masterValue.Data2);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Updates the value identified by IdValue within the master named Name, writing Key,
        /// Value, Data1 and Data2. Returns false when Name is null or empty.
        /// </summary>
        public static bool UpdateMasterValue(MasterValue masterValue)
        {
            if (!string.IsNullOrEmpty(masterValue.Name))
            {
                using (QueriesAdapter queries = new QueriesAdapter())
                {
                    queries.UpdateMastersValue(masterValue.Name, masterValue.IdValue, masterValue.Key, masterValue.Value, masterValue.Data1, masterValue.Data2);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes the value identified by IdValue within the master named Name. Returns false when
        /// Name is null or empty.
        /// </summary>
        public static bool RemoveMasterValue(MasterValue masterValue)
        {
            if (!string.IsNullOrEmpty(masterValue.Name))
            {
                using (QueriesAdapter queries = new QueriesAdapter())
                {
                    queries.RemoveMastersValue(masterValue.Name, masterValue.IdValue);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks up an Exchange item identifier and returns true when at least one row matches,
        /// filling the out values from the first row only. Each out value is null when its column
        /// is null or when nothing matches.
        /// </summary>
        public static bool ExchangeIdentifierExists(string idExchange,
                                                    out int? source,
                                                    out int? state,
                                                    out int? action,
                                                    out bool? historic)
        {
            // The out parameters are set up front so that the false path below returns them all as
            // null.
            source = null;
            state = null;
            action = null;
            historic = null;

            using (IdExchangeExistsAdapter adapter = new IdExchangeExistsAdapter())
            {
                using (IdExchangeExistsDataTable table = adapter.ExchangeIdExists(idExchange))
                {
                    // When several rows match, only the first is read and the rest are ignored.
                    if (table.Rows.Count > 0)
                    {
                        // A first row that is not an IdExchangeExistsRow falls through to the
                        // false result, with the outs still null.
                        if (table.Rows[0] is IdExchangeExistsRow idExchangeExistsRow)
                        {
                            source = idExchangeExistsRow.IsSourceNull() ? (int?)null : (idExchangeExistsRow.Source);
                            state = idExchangeExistsRow.IsStateNull() ? (int?)null : (idExchangeExistsRow.State);
                            action = idExchangeExistsRow.IsActionNull() ? (int?)null : (idExchangeExistsRow.Action);
                            historic = idExchangeExistsRow.IsHistoricNull() ? (bool?)null : (idExchangeExistsRow.Historic);
                            return true;
                        }
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Inserts the result lines of a change through the adapter passed in, whose Connection and
        /// Transaction the caller has already set, so the lines are written alongside the change
        /// itself. Each entry gets a sequence number from 0 upwards in array order. A null or empty
        /// array inserts nothing.
        /// </summary>
        static void AddAppointmentResults(ref ViewAppointmentsAdapter adapter, int idChange, AppointmentResult[] appointmentResults)
        {
            if (appointmentResults != null && appointmentResults.Length > 0)
            {
                int sequence = 0;

                foreach (AppointmentResult appointmentResult in appointmentResults)
                {
                    int? productCode = null;
                    int? resultCode = null;
                    int? resultCauseCode = null;

                    // A null entry is still inserted with all three codes null, so it keeps its
                    // place in the sequence. For example [r0, null, r2] gives sequences 0, 1 and
                    // 2, with row 1 holding only nulls.
                    if (appointmentResult != null)
                    {
                        productCode = appointmentResult.ProductCode;
                        resultCode = appointmentResult.ResultCode;
                        resultCauseCode = appointmentResult.ResultCauseCode;
                    }

                    adapter.AddAppointmentResult(idChange, productCode, resultCode, resultCauseCode, sequence);
                    sequence++;
                }
            }
        }

        /// <summary>
        /// Flattens an AppointmentChange into the private overload's column parameters, first
        /// adjusting category and times by appointment state. Any exception thrown here, including
        /// one from the private overload's connection.Open, is caught and returned as
        /// BadRegisterValues with the exception message.
        /// </summary>
        public static RepositoryResultTypes AddAppointmentChange(AppointmentChange appointmentChange, out string message)
        {
            try
            {
                message = null;

                Change change = appointmentChange.Change;

                // With no Change, nothing is written and NoError is returned, with an explanatory
                // message.
                if (change != null)
                {
                    bool? ready = null;
                    string description = null;
                    DateTime? start = null;
                    bool? startAssigned = null;
                    DateTime? end = null;
                    int? aproximation = null;
                    int? objective = null;
                    string action = null;
                    int? resultCode = null;
                    int? resultCauseCode = null;
                    string reference = null;
                    string comments = null;
                    string appendix = null;
                    bool? reminderIsSet = null;
                    int? reminderMinutesBeforeStart = null;
                    int? importance = null;
                    string source = null;
                    string sourceUserCode = null;
                    string sourceOfficeCode = null;
                    string targetUserCode = null;
                    string targetOfficeCode = null;
                    string clientCode = null;
                    string clientName = null;
                    string initialCategory = null;
                    DateTime? expirationDate = null;
                    AppointmentResult[] appointmentResults = null;

                    // With a null Appointment, every appointment column below stays null and only
                    // the change fields are sent.
                    Appointment appointment = appointmentChange.Appointment;


                    if (appointment != null)
                    {
                        ready = appointment.Ready;
                        description = appointment.Description;
                        start = appointment.Start;
                        startAssigned = appointment.StartAssigned;
                        end = appointment.End;
                        aproximation = appointment.Aproximation;
                        objective = appointment.Objective;
                        action = appointment.Action;
                        resultCode = appointment.Result;
                        resultCauseCode = appointment.ResultCause;
                        reference = appointment.Reference;
                        comments = appointment.Comments;
                        appendix = appointment.Appendix;
                        reminderIsSet = appointment.ReminderIsSet;
                        reminderMinutesBeforeStart = appointment.ReminderMinutesBeforeStart;
                        importance = appointment.Importance;
                        source = appointment.Source;
                        sourceUserCode = appointment.SourceUserCode;
                        targetUserCode = appointment.TargetUserCode;
                        sourceOfficeCode = appointment.SourceOfficeCode;
                        targetOfficeCode = appointment.TargetOfficeCode;
                        clientCode = appointment.ClientCode;
                        clientName = appointment.ClientName;
                        expirationDate = appointment.ExpirationDate;

                        // The category is translated through AppointmentCategories.List before
                        // storing; the result may be null or empty, which the branches below
                        // handle.
                        initialCategory = AppointmentCategories.List.GetCategory(appointment.InitialCategory);

                        // The results are taken here and passed on; the private overload writes
                        // them only when the change type is not Cancellation.
                        appointmentResults = appointment.GetResults();

                        // A closed appointment always gets the closed category in front and is
                        // stored as a 15-minute slot with a fixed start.
                        if (appointment.State == AppointmentState.Closed)
                        {
                            string closedCategory = AppointmentCategories.Closed.Name;

                            if (string.IsNullOrEmpty(initialCategory))
                            {
                                // initialCategory is null or empty here, and concatenating null
                                // with a string gives just the string, so the category becomes the
                                // closed name alone.
                                initialCategory = initialCategory + closedCategory;
                            }
                            else
                            {
                                // Unlike the unassigned-hour branch below, no check is made for
                                // the closed name already being in the list. For example an
                                // initial category "A" becomes closedName;A.
                                initialCategory = closedCategory + ";" + initialCategory;
                            }

                            // The slot is treated as having an assigned start once closed,
                            // whatever the incoming value was.
                            startAssigned = true;

                            if (start.HasValue)
                            {
                                // The end time the caller gave is replaced: a start of 10:00 gives
                                // an end of 10:15.
                                end = start.Value.AddMinutes(15);
                            }
                            else
                            { 
                                // With no start, the slot is set to 08:00–08:15 of the current
                                // local date.
                                start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 8, 0, 0);
                                end = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 8, 15, 0);
                            }
                        }
                        else
                        {
                            // Only an explicit false changes anything; true or null leave start,
                            // end and the category as they came in.
                            switch (startAssigned)
                            {
                                case false:
                                    // An unassigned start keeps only its date and is moved to
                                    // 08:00–08:15; for example 2:30 PM on some day becomes
                                    // 08:00–08:15 on that same day.
                                    if (start.HasValue)
                                    {
                                        start = new DateTime(start.Value.Year, start.Value.Month, start.Value.Day, 8, 0, 0);
                                        end = new DateTime(start.Value.Year, start.Value.Month, start.Value.Day, 8, 15, 0);
                                    }
                                    else
                                    {
                                        start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 8, 0, 0);
                                        end = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 8, 15, 0);
                                    }

                                    // The unassigned-hour category is added in front once. If
                                    // initialCategory already contains it, with Contains doing a
                                    // plain substring match, it is not added again.
                                    string unassignedCategory = AppointmentCategories.UnassignedHour.Name;

                                    if (string.IsNullOrEmpty(initialCategory))
                                    {
                                        initialCategory = unassignedCategory;
                                    }
                                    else
                                    {
                                        if (!initialCategory.Contains(unassignedCategory))
                                        {
                                            initialCategory = unassignedCategory + ";" + initialCategory;
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    // TSExchange from the change is passed in the wmExchange position of the
                    // private overload.
                    return AddAppointmentChange(change.Type, change.SmtpAddress, change.IdExchange, change.TSExchange, ready, description, start, startAssigned, end, aproximation, objective, action, resultCode, resultCauseCode, reference, comments, appendix, reminderIsSet, reminderMinutesBeforeStart, importance, source, sourceUserCode, targetUserCode, sourceOfficeCode, targetOfficeCode, clientCode, clientName, initialCategory, expirationDate, appointmentResults, out message);
                }
                else
                {
                    // A missing Change is reported with NoError, so callers have to read the
                    // message to tell it apart from a stored change.
                    message = "No se ha especificado un cambio";
                    return RepositoryResultTypes.NoError;
                }
            }
            catch (Exception e)
            {
                message = e.Message;
                return RepositoryResultTypes.BadRegisterValues;
            }
        }

        /// <summary>
        /// Inserts one appointment change and, unless it is a Cancellation, its result lines, all
        /// in a single transaction. The change is committed when the database accepts it or
        /// discards it; any exception rolls everything back and is graded into Recoverable,
        /// BadRegisterValues or UnknownError. Exceptions from connection.Open, before the try, are
        /// not caught here.
        /// </summary>
        static RepositoryResultTypes AddAppointmentChange(ChangeType changeType,
                                                            string smtpAddress,
                                                            string idExchange,
                                                            string wmExchange,
                                                            bool? ready,
                                                            string description,
                                                            DateTime? start,
                                                            bool? startAssigned,
                                                            DateTime? end,
                                                            int? aproximation,
                                                            int? objective,
                                                            string action,
                                                            int? result,
                                                            int? resultCause,
                                                            string reference,
                                                            string comments,
                                                            string appendix,
                                                            bool? reminderIsSet,
                                                            int? reminderMinutesBeforeStart,
                                                            int? importance,
                                                            string source,
                                                            string sourceUserCode,
                                                            string targetUserCode,
                                                            string sourceOfficeCode,
                                                            string targetOfficeCode,
                                                            string clientCode,
                                                            string clientName,
                                                            string initialCategory,
                                                            DateTime? expirationDate,
                                                            AppointmentResult[] results,
                                                            out string message)
        {
            // None is the starting value; each path through the inner try or catch replaces it
            // before the method returns.
            RepositoryResultTypes repositoryResultTypes = RepositoryResultTypes.None;
            message = null;

            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                connection.Open();
                // The adapter is not in a using block because the finally below disposes it; it
                // has to exist before the try so the catch and finally can reach it.
                ViewAppointmentsAdapter adapter = new ViewAppointmentsAdapter();

                try
                {
                    adapter.Connection = connection;
                    // Setting the transaction on the adapter is what makes the change insert and
                    // the result-line inserts commit or roll back together.
                    adapter.Transaction = connection.BeginTransaction();

                    try
                    {
                        int? idChange = null;

                        // The argument order differs from this method's parameter order (start,
                        // end, then startAssigned, for example), so any new column has to be
                        // placed by the adapter's signature. idChange is filled through ref with
                        // the new change's id.
                        object changeReturn = adapter.AddAppointmentChange((int)changeType,
                                                                    smtpAddress,
                                                                    idExchange,
                                                                    wmExchange,
                                                                    ready,
                                                                    start,
                                                                    end,
                                                                    startAssigned,
                                                                    clientCode,
                                                                    clientName,
                                                                    description,
                                                                    comments,
                                                                    appendix,
                                                                    aproximation,
                                                                    objective,
                                                                    action,
                                                                    result,
                                                                    resultCause,
                                                                    reference,
                                                                    reminderIsSet,
                                                                    reminderMinutesBeforeStart,
                                                                    importance,
                                                                    source,
                                                                    sourceUserCode,
                                                                    targetUserCode,
                                                                    sourceOfficeCode,
                                                                    targetOfficeCode,
                                                                    initialCategory,
                                                                    expirationDate,
                                                                    ref idChange);

                        // A positive value means the change was accepted; zero or less means the
                        // database discarded it.
                        int changeResult = Convert.ToInt32(changeReturn);

                        if (changeResult > 0)
                        {
                            if (idChange.HasValue)
                            {
                                // Cancellations never store result lines, even when results were
                                // supplied.
                                if (changeType != ChangeType.Cancellation)
                                {
                                    AddAppointmentResults(ref adapter, idChange.Value, results);
                                }

                                message = string.Format(CultureInfo.CurrentCulture, "El cambio sobre cita ha sido añadido con Id {0}", idChange.Value);

                                repositoryResultTypes = RepositoryResultTypes.NoError;
                            }
                            else
                            {
                                // Accepted but with no id returned, no result lines can be linked;
                                // this is reported as UnknownError while the change itself is
                                // still committed below.
                                message = "No se pueden actualizar los productos en la BD187 porque no se ha devuelto el identificador de cambio";
                                repositoryResultTypes = RepositoryResultTypes.UnknownError;
                            }
                        }
                        else
                        {
                            // A discarded change still counts as NoError and still reaches the
                            // commit below, which then has nothing of its own to save.
                            message = "El cambio sobre cita ha sido descartado por la BD";
                            repositoryResultTypes = RepositoryResultTypes.NoError;
                        }

                        // Only reached when no exception was thrown; both the change row and its
                        // result lines become visible at this point.
                        adapter.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // The rollback comes before the grading so that a partly written change
                        // never stays behind, whatever grade it gets.
                        adapter.Transaction.Rollback();

                        message = ex.Message;

                        //Evaluamos si es un error recuperable
                        if (EvaluateException(ex) == false)
                        {
                            // Not recoverable: database errors mean the row values were rejected,
                            // and anything else is unknown.
                            if (ex is SqlException)
                            {
                                repositoryResultTypes = RepositoryResultTypes.BadRegisterValues;
                            }
                            else
                            {
                                repositoryResultTypes = RepositoryResultTypes.UnknownError;
                            }
                        }
                        else
                        {
                            // Recoverable failures, by the two error numbers checked in
                            // EvaluateException, let the caller try the same change again later.
                            repositoryResultTypes = RepositoryResultTypes.Recoverable;
                        }

                    }
                }
                finally
                {
                    // Runs on every path, including after a commit or rollback; the connection is
                    // closed here and disposed again by the using block.
                    adapter.Dispose();
                    adapter = null;

                    if(connection.State != System.Data.ConnectionState.Closed)
                        connection.Close();
                }

                return repositoryResultTypes;
            }
        }

        /// <summary>
        /// Administrator variant of the change insert: the same transaction, result-line and
        /// error-grading rules as the private AddAppointmentChange, but with a smaller column set
        /// (no Exchange ids, description, comments, result codes or category) sent to
        /// AddAppointmentChangeAdministrator. It is public and has no outer catch, so a failure in
        /// connection.Open reaches the caller as an exception.
        /// </summary>
        public static RepositoryResultTypes AddAppointmentChangeAdministrator(ChangeType changeType,
                                                                                string smtpAddress,
                                                                                bool? ready,
                                                                                DateTime? start,
                                                                                bool? startAssigned,
                                                                                DateTime? end,
                                                                                int? aproximation,
                                                                                int? objective,
                                                                                string action,
                                                                                string reference,
                                                                                string source,
                                                                                string sourceUserCode,
                                                                                string targetUserCode,
                                                                                string sourceOfficeCode,
                                                                                string targetOfficeCode,
                                                                                string clientCode,
                                                                                string clientName,
                                                                                DateTime? expirationDate,
                                                                                AppointmentResult[] results,
                                                                                out string message)
        {
            RepositoryResultTypes repositoryResultTypes = RepositoryResultTypes.None;
            message = null;

            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                connection.Open();
                ViewAppointmentsAdapter adapter = new ViewAppointmentsAdapter();

                try
                {
                    adapter.Connection = connection;
                    adapter.Transaction = connection.BeginTransaction();

                    try
                    {
                        int? idChange = null;

                        // Parameter order again follows the adapter's signature and not this
                        // method's: start, end, then startAssigned.
                        object result = adapter.AddAppointmentChangeAdministrator((int)changeType,
                                                                                    smtpAddress,
                                                                                    ready,
                                                                                    start,
                                                                                    end,
                                                                                    startAssigned,
                                                                                    clientCode,
                                                                                    clientName,
                                                                                    aproximation,
                                                                                    objective,
                                                                                    action,
                                                                                    reference,
                                                                                    source,
                                                                                    sourceUserCode,
                                                                                    targetUserCode,
                                                                                    sourceOfficeCode,
                                                                                    targetOfficeCode,
                                                                                    expirationDate,
                                                                                    ref idChange);

                        // As in the private overload, a positive value means the change was
                        // accepted and zero or less means it was discarded.
                        int changeResult = Convert.ToInt32(result);

                        if (changeResult > 0)
                        {
                            if (idChange.HasValue)
                            {
                                if (changeType != ChangeType.Cancellation)
                                {
                                    AddAppointmentResults(ref adapter, idChange.Value, results);
                                }

                                message = string.Format(CultureInfo.CurrentCulture, "El cambio sobre cita ha sido añadido con Id {0}", idChange.Value);

                                repositoryResultTypes = RepositoryResultTypes.NoError;
                            }
                            else
                            {
                                message = "No se pueden actualizar los productos en la BD187 porque no se ha devuelto el identificador de cambio";
                                repositoryResultTypes = RepositoryResultTypes.UnknownError;
                            }
                        }
                        else
                        {
                            message = "El cambio sobre cita ha sido descartado por la BD";
                            repositoryResultTypes = RepositoryResultTypes.NoError;
                        }

                        // The commit covers the change row and any result lines written through
                        // AddAppointmentResults.
                        adapter.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Same grading as the private overload: Recoverable for the
                        // EvaluateException numbers, BadRegisterValues for other database errors,
                        // UnknownError for the rest.
                        adapter.Transaction.Rollback();

                        message = ex.Message;

                        //Evaluamos si es un error recuperable
                        if (EvaluateException(ex) == false)
                        {
                            if (ex is SqlException)
                            {
                                repositoryResultTypes = RepositoryResultTypes.BadRegisterValues;
                            }
                            else
                            {
                                repositoryResultTypes = RepositoryResultTypes.UnknownError;
                            }
                        }
                        else
                        {
                            repositoryResultTypes = RepositoryResultTypes.Recoverable;
                        }

                    }
                }
                finally
                {
                    adapter.Dispose();
                    adapter = null;

                    if (connection.State != System.Data.ConnectionState.Closed)
                        connection.Close();
                }

                return repositoryResultTypes;
            }
        }

        /// <summary>
        /// Reads up to count changes with the given state and source, and can mark each one as
        /// Processing as it is read. The enum values are passed to the query as ints.
        /// </summary>
        public static AppointmentChange[] GetAppointmentChanges(ItemState state, SourceType source, int count, bool updateState)
        {
            using (ViewAppointmentsAdapter adapter = new ViewAppointmentsAdapter())
            {
                using (ViewAppointmentsDataTable changeTable = adapter.GetDataByStateAndSource(count, (int)state, (int)source))
                {
                    return GetAppointmentChanges(changeTable, updateState);
                }
            }
        }

        /// <summary>
        /// Builds one AppointmentChange per row, attaching the appointment's result lines when the
        /// row has an appointment id. A null table gives an empty array.
        /// </summary>
        static AppointmentChange[] GetAppointmentChanges(ViewAppointmentsDataTable appointmentsTable, bool updateState)
        {
            List<AppointmentChange> appointmentChangeList = new List<AppointmentChange>();

            if (appointmentsTable != null)
            {
                // One results adapter is reused for every row's result query rather than created
                // per row.
                using (ViewAppointmentResultsAdapter appointmentResultsAdapter = new ViewAppointmentResultsAdapter())
                {
                    foreach (ViewAppointmentsRow row in appointmentsTable.Rows)
                    {
                        Change change = ChangeMapper.Map(row);
                        Appointment appointment = AppointmentMapper.Map(row);

                        // Rows with no appointment id keep whatever results AppointmentMapper
                        // produced, since SetResults is not called for them.
                        if (!row.IsItem_IdAppointmentNull())
                        {
                            using (ViewAppointmentResultsDataTable resultsTable = appointmentResultsAdapter.GetDataByIdAppointment(row.Item_IdAppointment))
                            {
                                AppointmentResult[] appointmentResults = AppointmentResultMapper.Map(resultsTable);

                                appointment.SetResults(appointmentResults);
                            }
                        }

                        AppointmentChange appointmentChange = new AppointmentChange
                        {
                            Appointment = appointment,
                            Change = change
                        };

                        appointmentChangeList.Add(appointmentChange);

                        // Each row is marked Processing through its own UpdateChangeState call,
                        // outside any transaction, right after it is added. If a later row throws,
                        // the rows before it stay marked Processing even though no array is
                        // returned.
                        if (updateState)
                        {
                            UpdateChangeState(row.Item_Id, ItemState.Processing);
                        }
                    }
                }
            }

            return appointmentChangeList.ToArray();
        }


        /// <summary>
        /// Picks the Exchange account for a target: the office address by default, replaced by the
        /// user's address when userCode names a known user. For example a valid office with an
        /// unknown user code gives the office address.
        /// </summary>
        static string GetExchangeAccountFromTarget(string officeCode, string userCode)
        {
            string exchangeAccount = null;

            // A null officeCode skips the lookup and counts as not found, so it leads to the
            // exception below.
            Office office = (officeCode != null) ? GetOfficeByCode(officeCode) : null;

            if (office != null)
            {
                exchangeAccount = office.SmtpAddress;
            }
            else
            {
                // An office is required: a null code or a code with no match throws, and
                // GetOfficeByCode itself throws when several offices share the code.
                throw new RepositoryConnectorException("La oficina es siempre obligatoria");
            }

            // A null or unknown user code is not an error; the office address is kept.
            User user = (userCode != null) ? GetUserByCode(userCode) : null;

            if (user != null)
            {
                exchangeAccount = user.SmtpAddress;
            }

            return exchangeAccount;
        }

        /// <summary>
        /// Finds the office code for an address: a user's address gives the first of that user's
        /// offices; otherwise the address is looked up as an office address.
        /// </summary>
        static string GetTargetOfficeFromSmtpAddress(string smtpAddress)
        {
            User user = GetUserBySmtpAddress(smtpAddress);

            if (user != null)
            {
                // When the address belongs to a user with no offices, null is returned without
                // also trying the address as an office address.
                Office[] offices = GetOfficeListByUser(user.Code);

                if (offices != null && offices.Length > 0)
                {
                    // With several offices, the first one in the order the query returns is used.
                    return offices[0].Code;
                }
            }
            else
            {
                Office office = GetOfficeBySmtpAddress(smtpAddress);

                if (office != null)
                {
                    return office.Code;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the code of the user owning smtpAddress, or null; GetUserBySmtpAddress throws
        /// when several users match.
        /// </summary>
        static string GetTargetUserFromSmtpAddress(string smtpAddress)
        {
            User user = GetUserBySmtpAddress(smtpAddress);

            if (user != null)
            {
                return user.Code;
            }

            return null;
        }

        #region ADMINISTRACION InfoExchange
        /// <summary>
        /// Deletes all stored Exchange info in one adapter call.
        /// </summary>
        public static void RemoveExchangeInfo()
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.RemoveExchangeInfo();
            }
        }

        /// <summary>
        /// Deletes only the Exchange info stored for the given address.
        /// </summary>
        public static void RemoveExchangeInfo(string smtpAddress)
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.RemoveExchangeInfoUser(smtpAddress);
            }
        }
        #endregion

        #region ADMINISTRACION ItemQueue
        /// <summary>
        /// Sets a queued change's state with no message and no Exchange id or watermark.
        /// </summary>
        public static void UpdateChangeState(int idChange, ItemState state)
        {
            UpdateChangeState(idChange, state, null);
        }

        /// <summary>
        /// Passes null for the Exchange id and watermark; use UpdateExchangeChangeState to store
        /// them with the state.
        /// </summary>
        public static void UpdateChangeState(int idChange, ItemState state, string message)
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.UpdateState(idChange, (int)state, null, null, message);
            }
        }

        /// <summary>
        /// Sets a change's state together with its Exchange id and watermark, with no message.
        /// </summary>
        public static void UpdateExchangeChangeState(int idChange, ItemState state, string idExchange, string wmExchange)
        {
            UpdateExchangeChangeState(idChange, state, idExchange, wmExchange, null);
        }

        /// <summary>
        /// Same UpdateState call as UpdateChangeState, but with the Exchange id and watermark
        /// filled in.
        /// </summary>
        public static void UpdateExchangeChangeState(int idChange, ItemState state, string idExchange, string wmExchange, string message)
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.UpdateState(idChange, (int)state, idExchange, wmExchange, message);
            }
        }



        #endregion

        #region ADMINISTRACION Office
        /// <summary>
        /// Inserts an office through the offices view adapter.
        /// </summary>
        public static void AddOffice(string officeCode, string officePublicCode, string officeName, string smtpAddress)
        {
            using (ViewOfficesAdapter adapter = new ViewOfficesAdapter())
            {
                // The adapter takes the address first, then code and name, which is a different
                // order from this method's parameters.
                adapter.AddOffice(smtpAddress, officeCode, officeName);
            }
        }

        /// <summary>
        /// Deletes the office with the given code.
        /// </summary>
        public static void RemoveOffice(string officeCode)
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.RemoveOffice(officeCode);
            }
        }

        /// <summary>
        /// Deletes every office in one call.
        /// </summary>
        public static void RemoveAllOffices()
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.RemoveAllOffices();
            }
        }

        /// <summary>
        /// Returns all offices mapped by OfficeMapper.
        /// </summary>
        public static Office[] GetOfficeList()
        {
            using (ViewOfficesAdapter adapter = new ViewOfficesAdapter())
            {
                using (ViewOfficesDataTable officeTable = adapter.GetOffices())
                {
                    return OfficeMapper.Map(officeTable);
                }
            }
        }

        /// <summary>
        /// Returns the offices linked to userCode.
        /// </summary>
        public static Office[] GetOfficeListByUser(string userCode)
        {
            using (ViewOfficesAdapter adapter = new ViewOfficesAdapter())
            {
                using (ViewOfficesDataTable officeTable = adapter.GetOfficeByUser(userCode))
                {
                    return OfficeMapper.Map(officeTable);
                }
            }
        }

        /// <summary>
        /// Returns the office with the given code, null when none exists, and throws
        /// RepositoryConnectorException when the code is shared by several rows.
        /// </summary>
        public static Office GetOfficeByCode(string officeCode)
        {
            using (ViewOfficesAdapter adapter = new ViewOfficesAdapter())
            {
                using (ViewOfficesDataTable officeTable = adapter.GetOfficeByCode(officeCode))
                {
                    if (officeTable.Rows.Count == 1)
                    {
                        return OfficeMapper.Map(officeTable.Rows[0] as ViewOfficesRow);
                    }
                    else if (officeTable.Rows.Count > 1)
                    {
                        throw new RepositoryConnectorException("Hay más de una oficina con el código especificado");
                    }
                    else
                    {
                        // Not finding the office is a normal null result here, unlike
                        // GetMastersUpdate, which throws.
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Same one/none/many rule as GetOfficeByCode, matched on the office's address.
        /// </summary>
        public static Office GetOfficeBySmtpAddress(string officeSmtpAddress)
        {
            using (ViewOfficesAdapter adapter = new ViewOfficesAdapter())
            {
                using (ViewOfficesDataTable officeTable = adapter.GetOfficeBySmtpAddress(officeSmtpAddress))
                {
                    if (officeTable.Rows.Count == 1)
                    {
                        return OfficeMapper.Map(officeTable.Rows[0] as ViewOfficesRow);
                    }
                    else if (officeTable.Rows.Count > 1)
                    {
                        throw new RepositoryConnectorException("Hay más de una oficina con la cuenta especificado");
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
        #endregion

        #region ADMINISTRACION User
        /// <summary>
        /// Inserts a user; userRol may be null.
        /// </summary>
        public static void AddUser(string smtpAddress, string userCode, string userName, string userCodeKey, string userInitials, int? userRol)
        {
            using (ViewUsersAdapter adapter = new ViewUsersAdapter())
            {
                adapter.AddUser(smtpAddress, userCode, userName, userCodeKey, userInitials, userRol);
            }
        }

        /// <summary>
        /// Deletes the user with the given code.
        /// </summary>
        public static void RemoveUser(string userCode)
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.RemoveUser(userCode);
            }
        }

        /// <summary>
        /// Deletes every user in one call.
        /// </summary>
        public static void RemoveAllUsers()
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.RemoveAllUsers();
            }
        }

        /// <summary>
        /// Returns all users mapped by UserMapper.
        /// </summary>
        public static User[] GetUserList()
        {
            using (ViewUsersAdapter adapter = new ViewUsersAdapter())
            {
                using (ViewUsersDataTable userTable = adapter.GetUsers())
                {
                    return UserMapper.Map(userTable);
                }
            }
        }

        /// <summary>
        /// Returns the users linked to officeCode, read from the users-offices view.
        /// </summary>
        public static User[] GetUserList(string officeCode)
        {
            using (ViewUsersOfficesAdapter adapter = new ViewUsersOfficesAdapter())
            {
                using (ViewUsersOfficesDataTable userTable = adapter.GetUsersByOffice(officeCode))
                {
                    return UserMapper.Map(userTable);
                }
            }
        }

        /// <summary>
        /// Returns the users the query relates to the given office and user pair, through
        /// GetPartnersByOfficeUser.
        /// </summary>
        public static User[] GetUserListByPartner(string officeCode, string userCode)
        {
            using (ViewUsersOfficesAdapter adapter = new ViewUsersOfficesAdapter())
            {
                using (ViewUsersOfficesDataTable userTable = adapter.GetPartnersByOfficeUser(officeCode, userCode))
                {
                    return UserMapper.Map(userTable);
                }
            }
        }

        /// <summary>
        /// Returns the user with the given code, null when none exists, and throws
        /// RepositoryConnectorException when several match.
        /// </summary>
        public static User GetUserByCode(string userCode)
        {
            using (ViewUsersAdapter adapter = new ViewUsersAdapter())
            {
                using (ViewUsersDataTable userTable = adapter.GetUserByCode(userCode))
                {
                    if (userTable.Rows.Count == 1)
                    {
                       return UserMapper.Map(userTable.Rows[0] as ViewUsersRow);
                    }
                    else if (userTable.Rows.Count > 1)
                    {
                        throw new RepositoryConnectorException("Hay más de un usuario con el código especificado");
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Same one/none/many rule as GetUserByCode, matched on the address.
        /// </summary>
        public static User GetUserBySmtpAddress(string smtpAddress)
        {
            using (ViewUsersAdapter adapter = new ViewUsersAdapter())
            {
                using (ViewUsersDataTable userTable = adapter.GetUserBySmtpAddress(smtpAddress))
                {
                    if (userTable.Rows.Count == 1)
                    {
                        return UserMapper.Map(userTable.Rows[0] as ViewUsersRow);
                    }
                    else if (userTable.Rows.Count > 1)
                    {
                        throw new RepositoryConnectorException("Hay más de un usuario con el código especificado");
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
        #endregion

        #region ADMINISTRACION UserOffice
        /// <summary>
        /// Links a user to an office.
        /// </summary>
        public static void AddUserToOffice(string userCode, string officeCode)
        {
            using (ViewUsersOfficesAdapter adapter = new ViewUsersOfficesAdapter())
            {
                // The adapter takes the office code first, the reverse of this method's
                // parameters.
                adapter.AddUserToOffice(officeCode, userCode);
            }
        }

        /// <summary>
        /// Removes every user-office link in one call.
        /// </summary>
        public static void RemoveOfficesUsers()
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.RemoveOfficesUsers();
            }
        }
        #endregion
        #region ADMINISTRACION Clientes

        /// <summary>
        /// Returns all clients mapped by ClientMapper.
        /// </summary>
        public static Client[] GetClientList()
        {
            using (ViewClientsAdapter adapter = new ViewClientsAdapter())
            {
                using (ViewClientsDataTable clientTable = adapter.GetClients())
                {
                    return ClientMapper.Map(clientTable);
                }
            }
        }

        /// <summary>
        /// Returns the client with the given DNI, null when none exists, and throws
        /// RepositoryConnectorException when several share it.
        /// </summary>
        public static Client GetClientByDNI(string DNI)
        {
            using (ViewClientsAdapter adapter = new ViewClientsAdapter())
            {
                using (ViewClientsDataTable clientTable = adapter.GetClientsByDNI(DNI))
                {
                    if (clientTable.Rows.Count == 1)
                    {
                       return ClientMapper.Map(clientTable.Rows[0] as ViewClientsRow);
                    }
                    else if (clientTable.Rows.Count > 1)
                    {
                        throw new RepositoryConnectorException("Hay más de un cliente con el DNI especificado");
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every client matching the name and surname, as an array.
        /// </summary>
        public static Client[] GetClientListByNameSurname(string name, string surname)
        {
            using (ViewClientsAdapter adapter = new ViewClientsAdapter())
            {
                using (ViewClientsDataTable clientTable = adapter.GetClientsByNameSurname(name, surname))
                {
                    return ClientMapper.Map(clientTable);
                }
            }
        }
        #endregion

        #region ADMINISTRACION PushSubscription
        /// <summary>
        /// Returns the push subscription for an address, or null. A null or empty address skips the
        /// query, and unlike the office and user lookups, several matching rows also give null
        /// instead of an exception.
        /// </summary>
        public static PushSubscriptionInfo GetSubscriptionBySmtpAddress(string smtpAddress)
        {
            if (!string.IsNullOrEmpty(smtpAddress))
            {
                using (ViewSubscriptionsAdapter adapter = new ViewSubscriptionsAdapter())
                {
                    using (ViewSubscriptionsDataTable subscriptionTable = adapter.GetSubscriptionsBySmtpAddress(smtpAddress))
                    {
                        // Only an exact single match is mapped; zero or several rows fall through
                        // to the null below.
                        if (subscriptionTable.Rows.Count == 1)
                        {
                            return PushSubscriptionMapper.Map(subscriptionTable.Rows[0] as ViewSubscriptionsRow);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same rules as GetSubscriptionBySmtpAddress, looked up by subscription id.
        /// </summary>
        public static PushSubscriptionInfo GetSubscriptionBySubscriptionId(string subscriptionId)
        {
            if (!string.IsNullOrEmpty(subscriptionId))
            {
                using (ViewSubscriptionsAdapter adapter = new ViewSubscriptionsAdapter())
                {
                    using (ViewSubscriptionsDataTable subscriptionTable = adapter.GetSubscriptionById(subscriptionId))
                    {
                        if (subscriptionTable.Rows.Count == 1)
                        {
                            return PushSubscriptionMapper.Map(subscriptionTable.Rows[0] as ViewSubscriptionsRow);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the subscriptions GetSubscriptionToDo selects, copied into a new array.
        /// </summary>
        public static PushSubscriptionInfo[] GetSubscriptionsToDo()
        {
            List<PushSubscriptionInfo> subscriptionList = new List<PushSubscriptionInfo>();

            using (ViewSubscriptionsAdapter adapter = new ViewSubscriptionsAdapter())
            {
                using (ViewSubscriptionsDataTable subscriptionTable = adapter.GetSubscriptionToDo())
                {
                    subscriptionList.AddRange(PushSubscriptionMapper.Map(subscriptionTable));
                }
            }

            return subscriptionList.ToArray();
        }

        /// <summary>
        /// Returns the subscriptions the query selects for refresh against timeOut.
        /// </summary>
        public static PushSubscriptionInfo[] GetSubscriptionToRefresh(DateTime timeOut)
        {
            List<PushSubscriptionInfo> subscriptionList = new List<PushSubscriptionInfo>();

            using (ViewSubscriptionsAdapter adapter = new ViewSubscriptionsAdapter())
            {
                using (ViewSubscriptionsDataTable subscriptionTable = adapter.GetSubscriptionToRefresh(timeOut))
                {
                    subscriptionList.AddRange(PushSubscriptionMapper.Map(subscriptionTable));
                }
            }

            return subscriptionList.ToArray();
        }

        /// <summary>
        /// Returns the subscriptions the query reports as having an error.
        /// </summary>
        public static PushSubscriptionInfo[] GetSubscriptionWithError()
        {
            List<PushSubscriptionInfo> subscriptionList = new List<PushSubscriptionInfo>();

            using (ViewSubscriptionsAdapter adapter = new ViewSubscriptionsAdapter())
            {
                using (ViewSubscriptionsDataTable subscriptionTable = adapter.GetSubscriptionsWithError())
                {
                    subscriptionList.AddRange(PushSubscriptionMapper.Map(subscriptionTable));
                }
            }

            return subscriptionList.ToArray();
        }

        /// <summary>
        /// Stores the id, state (cast to int), watermark, timestamp and message for the
        /// subscription of smtpAddress. A null or empty address does nothing, with no error.
        /// </summary>
        public static void UpdatePushSubscription(string smtpAddress, string subscriptionId, SubscriptionStates subscriptionState, string watermark, DateTime? timestamp, string message)
        {
            if (!string.IsNullOrEmpty(smtpAddress))
            {
                using (QueriesAdapter adapter = new QueriesAdapter())
                {
                    adapter.UpdateSubscriptionBySmtpAddress(smtpAddress, subscriptionId, (int)subscriptionState, watermark, timestamp, message);
                }
            }
        }

        /// <summary>
        /// Starts the subscription for one address; a null or empty address does nothing.
        /// </summary>
        public static void StartSubscription(string smtpAddress, string message)
        {
            if (!string.IsNullOrEmpty(smtpAddress))
            {
                using (QueriesAdapter adapter = new QueriesAdapter())
                {
                    adapter.StartSubscription(smtpAddress, message);
                }
            }
        }

        /// <summary>
        /// Starts every subscription with the same message, with no address filter.
        /// </summary>
        public static void StartAllSubscriptions(string message)
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.StartSubscriptions(message);
            }
        }

        /// <summary>
        /// Cancels the subscription for one address; a null or empty address does nothing.
        /// </summary>
        public static void CancelSubscription(string smtpAddress, string message)
        {
            if (!string.IsNullOrEmpty(smtpAddress))
            {
                using (QueriesAdapter adapter = new QueriesAdapter())
                {
                    adapter.CancelSubscription(smtpAddress, message);
                }
            }
        }

        /// <summary>
        /// Cancels every subscription with the same message.
        /// </summary>
        public static void CancelAllSubscriptions(string message)
        {
            using (QueriesAdapter adapter = new QueriesAdapter())
            {
                adapter.CancelSubscriptions(message);
            }
        }
        #endregion


        #region COMMON

        /// <summary>
        /// Decides whether a failed appointment write can be tried again: true only for a
        /// MySqlException whose Number equals DeadLockError or TimeOutError; every other exception,
        /// including other database errors, gives false.
        /// </summary>
        static bool EvaluateException(Exception ex)
        {
            if (ex is SqlException)
            {
                SqlException sqlEx = (SqlException)ex;

                if (sqlEx.Number == DeadLockError ||
                    sqlEx.Number == TimeOutError)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}

/*
 * Data access over MariaDB through MySqlConnector, where each adapter derives from
 * TableAdapterBase and either fills a typed DataTable from Repository with a parameterized SELECT
 * (Fill) or calls a stored procedure (Execute, ExecuteScalar). Every call builds its command
 * through CreateCommand, which binds the adapter's Connection and Transaction, and runs it inside
 * Run, which opens the connection only if it was closed and then restores that state. The
 * connection is created lazily from Settings.Default.ConnectionString, but callers can assign
 * Connection and Transaction so that several adapters work on one open connection and transaction.
 * Stored-procedure parameter names get a "p" prefix, while text queries use the same names as
 * their @ placeholders.
 */
namespace RepositoryConnector.RepositoryTableAdapters
{
    using System;
    using System.Data;
    using MySqlConnector;
    using static RepositoryConnector.Repository;

    /// <summary>
    /// Base común de los TableAdapters: conexión, transacción y ejecución de consultas sobre la BD (MariaDB).
    /// </summary>
    internal abstract class TableAdapterBase : System.ComponentModel.Component
    {
        #region Conexión
        /// <summary>
        /// Stays null until Connection is first read or assigned.
        /// </summary>
        MySqlConnection connection;

        /// <summary>
        /// The getter creates the connection on first use but does not open it; the setter lets a
        /// caller hand several adapters the same connection, and Run then leaves it open if the
        /// caller already opened it.
        /// </summary>
        internal MySqlConnection Connection
        {
            get
            {
                if (this.connection == null)
                {
                    this.connection = new MySqlConnection(Properties.Settings.Default.ConnectionString);
                }

                return this.connection;
            }
            set
            {
                this.connection = value;
            }
        }

        /// <summary>
        /// Passed to every command this adapter creates; null means each command runs without an
        /// explicit transaction.
        /// </summary>
        internal MySqlTransaction Transaction { get; set; }
        #endregion

        #region Ejecución
        /// <summary>
        /// Turns a null argument into DBNull.Value so that nullable inputs reach the server as SQL
        /// NULL; for example, P("Start", (DateTime?)null) sends NULL for Start.
        /// </summary>
        protected static MySqlParameter P(string name, object value)
        {
            return new MySqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// Renames the given parameter objects in place for stored procedures, so each one must be
        /// used in only one call; the P helper creates fresh objects per call, so each name gets
        /// the prefix once. For example, P("Name", x) in RemoveMaster is sent as pName.
        /// </summary>
        MySqlCommand CreateCommand(string commandText, CommandType commandType, MySqlParameter[] parameters)
        {
            MySqlCommand command = new MySqlCommand(commandText, this.Connection, this.Transaction);
            command.CommandType = commandType;

            // A params call with no parameters passes an empty array, so this loop does nothing
            // and the command has no parameters (for example, RemoveExchangeInfo).
            foreach (MySqlParameter parameter in parameters)
            {
                // Los parámetros de los procedimientos de la BD llevan el prefijo p
                if (commandType == CommandType.StoredProcedure)
                {
                    parameter.ParameterName = "p" + parameter.ParameterName;
                }

                command.Parameters.Add(parameter);
            }

            return command;
        }

        /// <summary>
        /// Abre la conexión si está cerrada, ejecuta la acción y la deja como estaba.
        /// </summary>
        T Run<T>(Func<T> action)
        {
            // Remembers whether the connection was closed, so that a connection opened by the
            // caller (for example, to share a transaction) is neither reopened nor closed here.
            bool close = this.Connection.State == ConnectionState.Closed;

            if (close)
            {
                this.Connection.Open();
            }

            try
            {
                return action();
            }
            finally
            {
                // Runs in finally, so a connection opened here is closed even when the action
                // throws.
                if (close)
                {
                    this.Connection.Close();
                }
            }
        }

        /// <summary>
        /// The rows are added to the table that is passed in, and that same table is returned; each
        /// caller passes a new typed table, so the result holds only this query's rows.
        /// </summary>
        protected T Fill<T>(T table, string select, params MySqlParameter[] parameters) where T : DataTable
        {
            return this.Run(() =>
            {
                using (MySqlCommand command = this.CreateCommand(select, CommandType.Text, parameters))
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
                {
                    adapter.Fill(table);
                    return table;
                }
            });
        }

        /// <summary>
        /// Runs a stored procedure and returns the affected-row count reported by ExecuteNonQuery.
        /// </summary>
        protected int Execute(string procedure, params MySqlParameter[] parameters)
        {
            return this.Run(() =>
            {
                using (MySqlCommand command = this.CreateCommand(procedure, CommandType.StoredProcedure, parameters))
                {
                    return command.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// Ejecuta un procedimiento que devuelve un valor y un identificador de salida (@IdChange).
        /// </summary>
        protected object ExecuteScalar(string procedure, ref int? idChange, params MySqlParameter[] parameters)
        {
            // The output parameter is appended after the caller's parameters in a new array, so it
            // is sent last and is prefixed to pIdChange like the others.
            MySqlParameter output = new MySqlParameter("IdChange", MySqlDbType.Int32) { Direction = ParameterDirection.Output };
            MySqlParameter[] all = new MySqlParameter[parameters.Length + 1];
            parameters.CopyTo(all, 0);
            all[parameters.Length] = output;

            // ExecuteScalar returns the first column of the first row of the procedure's result,
            // or null when there are no rows.
            object result = this.Run(() =>
            {
                using (MySqlCommand command = this.CreateCommand(procedure, CommandType.StoredProcedure, all))
                {
                    return command.ExecuteScalar();
                }
            });

            // The output value can only be read after the command has run. NULL or a missing value
            // gives a null idChange, and any other value is converted; for example, 42 gives 42.
            idChange = (output.Value == null || output.Value == DBNull.Value) ? (int?)null : Convert.ToInt32(output.Value);
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Wraps stored procedures that return no rows; each method returns Execute's affected-row
    /// count, and its argument names match the procedure parameters after the "p" prefix.
    /// </summary>
    internal class QueriesAdapter : TableAdapterBase
    {
        #region Maestros
        public int RemoveMaster(string name)
        {
            return this.Execute("RemoveMaster", P("Name", name));
        }

        public int AddMastersValue(string name, string key, string value, string data1, string data2)
        {
            return this.Execute("AddMastersValue", P("Name", name), P("Key", key), P("Value", value), P("Data1", data1), P("Data2", data2));
        }

        public int UpdateMastersValue(string name, int idValue, string key, string value, string data1, string data2)
        {
            return this.Execute("UpdateMastersValue", P("Name", name), P("IdValue", idValue), P("Key", key), P("Value", value), P("Data1", data1), P("Data2", data2));
        }

        public int RemoveMastersValue(string name, int idValue)
        {
            return this.Execute("RemoveMastersValue", P("Name", name), P("IdValue", idValue));
        }
        #endregion

        #region Cola de cambios
        public int RemoveExchangeInfo()
        {
            return this.Execute("RemoveExchangeInfo");
        }

        public int RemoveExchangeInfoUser(string smtpAddress)
        {
            return this.Execute("RemoveExchangeInfoUser", P("SmtpAddress", smtpAddress));
        }

        public int UpdateState(int id, int state, string idExchange, string wmExchange, string message)
        {
            return this.Execute("UpdateState", P("Id", id), P("State", state), P("IdExchange", idExchange), P("WmExchange", wmExchange), P("Message", message));
        }
        #endregion

        #region Oficinas y usuarios
        public int RemoveOffice(string officeCode)
        {
            return this.Execute("RemoveOffice", P("OfficeCode", officeCode));
        }

        public int RemoveAllOffices()
        {
            return this.Execute("RemoveAllOffices");
        }

        public int RemoveUser(string userCode)
        {
            return this.Execute("RemoveUser", P("UserCode", userCode));
        }

        public int RemoveAllUsers()
        {
            return this.Execute("RemoveAllUsers");
        }

        public int RemoveOfficesUsers()
        {
            return this.Execute("RemoveOfficesUsers");
        }
        #endregion

        #region Subscripciones
        /// <summary>
        /// A null timestamp is stored as NULL through P.
        /// </summary>
        public int UpdateSubscriptionBySmtpAddress(string smtpAddress, string subscriptionId, int state, string watermark, DateTime? timestamp, string message)
        {
            return this.Execute("UpdateSubscriptionBySmtpAddress", P("SmtpAddress", smtpAddress), P("SubscriptionID", subscriptionId), P("SubscriptionState", state), P("LastWatermark", watermark), P("TimeStamp", timestamp), P("Message", message));
        }

        public int StartSubscription(string smtpAddress, string message)
        {
            return this.Execute("StartSubscription", P("SmtpAddress", smtpAddress), P("Message", message));
        }

        public int StartSubscriptions(string message)
        {
            return this.Execute("StartSubscriptions", P("Message", message));
        }

        public int CancelSubscription(string smtpAddress, string message)
        {
            return this.Execute("CancelSubscription", P("SmtpAddress", smtpAddress), P("Message", message));
        }

        public int CancelSubscriptions(string message)
        {
            return this.Execute("CancelSubscriptions", P("Message", message));
        }
        #endregion
    }

    internal class ViewMastersUpdateAdapter : TableAdapterBase
    {
        /// <summary>
        /// Shared column list; each query appends its own WHERE or ORDER BY clause to it.
        /// </summary>
        const string Select = "SELECT Id, Name, LastUpdate FROM ViewMastersUpdate";

        public ViewMastersUpdateDataTable GetMastersUpdate()
        {
            return this.Fill(new ViewMastersUpdateDataTable(), Select + " ORDER BY Name");
        }

        public ViewMastersUpdateDataTable GetMastersUpdateByName(string name)
        {
            return this.Fill(new ViewMastersUpdateDataTable(), Select + " WHERE Name = @Name", P("Name", name));
        }
    }

    internal class ViewMastersValueAdapter : TableAdapterBase
    {
        const string Select = "SELECT v.IdMaster, v.Name, v.IdValue, v.`Key`, v.Value, v.Data1, v.Data2 FROM ViewMastersValue v";

        const string Relation = Select + " JOIN MastersRelations r ON r.IdValueRelated = v.IdValue JOIN ViewMastersValue s ON s.IdValue = r.IdValue"
                                       + " WHERE v.Name = @ResultName AND s.Name = @Name AND s.`Key` = @Key";

        public ViewMastersValueDataTable GetMastersValueByName(string name)
        {
            return this.Fill(new ViewMastersValueDataTable(), Select + " WHERE v.Name = @Name ORDER BY v.IdValue", P("Name", name));
        }

        public ViewMastersValueDataTable GetMastersValueByNameAndKey(string name, string key)
        {
            return this.Fill(new ViewMastersValueDataTable(), Select + " WHERE v.Name = @Name AND v.`Key` = @Key ORDER BY v.IdValue", P("Name", name), P("Key", key));
        }

        public ViewMastersValueDataTable GetMastersValueByRelationEnabled(string resultName, string name, string key, bool enabled)
        {
            // Relation already ends in a WHERE clause, so the enabled filter is appended with AND.
            return this.Fill(new ViewMastersValueDataTable(), Relation + " AND r.Enabled = @Enabled ORDER BY v.IdValue", P("ResultName", resultName), P("Name", name), P("Key", key), P("Enabled", enabled));
        }

        public ViewMastersValueDataTable GetMastersValueByRelation(string resultName, string name, string key)
        {
            return this.Fill(new ViewMastersValueDataTable(), Relation + " ORDER BY v.IdValue", P("ResultName", resultName), P("Name", name), P("Key", key));
        }

        public ViewMastersValueDataTable GetMastersValueByIdMaster(int idMaster)
        {
            return this.Fill(new ViewMastersValueDataTable(), Select + " WHERE v.IdMaster = @IdMaster ORDER BY v.IdValue", P("IdMaster", idMaster));
        }
    }

    internal class IdExchangeExistsAdapter : TableAdapterBase
    {
        public IdExchangeExistsDataTable ExchangeIdExists(string idExchange)
        {
            // Runs the procedure through a text CALL statement, so the parameter keeps the
            // @IdExchange name without the "p" prefix, and the procedure's result set fills the
            // table.
            return this.Fill(new IdExchangeExistsDataTable(), "CALL ExchangeIdExists(@IdExchange)", P("IdExchange", idExchange));
        }
    }

    internal class ViewAppointmentsAdapter : TableAdapterBase
    {
        /// <summary>
        /// Argument names differ from some parameter names (clientCode is sent as Client,
        /// sourceUserCode as SourceUser, and so on). The return value is the first column of the
        /// procedure's first row, and idChange receives its IdChange output.
        /// </summary>
        public object AddAppointmentChange(int changeType, string smtpAddress, string idExchange, string wmExchange, bool? ready, DateTime? start, DateTime? end, bool? startAssigned,
                                           string clientCode, string clientName, string description, string comments, string appendix, int? aproximation, int? objective,
                                           string action, int? result, int? resultCause, string reference, bool? reminderIsSet, int? reminderMinutesBeforeStart, int? importance,
                                           string source, string sourceUserCode, string targetUserCode, string sourceOfficeCode, string targetOfficeCode, string initialCategory,
                                           DateTime? expirationDate, ref int? idChange)
        {
            return this.ExecuteScalar("AddAppointmentChange", ref idChange,
                                      P("ChangeType", changeType), P("SmtpAddress", smtpAddress), P("IdExchange", idExchange), P("WmExchange", wmExchange), P("Ready", ready),
                                      P("Start", start), P("End", end), P("StartAssigned", startAssigned), P("Client", clientCode), P("ClientName", clientName),
                                      P("Description", description), P("Comments", comments), P("Appendix", appendix), P("Aproximation", aproximation), P("Objective", objective),
                                      P("Action", action), P("Result", result), P("ResultCause", resultCause), P("Reference", reference), P("ReminderIsSet", reminderIsSet),
                                      P("ReminderMinutesBeforeStart", reminderMinutesBeforeStart), P("Importance", importance), P("Source", source),
                                      P("SourceUser", sourceUserCode), P("TargetUser", targetUserCode), P("SourceOffice", sourceOfficeCode), P("TargetOffice", targetOfficeCode),
                                      P("InitialCategory", initialCategory), P("ExpirationDate", expirationDate));
        }

        /// <summary>
        /// Same procedure pattern as AddAppointmentChange but with a shorter parameter set: it
        /// sends no IdExchange, WmExchange, description, comments, result or reminder values.
        /// </summary>
        public object AddAppointmentChangeAdministrator(int changeType, string smtpAddress, bool? ready, DateTime? start, DateTime? end, bool? startAssigned,
                                                        string clientCode, string clientName, int? aproximation, int? objective, string action, string reference,
                                                        string source, string sourceUserCode, string targetUserCode, string sourceOfficeCode, string targetOfficeCode,
                                                        DateTime? expirationDate, ref int? idChange)
        {
            return this.ExecuteScalar("AddAppointmentChangeAdministrator", ref idChange,
                                      P("ChangeType", changeType), P("SmtpAddress", smtpAddress), P("Ready", ready), P("Start", start), P("End", end),
                                      P("StartAssigned", startAssigned), P("Client", clientCode), P("ClientName", clientName), P("Aproximation", aproximation),
                                      P("Objective", objective), P("Action", action), P("Reference", reference), P("Source", source), P("SourceUser", sourceUserCode),
                                      P("TargetUser", targetUserCode), P("SourceOffice", sourceOfficeCode), P("TargetOffice", targetOfficeCode),
                                      P("ExpirationDate", expirationDate));
        }

        /// <summary>
        /// The sequence is the order in which ViewAppointmentResultsAdapter later returns these
        /// rows (ORDER BY Sequence).
        /// </summary>
        public int AddAppointmentResult(int idChange, int? productCode, int? resultCode, int? resultCauseCode, int sequence)
        {
            return this.Execute("AddAppointmentResult", P("IdChange", idChange), P("Code", productCode), P("Result", resultCode), P("ResultCause", resultCauseCode), P("Sequence", sequence));
        }

        public ViewAppointmentsDataTable GetDataByStateAndSource(int count, int state, int source)
        {
            // Rows are taken in Item_Id order and capped at count by the parameterized LIMIT, so
            // repeated calls with the same state and source return the lowest ids first.
            return this.Fill(new ViewAppointmentsDataTable(), "SELECT * FROM ViewAppointments WHERE Item_State = @State AND Item_Source = @Source ORDER BY Item_Id LIMIT @Count",
                             P("Count", count), P("State", state), P("Source", source));
        }
    }

    internal class ViewAppointmentResultsAdapter : TableAdapterBase
    {
        public ViewAppointmentResultsDataTable GetDataByIdAppointment(int idAppointment)
        {
            return this.Fill(new ViewAppointmentResultsDataTable(), "SELECT Code, Result, ResultCause FROM ViewAppointmentResults WHERE IdAppointment = @IdAppointment ORDER BY Sequence",
                             P("IdAppointment", idAppointment));
        }
    }

    internal class ViewOfficesAdapter : TableAdapterBase
    {
        const string Select = "SELECT Id, OfficeCode, OfficeName, OfficeSmtpAddress, UserCount FROM ViewOffices o";

        public int AddOffice(string smtpAddress, string officeCode, string officeName)
        {
            return this.Execute("AddOffice", P("SmtpAddress", smtpAddress), P("OfficeCode", officeCode), P("OfficeName", officeName));
        }

        public ViewOfficesDataTable GetOffices()
        {
            return this.Fill(new ViewOfficesDataTable(), Select + " ORDER BY OfficeCode");
        }

        public ViewOfficesDataTable GetOfficeByUser(string userCode)
        {
            // The subquery restricts the list to the offices that ViewUsersOffices links to the
            // given user code.
            return this.Fill(new ViewOfficesDataTable(), Select + " WHERE o.Id IN (SELECT idOffice FROM ViewUsersOffices WHERE UserCode = @UserCode) ORDER BY OfficeCode",
                             P("UserCode", userCode));
        }

        public ViewOfficesDataTable GetOfficeByCode(string officeCode)
        {
            return this.Fill(new ViewOfficesDataTable(), Select + " WHERE OfficeCode = @OfficeCode", P("OfficeCode", officeCode));
        }

        public ViewOfficesDataTable GetOfficeBySmtpAddress(string smtpAddress)
        {
            return this.Fill(new ViewOfficesDataTable(), Select + " WHERE OfficeSmtpAddress = @SmtpAddress", P("SmtpAddress", smtpAddress));
        }
    }

    internal class ViewUsersAdapter : TableAdapterBase
    {
        const string Select = "SELECT SmtpAddress, UserCode, UserName, UserCodeKey, UserInitials, Rol FROM ViewUsers";

        public int AddUser(string smtpAddress, string userCode, string userName, string userCodeKey, string userInitials, int? rol)
        {
            return this.Execute("AddUser", P("SmtpAddress", smtpAddress), P("UserCode", userCode), P("UserName", userName), P("UserCodeKey", userCodeKey), P("UserInitials", userInitials), P("Rol", rol));
        }

        public ViewUsersDataTable GetUsers()
        {
            return this.Fill(new ViewUsersDataTable(), Select + " ORDER BY UserName");
        }

        public ViewUsersDataTable GetUserByCode(string userCode)
        {
            return this.Fill(new ViewUsersDataTable(), Select + " WHERE UserCode = @UserCode", P("UserCode", userCode));
        }

        public ViewUsersDataTable GetUserBySmtpAddress(string smtpAddress)
        {
            return this.Fill(new ViewUsersDataTable(), Select + " WHERE SmtpAddress = @SmtpAddress", P("SmtpAddress", smtpAddress));
        }
    }

    internal class ViewUsersOfficesAdapter : TableAdapterBase
    {
        public int AddUserToOffice(string officeCode, string userCode)
        {
            return this.Execute("AddUserToOffice", P("OfficeCode", officeCode), P("UserCode", userCode));
        }

        public ViewUsersOfficesDataTable GetUsersByOffice(string officeCode)
        {
            return this.Fill(new ViewUsersOfficesDataTable(), "SELECT * FROM ViewUsersOffices WHERE OfficeCode = @OfficeCode ORDER BY UserName", P("OfficeCode", officeCode));
        }

        /// <summary>
        /// Compañeros del usuario en la oficina (el propio usuario no se incluye).
        /// </summary>
        public ViewUsersOfficesDataTable GetPartnersByOfficeUser(string officeCode, string userCode)
        {
            // The <> comparison removes the given user from the result; a row whose UserCode is
            // NULL also fails this comparison and is left out.
            return this.Fill(new ViewUsersOfficesDataTable(), "SELECT * FROM ViewUsersOffices WHERE OfficeCode = @OfficeCode AND UserCode <> @UserCode ORDER BY UserName",
                             P("OfficeCode", officeCode), P("UserCode", userCode));
        }
    }

    internal class ViewClientsAdapter : TableAdapterBase
    {
        const string Select = "SELECT Identification, Name, Surname, Address FROM ViewClients";

        public ViewClientsDataTable GetClients()
        {
            return this.Fill(new ViewClientsDataTable(), Select + " ORDER BY Surname, Name");
        }

        public ViewClientsDataTable GetClientsByDNI(string dni)
        {
            return this.Fill(new ViewClientsDataTable(), Select + " WHERE Identification = @Identification", P("Identification", dni));
        }

        /// <summary>
        /// Clientes cuyo nombre y apellidos empiezan por los textos indicados.
        /// </summary>
        public ViewClientsDataTable GetClientsByNameSurname(string name, string surname)
        {
            // IFNULL turns a null argument into an empty prefix, so LIKE '%' matches every
            // non-null value; for example, name "Ana" with a null surname gives Name LIKE 'Ana%'
            // AND Surname LIKE '%'. A % or _ in the input still acts as a wildcard.
            return this.Fill(new ViewClientsDataTable(), Select + " WHERE Name LIKE CONCAT(IFNULL(@Name, ''), '%') AND Surname LIKE CONCAT(IFNULL(@Surname, ''), '%') ORDER BY Surname, Name",
                             P("Name", name), P("Surname", surname));
        }
    }

    internal class ViewSubscriptionsAdapter : TableAdapterBase
    {
        const string Select = "SELECT SmtpAddress, SubscriptionState, SubscriptionID, LastWatermark, TimeStamp, Message FROM ViewSubscriptions";

        public ViewSubscriptionsDataTable GetSubscriptionsBySmtpAddress(string smtpAddress)
        {
            return this.Fill(new ViewSubscriptionsDataTable(), Select + " WHERE SmtpAddress = @SmtpAddress", P("SmtpAddress", smtpAddress));
        }

        public ViewSubscriptionsDataTable GetSubscriptionById(string subscriptionId)
        {
            return this.Fill(new ViewSubscriptionsDataTable(), Select + " WHERE SubscriptionID = @SubscriptionID", P("SubscriptionID", subscriptionId));
        }

        /// <summary>
        /// Subscripciones activas pendientes: ni en proceso, ni creadas, ni con error.
        /// </summary>
        public ViewSubscriptionsDataTable GetSubscriptionToDo()
        {
            // The codes 1, 2 and 3 are Processing, Created and Error in SubscriptionStates. A row
            // with a NULL state is also left out, because NOT IN against NULL is not true in SQL.
            return this.Fill(new ViewSubscriptionsDataTable(), Select + " WHERE Enabled = 1 AND SubscriptionState NOT IN (1, 2, 3) ORDER BY SmtpAddress");
        }

        /// <summary>
        /// Subscripciones creadas cuya última renovación es anterior a timeOut.
        /// </summary>
        public ViewSubscriptionsDataTable GetSubscriptionToRefresh(DateTime timeOut)
        {
            // State 2 is Created; the oldest TimeStamp comes first, and rows with a NULL TimeStamp
            // never match.
            return this.Fill(new ViewSubscriptionsDataTable(), Select + " WHERE Enabled = 1 AND SubscriptionState = 2 AND TimeStamp < @TimeOut ORDER BY TimeStamp", P("TimeOut", timeOut));
        }

        public ViewSubscriptionsDataTable GetSubscriptionsWithError()
        {
            // State 3 is Error in SubscriptionStates.
            return this.Fill(new ViewSubscriptionsDataTable(), Select + " WHERE Enabled = 1 AND SubscriptionState = 3 ORDER BY SmtpAddress");
        }
    }
}

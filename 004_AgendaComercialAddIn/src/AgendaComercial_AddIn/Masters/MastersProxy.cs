/*
 * Gives the rest of the add-in typed access to the masters SOAP service. Each public method writes
 * its arguments to the debug log, makes exactly one service call through Call, and converts the
 * service types into Entities objects with the mappers. The class keeps no fields: every call
 * opens and disposes its own MastersService client, so no connection or state carries over between
 * calls. Service exceptions are not caught here and reach the caller.
 */
using System;
using AgendaComercial_AddIn.Logs;
using AgendaComercial_AddIn.Mappers;

namespace AgendaComercial_AddIn.Masters
{
    /// <summary>
    /// Acceso a los maestros a través del servicio web de maestros.
    /// </summary>
    internal static class MastersProxy
    {
        #region Oficinas

        public static Entities.Office GetOfficeByCode(string code)
        {
            LoggerProxy.WriteDebug("MastersProxy.GetOfficeByCode {0}", code);
            // When the service returns no office, the result is null, because OfficeMapper maps
            // null to null.
            return Call(service => OfficeMapper.Map(service.GetOfficeByCode(code)));
        }

        public static Entities.Office[] GetOfficeListByUser(string userCode)
        {
            LoggerProxy.WriteDebug("MastersProxy.GetOfficeListByUser {0}", userCode);
            // A null list from the service becomes an empty array through the array overload of
            // OfficeMapper.Map.
            return Call(service => OfficeMapper.Map(service.GetOfficeListByUser(userCode)));
        }

        #endregion

        #region Usuarios

        public static Entities.User GetUserByCode(string code)
        {
            LoggerProxy.WriteDebug("MastersProxy.GetUserByCode {0}", code);
            return Call(service => UserMapper.Map(service.GetUserByCode(code)));
        }

        public static Entities.User GetUserBySmtpAddress(string smtpAddress)
        {
            LoggerProxy.WriteDebug("MastersProxy.GetUserBySmtpAddress {0}", smtpAddress);
            return Call(service => UserMapper.Map(service.GetUserBySmtpAddress(smtpAddress)));
        }

        public static Entities.User[] GetUserListByOffice(string officeCode)
        {
            LoggerProxy.WriteDebug("MastersProxy.GetUserListByOffice {0}", officeCode);
            return Call(service => UserMapper.Map(service.GetUserListByOffice(officeCode)));
        }

        #endregion

        #region Clientes

        public static Entities.Client GetClientByDNI(string dni)
        {
            LoggerProxy.WriteDebug("MastersProxy.GetClientByDNI {0}", dni);
            // Yields null when no client matches, since ClientMapper maps a null record to null.
            return Call(service => ClientMapper.Map(service.GetClientByDNI(dni)));
        }

        public static Entities.Client[] GetClientListByNameSurname(string name, string surname)
        {
            LoggerProxy.WriteDebug("MastersProxy.GetClientListByNameSurname {0} {1}", name, surname);
            // Yields an empty array, never null, when the service returns no list.
            return Call(service => ClientMapper.Map(service.GetClientListByNameSurname(name, surname)));
        }

        #endregion

        #region Tablas maestras

        /// <summary>
        /// Obtiene una tabla maestra si ha cambiado después de timeStamp; si no ha cambiado devuelve null.
        /// </summary>
        public static MasterTable GetMasterTable(string resultTable, string sourceTable, string sourceKey, bool enabledOnly, DateTime timeStamp)
        {
            LoggerProxy.WriteDebug("MastersProxy.GetMasterTable {0}", resultTable);
            // Asks for the table resultTable, restricted by key sourceKey of table sourceTable.
            // The timeStamp value lets the service tell whether anything changed since then.
            MastersService.GetMasterTableResponse response = Call(service => service.GetMasterTable(new MastersService.GetMasterTableRequest
            {
                TimeStamp = timeStamp,
                Application = MastersService.ApplicationEnum.Outlook,
                CurrentMasterName = sourceTable,
                CurrentMasterKey = sourceKey,
                ResultMasterName = resultTable,
                EnabledItemsOnly = enabledOnly
            }));

            // On false no MasterTable is built and response.Values is not read.
            if (!response.Result)
            {
                return null;
            }

            // The service's LastModified becomes the table's TimeStamp, ready to be passed back as
            // timeStamp on a later call. The filter arguments are stored with the values, so the
            // same request can be rebuilt from the table alone.
            return new MasterTable
            {
                TimeStamp = response.LastModified,
                ResultMasterTableName = resultTable,
                FilterMasterTableName = sourceTable,
                FilterMasterTableKey = sourceKey,
                FilterEnabledItemsOnly = enabledOnly,
                Result = DupleMapper.Map(response.Values)
            };
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Hace una llamada al servicio web de maestros.
        /// </summary>
        private static T Call<T>(Func<MastersService.MastersService, T> call)
        {
            // The using block disposes the SOAP client once call returns, and also when call
            // throws.
            using (MastersService.MastersService service = new MastersService.MastersService())
            {
                return call(service);
            }
        }

        #endregion
    }
}

/*
 * Builds ExtendedAppointment objects from an Outlook table. The public Map first registers every
 * needed column on the table through TablePropertyManager. It then walks the rows from the table's
 * current position to its end and turns each row into one appointment with the private Map, which
 * reads each value through TablePropertyManager by the same column name. GetColumns and the
 * private Map have to stay in step: each name read from a row must be one of the columns added
 * beforehand.
 */
using System.Collections.Generic;
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.MAPI;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AgendaComercial_AddIn.Mappers
{
    /// <summary>
    /// Convierte las filas de una tabla de Outlook (Folder.GetTable) en citas extendidas.
    /// </summary>
    abstract class AppointmentExtendedMapper
    {
        #region Constantes

        // Columnas integradas de Outlook: las fechas llegan en hora local con el formato general de la cultura actual
        private const string EntryID = "EntryID";
        private const string Subject = "Subject";
        private const string Start = "Start";
        private const string End = "End";
        private const string Importance = "Importance";
        private const string Categories = "Categories";
        /// <summary>
        /// Only the Start and End columns are read with this format; StartAssigned is read as a
        /// nullable boolean, not as a date.
        /// </summary>
        private const string DateFormat = "G";

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Añade a la tabla las columnas de la cita comercial y devuelve una cita por fila.
        /// </summary>
        public static ExtendedAppointment[] Map(ref Outlook.Table table)
        {
            if (table == null)
            {
                // A null table gives null rather than an empty array, so callers have to handle
                // both a null result and a zero-length one.
                return null;
            }

            foreach (string column in GetColumns())
            {
                // Passing table by ref lets AddProperty replace the caller's table reference, and
                // the loop below then reads from whatever table it leaves. Every column is added
                // before the first row is fetched.
                TablePropertyManager.AddProperty(ref table, column);
            }

            List<ExtendedAppointment> appointments = new List<ExtendedAppointment>();
            // Each GetNextRow advances the table's cursor. Rows already read before the call are
            // skipped, the table is left at its end, and an empty table gives an empty array.
            while (!table.EndOfTable)
            {
                Outlook.Row row = table.GetNextRow();
                appointments.Add(Map(ref row));
            }

            return appointments.ToArray();
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Lists 33 columns: 6 built-in ones and 27 custom ones. The product result causes, Ready,
        /// ExpirationDate and the reminder properties are not requested, so this mapper gives
        /// ExtendedAppointment no value for them.
        /// </summary>
        private static string[] GetColumns()
        {
            return new string[]
            {
                EntryID, Subject, Start, End, Importance, Categories,
                AppointmentProperties.ClientCode, AppointmentProperties.ClientName, AppointmentProperties.Description,
                AppointmentProperties.Comments, AppointmentProperties.Appendix, AppointmentProperties.Aproximation,
                AppointmentProperties.Objective, AppointmentProperties.Action, AppointmentProperties.Reference,
                AppointmentProperties.Result, AppointmentProperties.ResultCause, AppointmentProperties.StartAssigned,
                AppointmentProperties.Source, AppointmentProperties.SourceOffice, AppointmentProperties.SourceUser,
                AppointmentProperties.TargetOffice, AppointmentProperties.TargetUser,
                AppointmentProperties.ProductCode1, AppointmentProperties.ProductCode2, AppointmentProperties.ProductCode3,
                AppointmentProperties.ProductCode4, AppointmentProperties.ProductCode5,
                AppointmentProperties.ProductResult1, AppointmentProperties.ProductResult2, AppointmentProperties.ProductResult3,
                AppointmentProperties.ProductResult4, AppointmentProperties.ProductResult5
            };
        }

        /// <summary>
        /// Reads one row into one appointment. Office, user and product codes go through
        /// NullIfEmpty, while the other strings are kept as returned. Aproximation, Objective,
        /// Result, ResultCause and the product results are read as nullable integers, but Action is
        /// read as a string.
        /// </summary>
        private static ExtendedAppointment Map(ref Outlook.Row row)
        {
            ExtendedAppointment appointment = new ExtendedAppointment
            {
                EntryID = TablePropertyManager.GetString(ref row, EntryID),
                Subject = TablePropertyManager.GetString(ref row, Subject),
                Start = TablePropertyManager.GetNullableDateTime(ref row, Start, DateFormat),
                End = TablePropertyManager.GetNullableDateTime(ref row, End, DateFormat),
                Importance = TablePropertyManager.GetNullableInt(ref row, Importance),
                CategoriesToDisplay = TablePropertyManager.GetString(ref row, Categories),
                ClientCode = TablePropertyManager.GetString(ref row, AppointmentProperties.ClientCode),
                ClientName = TablePropertyManager.GetString(ref row, AppointmentProperties.ClientName),
                Description = TablePropertyManager.GetString(ref row, AppointmentProperties.Description),
                Comments = TablePropertyManager.GetString(ref row, AppointmentProperties.Comments),
                Appendix = TablePropertyManager.GetString(ref row, AppointmentProperties.Appendix),
                Aproximation = TablePropertyManager.GetNullableInt(ref row, AppointmentProperties.Aproximation),
                Objective = TablePropertyManager.GetNullableInt(ref row, AppointmentProperties.Objective),
                Action = TablePropertyManager.GetString(ref row, AppointmentProperties.Action),
                Reference = TablePropertyManager.GetString(ref row, AppointmentProperties.Reference),
                Result = TablePropertyManager.GetNullableInt(ref row, AppointmentProperties.Result),
                ResultCause = TablePropertyManager.GetNullableInt(ref row, AppointmentProperties.ResultCause),
                StartAssigned = TablePropertyManager.GetNullableBoolean(ref row, AppointmentProperties.StartAssigned),
                Source = TablePropertyManager.GetString(ref row, AppointmentProperties.Source),
                SourceOfficeCode = NullIfEmpty(TablePropertyManager.GetString(ref row, AppointmentProperties.SourceOffice)),
                SourceUserCode = NullIfEmpty(TablePropertyManager.GetString(ref row, AppointmentProperties.SourceUser)),
                TargetOfficeCode = NullIfEmpty(TablePropertyManager.GetString(ref row, AppointmentProperties.TargetOffice)),
                TargetUserCode = NullIfEmpty(TablePropertyManager.GetString(ref row, AppointmentProperties.TargetUser)),
                Product1 = NullIfEmpty(TablePropertyManager.GetString(ref row, AppointmentProperties.ProductCode1)),
                Product2 = NullIfEmpty(TablePropertyManager.GetString(ref row, AppointmentProperties.ProductCode2)),
                Product3 = NullIfEmpty(TablePropertyManager.GetString(ref row, AppointmentProperties.ProductCode3)),
                Product4 = NullIfEmpty(TablePropertyManager.GetString(ref row, AppointmentProperties.ProductCode4)),
                Product5 = NullIfEmpty(TablePropertyManager.GetString(ref row, AppointmentProperties.ProductCode5)),
                ProductResult1 = TablePropertyManager.GetNullableInt(ref row, AppointmentProperties.ProductResult1),
                ProductResult2 = TablePropertyManager.GetNullableInt(ref row, AppointmentProperties.ProductResult2),
                ProductResult3 = TablePropertyManager.GetNullableInt(ref row, AppointmentProperties.ProductResult3),
                ProductResult4 = TablePropertyManager.GetNullableInt(ref row, AppointmentProperties.ProductResult4),
                ProductResult5 = TablePropertyManager.GetNullableInt(ref row, AppointmentProperties.ProductResult5)
            };

            // Resultado global (campo combinado "Resultado Global Cita"): el del primer producto si la cita tiene productos, si no el de la cita
            appointment.GlobalResult = appointment.Product1 != null ? appointment.ProductResult1 : appointment.Result;

            // Worked example for GlobalResult: Product1 "A1" with ProductResult1 2 and Result 5
            // gives 2. An empty product code has already become null through NullIfEmpty, so that
            // case gives 5. Product1 set with no ProductResult1 gives null, not Result.
            return appointment;
        }

        private static string NullIfEmpty(string value)
        {
            // Only null and "" become null. A code made of spaces, such as " ", is kept, because
            // IsNullOrEmpty does not trim.
            return string.IsNullOrEmpty(value) ? null : value;
        }

        #endregion
    }
}

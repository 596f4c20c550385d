/*
 * Converts commercial appointments in both directions between the EWS calendar item and the
 * Appointment entity, keeping each business field as a text extended property. Reading goes item →
 * GetText → ToInt, ToBool or ToDate, so an absent or empty property becomes null. Writing goes
 * value → SetText, where null is stored as empty text, so nulls survive the round trip. Both
 * directions share the message class, the date format and the invariant culture, and both handle
 * five product result slots numbered 1 to 5.
 */
using System;
using System.Globalization;
using ExchangeConnector.EWS;
using Entities;

namespace ExchangeConnector.Mapper
{
    internal static class AppointmentMapper
    {
        #region Constantes

        //Clase de mensaje de las citas comerciales
        private const string CommercialItemClass = "IPM.Appointment.PYME";

        //Las fechas se guardan como texto en UTC con un formato fijo
        private const string DateFormat = "dd/MM/yyyy HH:mm:ss";

        /// <summary>
        /// Every number, boolean and date goes through the invariant culture, so the stored text
        /// does not depend on the regional settings of the machine that wrote it.
        /// </summary>
        private static readonly CultureInfo Culture = CultureInfo.InvariantCulture;

        #endregion

        #region Exchange -> Entidad

        //Mapea un elemento de Exchange como cita. Devuelve null si no es una cita comercial
        internal static Appointment Map(ItemType item)
        {
            CalendarItemType calendarItem = item as CalendarItemType;
            // The message class is compared exactly, case included, so an item whose class differs
            // only in case is also skipped; callers must check for the null result.
            if (calendarItem == null || calendarItem.ItemClass != CommercialItemClass)
            {
                return null;
            }

            // Start and End come back as local times. An unset Importance, reminder flag or custom
            // property stays null here rather than taking a default.
            Appointment result = new Appointment()
            {
                Start = calendarItem.StartSpecified ? calendarItem.Start.ToLocalTime() : (DateTime?)null,
                End = calendarItem.EndSpecified ? calendarItem.End.ToLocalTime() : (DateTime?)null,
                Importance = calendarItem.ImportanceSpecified ? (int)calendarItem.Importance : (int?)null,
                ReminderIsSet = calendarItem.ReminderIsSetSpecified ? calendarItem.ReminderIsSet : (bool?)null,
                ReminderMinutesBeforeStart = ToInt(calendarItem.ReminderMinutesBeforeStart),
                Categories = calendarItem.Categories,
                Ready = ToBool(GetText(item, "Validada")),
                Description = GetText(item, "Descripción"),
                StartAssigned = ToBool(GetText(item, "Hora Asignada")),
                Aproximation = ToInt(GetText(item, "Aproximación")),
                Objective = ToInt(GetText(item, "Motivo")),
                Action = GetText(item, "Acción"),
                Result = ToInt(GetText(item, "Resultado Cita")),
                ResultCause = ToInt(GetText(item, "Causa Resultado Cita")),
                Comments = GetText(item, "Comentarios Cita"),
                Appendix = GetText(item, "Informe"),
                Reference = GetText(item, "Referencia"),
                ClientCode = GetText(item, "DNI"),
                ClientName = GetText(item, "Cliente"),
                Source = GetText(item, "Origen"),
                SourceUserCode = GetText(item, "Empleado Origen"),
                SourceOfficeCode = GetText(item, "Oficina Origen"),
                TargetUserCode = GetText(item, "Empleado Destino"),
                TargetOfficeCode = GetText(item, "Oficina Destino"),
                ExpirationDate = ToDate(GetText(item, "Fecha Caducidad"))
            };

            // There are always five slots, even when the item has no product data; such a slot
            // holds an AppointmentResult whose three codes are null.
            AppointmentResult[] results = new AppointmentResult[5];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = new AppointmentResult()
                {
                    ProductCode = ToInt(GetText(item, "Producto " + (i + 1))),
                    ResultCode = ToInt(GetText(item, "Resultado Producto " + (i + 1))),
                    ResultCauseCode = ToInt(GetText(item, "Causa Resultado Producto " + (i + 1)))
                };
            }
            result.SetResults(results);
            return result;
        }

        private static string GetText(ItemType item, string name)
        {
            string value = Convert.ToString(PropertyManager.GetExtendedPropertyValue(item, name), Culture);
            // Empty text is folded into null, so a property written from a null value (stored as
            // empty) reads back as null.
            return string.IsNullOrEmpty(value) ? null : value;
        }

        private static int? ToInt(string value)
        {
            // Parses invariant digits, so the "00042" written for product 42 reads back as 42;
            // non-numeric text throws FormatException.
            return string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value, Culture);
        }

        private static bool? ToBool(string value)
        {
            // bool.Parse accepts only True or False, in any case, and throws on anything else;
            // SetText writes booleans as True/False, which parse back.
            return value == null ? (bool?)null : bool.Parse(value);
        }

        private static DateTime? ToDate(string value)
        {
            if (value == null)
            {
                return null;
            }
            // The text is taken as UTC and then turned into local time: in a UTC+1 zone a stored
            // 09:30:00 reads back as 10:30 local, undoing the ToUniversalTime done when writing.
            return DateTime.ParseExact(value, DateFormat, Culture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal).ToLocalTime();
        }

        #endregion

        #region Entidad -> Exchange

        //Mapea una cita como elemento de calendario comercial con sus 34 propiedades personalizadas
        internal static CalendarItemType Map(Appointment appointment)
        {
            // A null Importance becomes Normal and a null reminder flag false, and both are always
            // marked as specified. A null reminder minutes value is written as "0", so it reads
            // back as 0, not null. The subject is the client name.
            CalendarItemType result = new CalendarItemType()
            {
                ItemClass = CommercialItemClass,
                Subject = appointment.ClientName,
                Start = appointment.Start.GetValueOrDefault(),
                StartSpecified = appointment.Start.HasValue,
                End = appointment.End.GetValueOrDefault(),
                EndSpecified = appointment.End.HasValue,
                Importance = (ImportanceChoicesType)appointment.Importance.GetValueOrDefault((int)ImportanceChoicesType.Normal),
                ImportanceSpecified = true,
                ReminderIsSet = appointment.ReminderIsSet.GetValueOrDefault(),
                ReminderIsSetSpecified = true,
                ReminderMinutesBeforeStart = Convert.ToString(appointment.ReminderMinutesBeforeStart.GetValueOrDefault(), Culture),
                Categories = appointment.Categories
            };

            // Each call stores one text property, in the same order and with the same names that
            // the reading Map uses.
            SetText(result, "Validada", appointment.Ready);
            SetText(result, "Descripción", appointment.Description);
            SetText(result, "Hora Asignada", appointment.StartAssigned);
            SetText(result, "Aproximación", appointment.Aproximation);
            SetText(result, "Motivo", appointment.Objective);
            SetText(result, "Acción", appointment.Action);
            SetText(result, "Resultado Cita", appointment.Result);
            SetText(result, "Causa Resultado Cita", appointment.ResultCause);
            SetText(result, "Comentarios Cita", appointment.Comments);
            SetText(result, "Informe", appointment.Appendix);
            SetText(result, "Referencia", appointment.Reference);
            SetText(result, "DNI", appointment.ClientCode);
            SetText(result, "Cliente", appointment.ClientName);
            SetText(result, "Origen", appointment.Source);
            SetText(result, "Empleado Origen", appointment.SourceUserCode);
            SetText(result, "Oficina Origen", appointment.SourceOfficeCode);
            SetText(result, "Empleado Destino", appointment.TargetUserCode);
            SetText(result, "Oficina Destino", appointment.TargetOfficeCode);

            AppointmentResult[] results = appointment.GetResults();
            for (int i = 0; i < 5; i++)
            {
                // Slots past the end of a shorter or null results array are written as empty;
                // entries after the fifth are not written.
                AppointmentResult productResult = (results != null && i < results.Length) ? results[i] : null;
                //El código de producto con 5 cifras, como lo buscan los filtros del complemento
                SetText(result, "Producto " + (i + 1), productResult == null || productResult.ProductCode == null ? null : productResult.ProductCode.Value.ToString("00000", Culture));
                SetText(result, "Resultado Producto " + (i + 1), productResult == null ? null : productResult.ResultCode);
                SetText(result, "Causa Resultado Producto " + (i + 1), productResult == null ? null : productResult.ResultCauseCode);
            }

            string expirationDate = null;
            if (appointment.ExpirationDate.HasValue)
            {
                // Converted to UTC before formatting, so ToDate, which assumes UTC, restores the
                // same instant.
                expirationDate = appointment.ExpirationDate.Value.ToUniversalTime().ToString(DateFormat, Culture);
            }
            SetText(result, "Fecha Caducidad", expirationDate);
            return result;
        }

        //Los valores nulos se guardan como cadena vacía
        private static void SetText(CalendarItemType item, string name, object value)
        {
            // Booleans become True/False and numbers invariant digits, which is the text ToBool
            // and ToInt parse back.
            PropertyManager.SetExtendedPropertyValue(item, name, Convert.ToString(value, Culture));
        }

        #endregion
    }
}

/*
 * Extension methods that read and write the custom fields of Outlook appointments whose message
 * class marks them as commercial. Map pulls every schema property in one batched PropertyAccessor
 * call through GetProperties and copies the values into an Appointment entity with five product
 * result slots. The typed getters and the SetUserPropertyValue overloads store each field as
 * current-culture text under AppointmentProperties.UserField plus a field name, and the category,
 * result and copy helpers are built on them. Copy and CopyProductCase duplicate an appointment to
 * a new date, strip its closing data, save it and open it.
 */
using System;
using System.Globalization;
using Entities;
using Microsoft.Office.Interop.Outlook;
using AgendaComercial_AddIn.MAPI;

namespace AgendaComercial_AddIn
{
    internal static class AppointmentPropertyManager
    {
        /// <summary>
        /// Returns null unless the item is non-null, commercial and yields a property dictionary;
        /// otherwise every field is filled from that one dictionary, so no further Outlook reads
        /// happen here.
        /// </summary>
        internal static Appointment Map(this AppointmentItem input)
        {
            if (input != null && input.IsCommercial())
            {
                MAPIPropertyDictionary properties = input.GetProperties();
                if (properties != null)
                {
                    Appointment result = new Appointment();
                    // Start, End and ExpirationDate are requested with DateTimeKind.Local.
                    result.Start = properties.GetNullableDateTime(AppointmentProperties.Start, DateTimeKind.Local);
                    result.End = properties.GetNullableDateTime(AppointmentProperties.End, DateTimeKind.Local);
                    result.Importance = properties.GetNullableInt32(AppointmentProperties.Importance);
                    result.ReminderIsSet = properties.GetNullableBoolean(AppointmentProperties.ReminderIsSet);
                    result.ReminderMinutesBeforeStart = properties.GetNullableInt32(AppointmentProperties.ReminderMinutesBeforeStart);
                    result.Categories = properties.GetStringList(AppointmentProperties.Categories);
                    result.Ready = properties.GetNullableBoolean(AppointmentProperties.Ready);
                    result.Description = properties.GetString(AppointmentProperties.Description);
                    result.ClientCode = properties.GetString(AppointmentProperties.ClientCode);
                    result.ClientName = properties.GetString(AppointmentProperties.ClientName);
                    result.Aproximation = properties.GetNullableInt32(AppointmentProperties.Aproximation);
                    result.Action = properties.GetString(AppointmentProperties.Action);
                    result.Objective = properties.GetNullableInt32(AppointmentProperties.Objective);
                    result.Reference = properties.GetString(AppointmentProperties.Reference);
                    result.Result = properties.GetNullableInt32(AppointmentProperties.Result);
                    result.ResultCause = properties.GetNullableInt32(AppointmentProperties.ResultCause);
                    result.Comments = properties.GetString(AppointmentProperties.Comments);
                    result.Appendix = properties.GetString(AppointmentProperties.Appendix);
                    result.Source = properties.GetString(AppointmentProperties.Source);
                    result.SourceOfficeCode = properties.GetString(AppointmentProperties.SourceOffice);
                    result.SourceUserCode = properties.GetString(AppointmentProperties.SourceUser);
                    result.StartAssigned = properties.GetNullableBoolean(AppointmentProperties.StartAssigned);
                    result.ExpirationDate = properties.GetNullableDateTime(AppointmentProperties.ExpirationDate, DateTimeKind.Local);
                    // All five product slots are always passed, even when their properties are
                    // empty, so SetResults receives a fixed five-element array whose product,
                    // result and cause codes are each a nullable integer.
                    result.SetResults(new AppointmentResult[]{
                        new AppointmentResult(){ 
                            ProductCode = properties.GetNullableInt32(AppointmentProperties.ProductCode1), 
                            ResultCode = properties.GetNullableInt32(AppointmentProperties.ProductResult1), 
                            ResultCauseCode = properties.GetNullableInt32(AppointmentProperties.ProductResultCause1)
                        },
                        new AppointmentResult(){ 
                            ProductCode = properties.GetNullableInt32(AppointmentProperties.ProductCode2), 
                            ResultCode = properties.GetNullableInt32(AppointmentProperties.ProductResult2), 
                            ResultCauseCode = properties.GetNullableInt32(AppointmentProperties.ProductResultCause2)
                        },
                        new AppointmentResult(){ 
                            ProductCode = properties.GetNullableInt32(AppointmentProperties.ProductCode3), 
                            ResultCode = properties.GetNullableInt32(AppointmentProperties.ProductResult3), 
                            ResultCauseCode = properties.GetNullableInt32(AppointmentProperties.ProductResultCause3)
                        },
                        new AppointmentResult(){ 
                            ProductCode = properties.GetNullableInt32(AppointmentProperties.ProductCode4), 
                            ResultCode = properties.GetNullableInt32(AppointmentProperties.ProductResult4), 
                            ResultCauseCode = properties.GetNullableInt32(AppointmentProperties.ProductResultCause4)
                        },
                        new AppointmentResult(){ 
                            ProductCode = properties.GetNullableInt32(AppointmentProperties.ProductCode5), 
                            ResultCode = properties.GetNullableInt32(AppointmentProperties.ProductResult5), 
                            ResultCauseCode = properties.GetNullableInt32(AppointmentProperties.ProductResultCause5)
                        },
                    });
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a map keyed by schema name from a single GetProperties call, which returns values
        /// positionally aligned with the requested names; an empty schema list, a null result or a
        /// length mismatch all yield an empty map, never null.
        /// </summary>
        internal static MAPIPropertyDictionary GetProperties(this AppointmentItem input)
        {
            MAPIPropertyDictionary map = new MAPIPropertyDictionary();
            string[] propList = AppointmentProperties.GetSchemaList();
            if (propList != null && propList.Length > 0)
            {
                object[] propVals = (object[])input.PropertyAccessor.GetProperties(propList);
                // The length check guards the index pairing: value i belongs to propList[i] only
                // when both arrays have the same length.
                if (propVals != null && propVals.Length == propList.Length)
                {
                    for (int i = 0; i < propVals.Length; i++)
                    {
                        string prop = propList[i];
                        object val = propVals[i];
                        map.Add(prop, val);
                    }
                }
            }
            return map;
        }

        /// <summary>
        /// Every typed overload ends here. The value is written as text under UserField plus the
        /// name, and a null string is written as an empty string, so the field is blanked rather
        /// than skipped.
        /// </summary>
        internal static void SetUserPropertyValue(this AppointmentItem input, string name, string value)
        {
            if (value != null)
            {
                input.PropertyAccessor.SetProperty(AppointmentProperties.UserField + name, value);
            }
            else
            {
                input.PropertyAccessor.SetProperty(AppointmentProperties.UserField + name, string.Empty);
            }
        }

        /// <summary>
        /// Ints are written as current-culture text, which GetNullableIntProperty parses back.
        /// </summary>
        internal static void SetUserPropertyValue(this AppointmentItem input, string name, int value)
        {
            input.SetUserPropertyValue(name, Convert.ToString(value, CultureInfo.CurrentCulture));
        }

        internal static void SetUserPropertyValue(this AppointmentItem input, string name, int? value)
        {
            // A null int? goes through Convert.ToString(object, IFormatProvider), which gives an
            // empty string, so a missing value blanks the field.
            input.SetUserPropertyValue(name, Convert.ToString(value, CultureInfo.CurrentCulture));
        }

        internal static void SetUserPropertyValue(this AppointmentItem input, string name, bool value)
        {
            // Written as "True" or "False", the text that GetNullableBooleanProperty reads back
            // with Convert.ToBoolean.
            input.SetUserPropertyValue(name, Convert.ToString(value, CultureInfo.CurrentCulture));
        }

        internal static void SetUserPropertyValue(this AppointmentItem input, string name, bool? value)
        {
            input.SetUserPropertyValue(name, Convert.ToString(value, CultureInfo.CurrentCulture));
        }

        internal static void SetUserPropertyValue(this AppointmentItem input, string name, DateTime value)
        {
            // Stored in UTC using the current culture's general date format, so the text depends
            // on regional settings; GetNullableDateTimeProperty turns it back into local time.
            DateTime utcValue = value.ToUniversalTime();
            input.SetUserPropertyValue(name, Convert.ToString(utcValue, CultureInfo.CurrentCulture));
        }

        internal static void SetUserPropertyValue(this AppointmentItem input, string name, DateTime? value)
        {
            // A null value stays null and is written as an empty string; a non-null value is
            // converted to UTC first, as in the non-nullable overload.
            DateTime? dt = null;
            if (value != null)
            {
                dt = value.Value.ToUniversalTime();
            }
            input.SetUserPropertyValue(name, Convert.ToString(dt, CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Any exception from GetProperty, such as a property that was never set on the item, is
        /// swallowed and reported as null, so callers cannot tell a missing field from a failed
        /// read.
        /// </summary>
        internal static object GetUserPropertyValue(this AppointmentItem input, string name)
        {
            string propertyName = AppointmentProperties.UserField + name;
            try
            {
                return input.PropertyAccessor.GetProperty(propertyName);
            }
            catch
            {
                return null;
            }
        }

        internal static string GetStringProperty(this AppointmentItem input, string name)
        {
            object value = input.GetUserPropertyValue(name);
            if (value != null)
            {
                // Non-null values become current-culture text, and the typed getters below all
                // parse from this string.
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            return null;
        }

        internal static int? GetNullableIntProperty(this AppointmentItem input, string name)
        {
            string value = input.GetStringProperty(name);
            // Null and empty text both map to null, which is how the empty string written by the
            // setters reads back as "no value"; non-numeric text throws FormatException.
            if (!string.IsNullOrEmpty(value))
            {
                return Convert.ToInt32(value, CultureInfo.CurrentCulture);
            }
            return null;
        }

        internal static bool? GetNullableBooleanProperty(this AppointmentItem input, string name)
        {
            string value = input.GetStringProperty(name);
            if (!string.IsNullOrEmpty(value))
            {
                // Accepts the "True"/"False" text written by the bool setters; any other non-empty
                // text throws.
                return Convert.ToBoolean(value, CultureInfo.CurrentCulture);
            }
            return null;
        }

        /// <summary>
        /// The format argument must match the text stored for the field.
        /// </summary>
        internal static DateTime? GetNullableDateTimeProperty(this AppointmentItem input, string name, string format)
        {
            string value = input.GetStringProperty(name);
            if (!string.IsNullOrEmpty(value))
            {
                DateTime dtParsed;
                DateTime? dt;
                try
                {
                    // Parses with the current culture first and retries with the invariant culture
                    // on any failure; if the retry also fails, the exception propagates.
                    // ParseExact yields an unspecified-kind value, which ToLocalTime treats as
                    // UTC, matching the UTC text the setters write.
                    dtParsed = DateTime.ParseExact(value, format, CultureInfo.CurrentCulture);
                    dt = dtParsed.ToLocalTime();
                }
                catch
                {
                    dtParsed = DateTime.ParseExact(value, format, CultureInfo.InvariantCulture);
                    dt = dtParsed.ToLocalTime();
                }
                return dt;
            }
            return null;
        }

        internal static bool IsCommercial(this AppointmentItem appointment)
        {
            if (appointment != null)
            {
                // Only the message class "IPM.Appointment.PYME" qualifies, compared
                // case-insensitively; a null appointment is not commercial.
                if (string.Compare(appointment.MessageClass, "IPM.Appointment.PYME", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Outlook keeps categories as one semicolon-separated string. The new category is
        /// prepended only when no trimmed entry equals it: "A; B" plus "C" becomes "C;A; B", adding
        /// "B" leaves it unchanged, and an empty list becomes just "C".
        /// </summary>
        internal static void AddCategory(this AppointmentItem appointment, string category)
        {
            if (appointment != null)
            {
                if (!string.IsNullOrEmpty(category))
                {
                    string categories = appointment.Categories;
                    if (!string.IsNullOrEmpty(categories))
                    {
                        if (!Array.Exists(categories.Split(';'), c => c.Trim() == category))
                        {
                            //unique
                            categories = category + ";" + categories;
                        }
                    }
                    else
                    {
                        categories = category;
                    }
                    appointment.Categories = categories;
                }
            }
        }

        internal static void RemoveCategory(this AppointmentItem appointment, string category)
        {
            if (appointment != null)
            {
                if (!string.IsNullOrEmpty(category))
                {
                    string categories = appointment.Categories;
                    if (!string.IsNullOrEmpty(categories))
                    {
                        // Splits on ';', trims each entry, drops exact case-sensitive matches and
                        // rejoins with "; ". For example, "C;A; B" minus "A" gives "C; B", and a
                        // list holding only the category becomes empty.
                        categories = string.Join("; ", Array.FindAll(Array.ConvertAll(categories.Split(';'), c => c.Trim()), c => c != category));
                    }
                    appointment.Categories = categories;
                }
            }
        }

        internal static void SetStartAssigned(this AppointmentItem appointment, bool value)
        {
            appointment.SetUserPropertyValue("Hora Asignada", value);
        }

        /// <summary>
        /// Blanks the appointment result and cause plus all five product results and causes, but
        /// leaves the product fields in place; the empty strings read back as null, so HasResults
        /// then returns false.
        /// </summary>
        internal static void ClearResults(this AppointmentItem appointment)
        {
            appointment.SetUserPropertyValue("Resultado Cita", string.Empty);
            appointment.SetUserPropertyValue("Causa Resultado Cita", string.Empty);
            appointment.SetUserPropertyValue("Resultado Producto 1", string.Empty);
            appointment.SetUserPropertyValue("Resultado Producto 2", string.Empty);
            appointment.SetUserPropertyValue("Resultado Producto 3", string.Empty);
            appointment.SetUserPropertyValue("Resultado Producto 4", string.Empty);
            appointment.SetUserPropertyValue("Resultado Producto 5", string.Empty);
            appointment.SetUserPropertyValue("Causa Resultado Producto 1", string.Empty);
            appointment.SetUserPropertyValue("Causa Resultado Producto 2", string.Empty);
            appointment.SetUserPropertyValue("Causa Resultado Producto 3", string.Empty);
            appointment.SetUserPropertyValue("Causa Resultado Producto 4", string.Empty);
            appointment.SetUserPropertyValue("Causa Resultado Producto 5", string.Empty);
        }

        /// <summary>
        /// Removes every product slot that already has a result, then shifts the remaining products
        /// down so that the filled slots run contiguously from slot 1.
        /// </summary>
        internal static void ClearProductsClosed(this AppointmentItem appointment)
        {
            appointment.SetUserPropertyValue("Resultado Cita", string.Empty);
            appointment.SetUserPropertyValue("Causa Resultado Cita", string.Empty);
            string[] productProperties = new string[] { "Producto 1", "Producto 2", "Producto 3", "Producto 4", "Producto 5" };
            string[] resultProperties = new string[] { "Resultado Producto 1", "Resultado Producto 2", "Resultado Producto 3", "Resultado Producto 4", "Resultado Producto 5" };
            string[] causeProperties = new string[] { "Causa Resultado Producto 1", "Causa Resultado Producto 2", "Causa Resultado Producto 3", "Causa Resultado Producto 4", "Causa Resultado Producto 5" };
            string[] values = new string[] { 
                appointment.GetStringProperty(productProperties[0]),
                appointment.GetStringProperty(productProperties[1]),
                appointment.GetStringProperty(productProperties[2]),
                appointment.GetStringProperty(productProperties[3]),
                appointment.GetStringProperty(productProperties[4]) };

            //Limpio Compañias CERRADAS
            for (int i = 0; i < productProperties.Length; i++)
            {
                // A slot counts as closed when its result text is non-empty; its product, result
                // and cause fields are all blanked.
                string result = appointment.GetStringProperty(resultProperties[i]);
                if (!string.IsNullOrEmpty(result))
                {
                    appointment.SetUserPropertyValue(productProperties[i], string.Empty);
                    appointment.SetUserPropertyValue(resultProperties[i], string.Empty);
                    appointment.SetUserPropertyValue(causeProperties[i], string.Empty);
                    values[i] = string.Empty;
                }
            }

            //Me aseguro q no existan hoyos 
            for (int i = 0; i < productProperties.Length; i++)
            {
                // For each empty slot i, every later non-empty slot j moves into j-1, and the pass
                // repeats up to five times until slot i fills or nothing is left. Example: [A, -,
                // -, D, E] becomes [A, -, D, E, -] after one pass and [A, D, E, -, -] after the
                // second. Only product fields move, and every slot with a result was already
                // blanked above.
                string producto = appointment.GetStringProperty(productProperties[i]);
                if (string.IsNullOrEmpty(producto))
                {
                    for (int a = 0; string.IsNullOrEmpty(producto) && a < 5; a++)
                    {
                        for (int j = i; j < productProperties.Length; j++)
                        {
                            string aux = appointment.GetStringProperty(productProperties[j]);
                            // The j > 0 test keeps the j-1 write in range when i is 0.
                            if (j > 0 && !string.IsNullOrEmpty(aux))
                            {
                                appointment.SetUserPropertyValue(productProperties[j - 1], aux);
                                appointment.SetUserPropertyValue(productProperties[j], string.Empty);
                                values[j - 1] = aux;
                                values[j] = string.Empty;
                            }
                        }
                        producto = appointment.GetStringProperty(productProperties[i]);
                    }
                }
            }
        }

        /// <summary>
        /// True as soon as the appointment result or any of the five product results parses to a
        /// number; empty fields read as null, and non-numeric text throws.
        /// </summary>
        internal static bool HasResults(this AppointmentItem appointment)
        {
            int? resultado = appointment.GetNullableIntProperty("Resultado Cita");
            if (resultado != null)
            {
                return true;
            }
            int? producto1 = appointment.GetNullableIntProperty("Resultado Producto 1");
            if (producto1 != null)
            {
                return true;
            }
            int? producto2 = appointment.GetNullableIntProperty("Resultado Producto 2");
            if (producto2 != null)
            {
                return true;
            }
            int? producto3 = appointment.GetNullableIntProperty("Resultado Producto 3");
            if (producto3 != null)
            {
                return true;
            }
            int? producto4 = appointment.GetNullableIntProperty("Resultado Producto 4");
            if (producto4 != null)
            {
                return true;
            }
            int? producto5 = appointment.GetNullableIntProperty("Resultado Producto 5");
            if (producto5 != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// An appointment that starts today is never treated as closed, whatever its results; on
        /// any other day it is closed exactly when HasResults is true.
        /// </summary>
        internal static bool IsClosed(this AppointmentItem appointment)
        {
            DateTime appDate = appointment.Start;
            if (appDate.Date != DateTime.Today)
            {
                return appointment.HasResults();
            }
            return false;
        }

        internal static string GetClientCode(this AppointmentItem appointment)
        {
            // The client code is read from the "DNI" user field.
            return appointment.GetStringProperty("DNI");
        }

        internal static bool HasClientSelected(this AppointmentItem appointment)
        {
            string clientCode = GetClientCode(appointment);
            if (!string.IsNullOrEmpty(clientCode))
            {
                return true;
            }
            return false;
        }

        internal static bool IsReady(this AppointmentItem appointment)
        {
            bool? isReady = appointment.GetNullableBooleanProperty("Validada");
            // A missing or empty "Validada" field counts as not ready.
            return isReady != null && isReady.Value;
        }

        /// <summary>
        /// Outlook's Copy creates a new item. Its start and end are date plus initTime and date
        /// plus endTime, so a midnight date plus 09:30 and 10:00 gives a 09:30 to 10:00 slot on
        /// that day; if date carries a time of day, the offsets add to it. The method returns true
        /// whenever no exception is thrown.
        /// </summary>
        internal static bool Copy(this AppointmentItem appointment, DateTime date, TimeSpan initTime, TimeSpan endTime)
        {
            AppointmentItem copyOfAppointment = (AppointmentItem)appointment.Copy();
            copyOfAppointment.Start = date + initTime;
            copyOfAppointment.End = date + endTime;
            copyOfAppointment.ClearResults();
            copyOfAppointment.SetUserPropertyValue("Origen", string.Empty);
            copyOfAppointment.RemoveCategory(AppointmentCategories.Closed.Name);
            copyOfAppointment.RemoveCategory(AppointmentCategories.Reassigned.Name);
            // Validada is rewritten from the source's IsReady result, so a source with no value
            // stores False on the copy.
            copyOfAppointment.SetUserPropertyValue("Validada", appointment.IsReady());
            copyOfAppointment.Save();
            copyOfAppointment.Display(System.Reflection.Missing.Value);
            return true;
        }

        /// <summary>
        /// Works like Copy, except that ClearProductsClosed drops only the closed products and
        /// compacts the rest, instead of clearing every result.
        /// </summary>
        internal static bool CopyProductCase(this AppointmentItem appointment, DateTime date, TimeSpan initTime, TimeSpan endTime)
        {
            AppointmentItem copyOfAppointment = (AppointmentItem)appointment.Copy();
            copyOfAppointment.Start = date + initTime;
            copyOfAppointment.End = date + endTime;
            copyOfAppointment.ClearProductsClosed();
            copyOfAppointment.SetUserPropertyValue("Origen", string.Empty);
            copyOfAppointment.RemoveCategory(AppointmentCategories.Closed.Name);
            copyOfAppointment.RemoveCategory(AppointmentCategories.Reassigned.Name);
            copyOfAppointment.SetUserPropertyValue("Validada", appointment.IsReady());
            copyOfAppointment.Save();
            copyOfAppointment.Display(System.Reflection.Missing.Value);
            return true;
        }
    }
}

/*
 * Adds columns to an Outlook Table and reads typed values from its rows. Every typed reader goes
 * through GetString, which goes through GetProperty. As a result, a missing column, a null cell, a
 * conversion error or an empty string all end as null rather than an exception. Numbers, booleans
 * and dates are parsed from the trimmed string form of the cell, not from the raw cell value.
 */
using System;
using System.Globalization;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AgendaComercial_AddIn
{
    /// <summary>
    /// Table Property Manager.
    /// </summary>
    internal abstract class TablePropertyManager
    {
        /// <summary>
        /// Agregar La propiedad especificada a la grilla (columna).
        /// </summary>
        /// <param name="fieldName"></param>
        internal static void AddProperty(ref Outlook.Table table, string fieldName)
        {
            // Failures are ignored, so a column that could not be added later reads as null
            // through GetProperty.
            try
            {
                table.Columns.Add(fieldName);
            }
            catch { }
        }

        private static object GetProperty(ref Outlook.Row row, string fieldName)
        {
            // Any failure reading the cell, such as an unknown column name, becomes null.
            try { return row[fieldName]; } catch { return null; }
        }

        internal static string GetString(ref Outlook.Row row, string fieldName)
        {
            var value = GetProperty(ref row, fieldName);
            string returnValue;
            if (value != null)
            {
                try
                {
                    // Trailing whitespace is removed here, before any typed reader parses the
                    // text.
                    returnValue = Convert.ToString(value, CultureInfo.CurrentCulture).TrimEnd();
                }
                catch
                {
                    returnValue = null;
                }
            }
            else
                return null;

            return returnValue;
        }

        internal static bool? GetNullableBoolean(ref Outlook.Row row, string fieldName)
        {
            var strValue = GetString(ref row, fieldName);
            bool? returnValue = null;
            if (!string.IsNullOrEmpty(strValue))
            {
                try
                {
                    // The text comes from Convert.ToString with the current culture, so a boolean
                    // cell reads as "True" or "False" and parses back.
                    returnValue = Convert.ToBoolean(strValue, CultureInfo.CurrentCulture);
                }
                catch
                {
                    returnValue = null;
                }
            }
            else
                return null;

            return returnValue;
        }

        internal static int? GetNullableInt(ref Outlook.Row row, string fieldName)
        {
            var strValue = GetString(ref row, fieldName);
            int? returnValue = null;
            if (!string.IsNullOrEmpty(strValue))
            {
                try
                {
                    returnValue = Convert.ToInt32(strValue, CultureInfo.CurrentCulture);
                }
                catch
                {
                    returnValue = null;
                }
            }
            else
                return null;

            return returnValue;
        }

        internal static DateTime? GetNullableDateTime(ref Outlook.Row row, string fieldName, string format)
        {
            var strValue = GetString(ref row, fieldName);

            if (!string.IsNullOrEmpty(strValue))
            {
                try
                {
                    // The same format is tried first with the current culture and then with the
                    // invariant one, so culture-specific parts such as month names or separators
                    // may match either.
                    return DateTime.ParseExact(strValue, format, CultureInfo.CurrentCulture);
                }
                catch
                {
                    // Intento con la cultura invariante.
                    try
                    {
                        return DateTime.ParseExact(strValue, format, CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            else
                return null;
        }

        internal static double? GetNullableDouble(ref Outlook.Row row, string fieldName)
        {
            var strValue = GetString(ref row, fieldName);
            double? returnValue = null;
            if (!string.IsNullOrEmpty(strValue))
            {
                try
                {
                    // Under a culture with comma decimals "1,5" gives 1.5, while under en-US the
                    // comma is a group separator and "1,5" gives 15.
                    returnValue = Convert.ToDouble(strValue, CultureInfo.CurrentCulture);
                }
                catch
                {
                    returnValue = null;
                }
            }
            else
                return null;

            return returnValue;
        }
    }
}

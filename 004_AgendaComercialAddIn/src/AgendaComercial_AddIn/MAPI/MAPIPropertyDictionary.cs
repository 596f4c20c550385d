/*
 * Holds MAPI property values of an Outlook item, keyed by property schema string, and reads them
 * back as typed, nullable values. Each getter follows the same path. A missing key, or an entry
 * that IsError flags, yields null. Otherwise the stored value is returned if it already has the
 * wanted type, and string values are converted where that getter supports it. Conversion failures
 * are swallowed and also yield null, so a caller cannot tell an unconvertible value from an absent
 * one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AgendaComercial_AddIn.MAPI
{
    /// <summary>
    /// Diccionario que alberga un conjunto de propiedades de un item de Outlook 
    /// a través de sus propiedades MAPI.
    /// </summary>
    /// <remarks>
    /// Clave = código de propiedad MAPI
    /// Valor = valor de la propiedad
    /// </remarks>
    internal class MAPIPropertyDictionary : Dictionary<string, object>
    {
        /// <summary>
        /// Int32 value that IsError treats as a failed read; any entry equal to it counts as
        /// absent.
        /// </summary>
        const int MAPI_E_NOT_FOUND = -2147221233;

        public DateTime? GetNullableDateTime(string propertySchema, DateTimeKind kind)
        {
            if (this.ContainsKey(propertySchema))
            {
                var value = this[propertySchema];

                if (!this.IsError(value))
                {
                    DateTime? returnValue = null;

                    // A stored DateTime is used as is; a string is parsed with the current
                    // culture, and an unparsable string leaves returnValue null.
                    if (value is DateTime)
                    {
                        returnValue = (DateTime)value;
                    }
                    else if (value is string)
                    {
                        try
                        {
                            returnValue = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                        }
                        catch { }
                    }

                    if (returnValue.HasValue)
                    {
                        // Only Local or Utc trigger a conversion; any other kind returns the value
                        // as found. ToLocalTime treats an Unspecified value as UTC, so the Kind of
                        // the stored value decides whether a shift happens.
                        if (kind == DateTimeKind.Local)
                            returnValue = returnValue.Value.ToLocalTime();
                        else if (kind == DateTimeKind.Utc)
                            returnValue = returnValue.Value.ToUniversalTime();
                    }

                    return returnValue;
                }
            }
            return null;
        }

        public int? GetNullableInt32(string propertySchema)
        {
            if (this.ContainsKey(propertySchema))
            {
                var value = this[propertySchema];

                if (!this.IsError(value))
                {
                    if (value is int)
                        return (int)value;

                    // Only int or string entries give a result; "42" gives 42, while "4.2" or an
                    // out-of-range string gives null, and other numeric types such as long fall
                    // through to null.
                    if (value is string)
                    {
                        try
                        {
                            return Convert.ToInt32(value);
                        }
                        catch { return null; }
                    }
                }
            }
            return null;
        }

        public bool? GetNullableBoolean(string propertySchema)
        {
            if (this.ContainsKey(propertySchema))
            {
                var value = this[propertySchema];

                if (!this.IsError(value))
                {
                    if (value is bool)
                        return (bool)value;

                    // Convert.ToBoolean accepts only "True" or "False" in any case; "1" or "yes"
                    // throw and yield null.
                    if (value is string)
                    {
                        try
                        {
                            return Convert.ToBoolean(value);
                        }
                        catch { return null; }
                    }
                }
            }
            return null;
        }

        public string[] GetStringList(string propertySchema)
        {
            if (this.ContainsKey(propertySchema))
            {
                var value = this[propertySchema];

                if (!this.IsError(value))
                {
                    // Only a string[] is returned; a single string or any other array type gives
                    // null, never an empty array.
                    if (value is string[])
                        return (string[])value;
                }
            }

            return null;
        }

        public string GetString(string propertySchema)
        {
            if (this.ContainsKey(propertySchema))
            {
                var value = this[propertySchema];

                if (!this.IsError(value))
                {
                    if (value is string)
                        return (string)value;
                }
            }
            return null;
        }

        private bool IsError(object value)
        {
            // Only a boxed Int32 equal to the constant counts; null and other types are treated as
            // real values.
            return value != null && value is Int32 && (Int32)value == MAPI_E_NOT_FOUND;
        }
    }
}

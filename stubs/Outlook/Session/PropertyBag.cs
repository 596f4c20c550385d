// Sustituye al PropertyAccessor de Outlook (propiedades MAPI de las citas por nombre de esquema), sobre un
// diccionario en memoria que la cita lee de su elemento del almacén de Exchange y guarda en él.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    /// <summary>Propiedades de una cita. Las fechas se guardan en hora local y se dan en UTC por nombre de esquema, como MAPI.</summary>
    public class PropertyBag : Outlook.PropertyAccessor
    {
        /// <summary>MAPI_E_NOT_FOUND: el valor de error de una propiedad que no existe.</summary>
        public const int NotFound = -2147221233;

        /// <summary>El error de Outlook al leer una propiedad que no existe.</summary>
        internal static COMException NotFoundError(string schemaName)
        {
            return new COMException(string.Format("La propiedad \"{0}\" es desconocida o no se encuentra.", schemaName), NotFound);
        }

        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        #region Acceso interno por clave canónica

        public bool Has(string key)
        {
            return values.ContainsKey(key);
        }

        public object Get(string key)
        {
            object value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        public void Set(string key, object value)
        {
            values[key] = value;
        }

        public IEnumerable<string> Keys
        {
            get { return values.Keys.ToArray(); }
        }

        public PropertyBag Clone()
        {
            PropertyBag copy = new PropertyBag();
            foreach (KeyValuePair<string, object> pair in values)
            {
                copy.values[pair.Key] = pair.Value is string[] ? ((string[])pair.Value).Clone() : pair.Value;
            }
            return copy;
        }

        /// <summary>Valor tal como lo da un nombre de esquema: fechas en UTC; null si no existe.</summary>
        public object GetBySchema(string schemaName)
        {
            object value = Get(Dasl.Canonical(schemaName));
            if (value is DateTime)
            {
                return ((DateTime)value).ToUniversalTime();
            }
            return value;
        }

        #endregion

        #region PropertyAccessor

        public object GetProperty(string SchemaName)
        {
            string key = Dasl.Canonical(SchemaName);
            if (!values.ContainsKey(key))
            {
                throw NotFoundError(SchemaName);
            }
            return GetBySchema(SchemaName);
        }

        public void SetProperty(string SchemaName, object Value)
        {
            string key = Dasl.Canonical(SchemaName);
            if (Value is DateTime && ((DateTime)Value).Kind != DateTimeKind.Local)
            {
                Value = DateTime.SpecifyKind((DateTime)Value, DateTimeKind.Utc).ToLocalTime();
            }
            values[key] = Value;
        }

        public object GetProperties(object SchemaNames)
        {
            string[] names = (string[])SchemaNames;
            object[] result = new object[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                result[i] = values.ContainsKey(Dasl.Canonical(names[i])) ? GetBySchema(names[i]) : NotFound;
            }
            return result;
        }

        #endregion
    }
}

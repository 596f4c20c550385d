/*
 * Defines the fixed sets of EWS field paths that the connector reads and writes on appointments
 * and tasks, and moves values between those paths and the item objects. Each class builds its
 * lists once, in a private constructor run by its static g_Properties initializer, and exposes
 * them through static properties. Standard appointment fields are handled by matching FieldURI in
 * if/else chains. Custom fields are handed to PropertyManager and keyed by property name. The task
 * list is built empty, so AllProperties returns a zero-length array.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using ExchangeConnector.Properties;
using ExchangeConnector.EWS;

namespace ExchangeConnector
{
    internal class TaskAdditionalProperties
    {
        private PathToExtendedFieldType[] PropertyList = null;

        #region General List of Additional Properties

        /// <summary>
        /// List of Additional properties to retreive on Tasks
        /// </summary>
        public static PathToExtendedFieldType[] AllProperties
        {
            get { return g_Properties.PropertyList; }
        }

        #endregion

        private TaskAdditionalProperties()
        {
            // No paths are added, so PropertyList becomes an empty array rather than null, and a
            // loop over AllProperties simply does nothing.
            List<PathToExtendedFieldType> newProperties = new List<PathToExtendedFieldType>();
            PropertyList = newProperties.ToArray();
        }

        /// <summary>
        /// Static field initializers run before any static member of the class is used, so the
        /// first read of AllProperties already finds this instance built, even though the field is
        /// declared after the property.
        /// </summary>
        private static TaskAdditionalProperties g_Properties = new TaskAdditionalProperties();

    }


    internal class AppointmentAdditionalProperties
    {

        #region Local Storage

        /// <summary>
        /// List of Additional Properties to Interact with Appointments
        /// </summary>
        private PathToUnindexedFieldType[] UnindexedPropertyList;

        /// <summary>
        /// Complete List for Additional Properties to Interact with Custom Appointment Fields.
        /// </summary>
        private PathToExtendedFieldType[] ExtendedPropertyList;

        #endregion

        #region List of Additional Properties

        /// <summary>
        /// List of Additional properties that can be altered on appoinments
        /// </summary>
        internal static PathToUnindexedFieldType[] UnindexedProperties
        {
            get { return g_Properties.UnindexedPropertyList; }
        }

        /// <summary>
        /// List of Additional properties that can be altered on appoinments
        /// </summary>
        internal static PathToExtendedFieldType[] ExtendedProperties
        {
            get { return g_Properties.ExtendedPropertyList; }
        }


        /// <summary>
        /// Allows retreiving a single additional property by its type
        /// </summary>
        internal static PathToUnindexedFieldType GetUnindexedProperty(UnindexedFieldURIType property)
        {
            // Linear search over the seven standard paths, returning the first match. Any FieldURI
            // outside that set returns null instead of throwing; for example, folderDisplayName is
            // not in the list.
            foreach (PathToUnindexedFieldType propertyPath in AppointmentAdditionalProperties.UnindexedProperties)
            {
                if (propertyPath.FieldURI == property) return propertyPath;
            }

            return null;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default Private Constructor
        /// </summary>
        private AppointmentAdditionalProperties()
        {
            // Entries are kept in insertion order, which is the order callers see when they
            // iterate UnindexedProperties. The Spanish comments below name each field in plain
            // words.
            List<PathToUnindexedFieldType> tmpUnindexedProperties = new List<PathToUnindexedFieldType>();

            // Fecha y Hora de Inicio
            tmpUnindexedProperties.Add(new PathToUnindexedFieldType() { FieldURI = UnindexedFieldURIType.calendarStart });
            // Fecha y Hora de Fin
            tmpUnindexedProperties.Add(new PathToUnindexedFieldType() { FieldURI = UnindexedFieldURIType.calendarEnd });
            // Titulo de la Cita
            tmpUnindexedProperties.Add(new PathToUnindexedFieldType() { FieldURI = UnindexedFieldURIType.itemSubject });
            // Importancia de la Cita
            tmpUnindexedProperties.Add(new PathToUnindexedFieldType() { FieldURI = UnindexedFieldURIType.itemImportance });
            // Si la cita tiene o no se le ha definido recordatorio
            tmpUnindexedProperties.Add(new PathToUnindexedFieldType() { FieldURI = UnindexedFieldURIType.itemReminderIsSet });
            // Momento en el que aparece el Recordatorio respecto a la Hora de Inicio
            tmpUnindexedProperties.Add(new PathToUnindexedFieldType() { FieldURI = UnindexedFieldURIType.itemReminderMinutesBeforeStart });
            // Categorias a la que pertenece la cita
            tmpUnindexedProperties.Add(new PathToUnindexedFieldType() { FieldURI = UnindexedFieldURIType.itemCategories });

            // Guardamos las propiedades procesadas
            this.UnindexedPropertyList = tmpUnindexedProperties.ToArray();

            // Each custom field path comes from CreateDefault and is keyed only by its name
            // string. The lookup in PropertyManager compares names with ==, so accents, spaces and
            // case must match exactly what is stored on the item.
            List<PathToExtendedFieldType> useProperties = new List<PathToExtendedFieldType>();
            useProperties.Add(PropertyManager.CreateDefault("Validada"));
            useProperties.Add(PropertyManager.CreateDefault("Descripción"));
            useProperties.Add(PropertyManager.CreateDefault("Hora Asignada"));
            useProperties.Add(PropertyManager.CreateDefault("Aproximación"));
            useProperties.Add(PropertyManager.CreateDefault("Motivo"));
            useProperties.Add(PropertyManager.CreateDefault("Acción"));
            useProperties.Add(PropertyManager.CreateDefault("Resultado Cita"));
            useProperties.Add(PropertyManager.CreateDefault("Causa Resultado Cita"));
            useProperties.Add(PropertyManager.CreateDefault("Comentarios Cita"));
            useProperties.Add(PropertyManager.CreateDefault("Informe"));
            useProperties.Add(PropertyManager.CreateDefault("Referencia"));
            useProperties.Add(PropertyManager.CreateDefault("DNI"));
            useProperties.Add(PropertyManager.CreateDefault("Cliente"));
            useProperties.Add(PropertyManager.CreateDefault("Origen"));
            useProperties.Add(PropertyManager.CreateDefault("Empleado Origen"));
            useProperties.Add(PropertyManager.CreateDefault("Oficina Origen"));
            useProperties.Add(PropertyManager.CreateDefault("Empleado Destino"));
            useProperties.Add(PropertyManager.CreateDefault("Oficina Destino"));
            useProperties.Add(PropertyManager.CreateDefault("Producto 1"));
            useProperties.Add(PropertyManager.CreateDefault("Resultado Producto 1"));
            useProperties.Add(PropertyManager.CreateDefault("Causa Resultado Producto 1"));
            useProperties.Add(PropertyManager.CreateDefault("Producto 2"));
            useProperties.Add(PropertyManager.CreateDefault("Resultado Producto 2"));
            useProperties.Add(PropertyManager.CreateDefault("Causa Resultado Producto 2"));
            useProperties.Add(PropertyManager.CreateDefault("Producto 3"));
            useProperties.Add(PropertyManager.CreateDefault("Resultado Producto 3"));
            useProperties.Add(PropertyManager.CreateDefault("Causa Resultado Producto 3"));
            useProperties.Add(PropertyManager.CreateDefault("Producto 4"));
            useProperties.Add(PropertyManager.CreateDefault("Resultado Producto 4"));
            useProperties.Add(PropertyManager.CreateDefault("Causa Resultado Producto 4"));
            useProperties.Add(PropertyManager.CreateDefault("Producto 5"));
            useProperties.Add(PropertyManager.CreateDefault("Resultado Producto 5"));
            useProperties.Add(PropertyManager.CreateDefault("Causa Resultado Producto 5"));
            useProperties.Add(PropertyManager.CreateDefault("Fecha Caducidad"));
            
            // There are 34 names in this list, and the array keeps them in the order they were
            // added above.
            this.ExtendedPropertyList = useProperties.ToArray();
        }

        #endregion

        #region Calendar Item Utilities

        /// <summary>
        /// Returns the raw field for each of the seven recognized URIs, boxed as object, without
        /// checking any of the Specified flags. A Start that was never set therefore comes back as
        /// the default DateTime. ReminderMinutesBeforeStart is returned as the string the item
        /// holds.
        /// </summary>
        internal static Object GetCalendarItemPropertyValue(CalendarItemType calendarItem, PathToUnindexedFieldType property)
        {
            if (property.FieldURI == UnindexedFieldURIType.itemSubject)
            {
                return calendarItem.Subject;
            }
            else if (property.FieldURI == UnindexedFieldURIType.calendarStart)
            {
                return calendarItem.Start;
            }
            else if (property.FieldURI == UnindexedFieldURIType.calendarEnd)
            {
                return calendarItem.End;
            }
            else if (property.FieldURI == UnindexedFieldURIType.itemImportance)
            {
                return calendarItem.Importance;
            }
            else if (property.FieldURI == UnindexedFieldURIType.itemReminderIsSet)
            {
                return calendarItem.ReminderIsSet;
            }
            else if (property.FieldURI == UnindexedFieldURIType.itemReminderMinutesBeforeStart)
            {
                return calendarItem.ReminderMinutesBeforeStart;
            }
            else if (property.FieldURI == UnindexedFieldURIType.itemCategories)
            {
                return calendarItem.Categories;
            }

            // Reached only when none of the seven branches matched, so an unrecognized URI fails
            // loudly instead of returning null.
            throw new ExchangeConnectorException(string.Format(CultureInfo.InvariantCulture, "La propiedad {0} no se reconoce como propiedad de sincronización",property.FieldURI));
        }

        /// <summary>
        /// Unlike the standard-field overload, this one never throws for an unknown name, because
        /// PropertyManager returns string.Empty when the item has no matching property.
        /// </summary>
        internal static Object GetCalendarItemPropertyValue(CalendarItemType calendarItem, PathToExtendedFieldType property)
        {
            return PropertyManager.GetExtendedPropertyValue(calendarItem, property.PropertyName);
        }


        /// <summary>
        /// Writes one standard field, converting the incoming object to that field's type.
        /// Value-type fields also set their matching Specified flag, because the XML serializer
        /// leaves a value-type field out of the request unless that flag is true.
        /// </summary>
        internal static void SetCalendarItemPropertyValue(CalendarItemType calendarItem, PathToUnindexedFieldType property, Object propertyValue)
        {
            if (property.FieldURI == UnindexedFieldURIType.itemSubject)
            {
                // A null subject is stored as an empty string instead of null.
                if (propertyValue != null)
                {
                    calendarItem.Subject = (string)propertyValue;
                }
                else
                {
                    calendarItem.Subject = string.Empty;
                }
            }

            else if (property.FieldURI == UnindexedFieldURIType.calendarStart)
            {
                // This unboxing cast throws NullReferenceException for null and
                // InvalidCastException for any non-DateTime value. The same applies to the end,
                // importance and reminder-flag branches below.
                calendarItem.Start = (DateTime)propertyValue;
                calendarItem.StartSpecified = true;
            }

            else if (property.FieldURI == UnindexedFieldURIType.calendarEnd)
            {
                calendarItem.End = (DateTime)propertyValue;
                calendarItem.EndSpecified = true;
            }

            else if (property.FieldURI == UnindexedFieldURIType.itemImportance)
            {
                calendarItem.Importance = (ImportanceChoicesType)propertyValue;
                calendarItem.ImportanceSpecified = true;
            }

            else if (property.FieldURI == UnindexedFieldURIType.itemReminderIsSet)
            {
                calendarItem.ReminderIsSet = (bool)propertyValue;
                calendarItem.ReminderIsSetSpecified = true;
            }

            else if (property.FieldURI == UnindexedFieldURIType.itemReminderMinutesBeforeStart)
            {
                // Starts from "0" and replaces it only with a non-empty string form of the value.
                // For example, 15 becomes "15", while null stays "0". An empty string also stays
                // "0", because Convert.ToString returns an empty string for it.
                calendarItem.ReminderMinutesBeforeStart = "0";
                if (propertyValue != null)
                {
                    string intValue = Convert.ToString(propertyValue, CultureInfo.InvariantCulture);
                    if (!string.IsNullOrEmpty(intValue))
                    {
                        calendarItem.ReminderMinutesBeforeStart = intValue;
                    }
                }

            }

            else if (property.FieldURI == UnindexedFieldURIType.itemCategories)
            {
                if (propertyValue != null)
                {
                    // The value must be an actual string array; a List<string> or other collection
                    // fails this cast.
                    calendarItem.Categories = (string[])propertyValue;
                }
                else
                {
                    // Null categories become a zero-length array, so the field is never left null
                    // by this method.
                    calendarItem.Categories = new String[0];
                }

            }

            else
            {
                throw new ExchangeConnectorException(string.Format(CultureInfo.InvariantCulture, "La propiedad {0} no se reconoce como propiedad de sincronización de cita", property.FieldURI));
            }
        }

        /// <summary>
        /// Every custom value is stored as invariant-culture text, so 3.5 is written as "3.5"
        /// whatever the machine's decimal separator. Null becomes an empty string, because
        /// Convert.ToString returns one for null.
        /// </summary>
        internal static void SetCalendarItemPropertyValue(CalendarItemType calendarItem, PathToExtendedFieldType property, Object propertyValue)
        {
            PropertyManager.SetExtendedPropertyValue(
                calendarItem,
                property.PropertyName,
                Convert.ToString(propertyValue, CultureInfo.InvariantCulture)
                );
        }


        /// <summary>
        /// Accepts only folderDisplayName, which is not among UnindexedProperties, so callers must
        /// build that path themselves. Any other URI throws.
        /// </summary>
        internal static void SetCalendarFolderPropertyValue(BaseFolderType folder, PathToUnindexedFieldType property, Object propertyValue)
        {
            if (property.FieldURI == UnindexedFieldURIType.folderDisplayName)
            {
                if (propertyValue != null)
                {
                    folder.DisplayName = (string)propertyValue;
                }
                else
                {
                    // A null name falls back to the fixed display name "Calendario" rather than
                    // leaving the folder unnamed.
                    folder.DisplayName = "Calendario";
                }

            }

            else
            {
                throw new ExchangeConnectorException(string.Format(CultureInfo.InvariantCulture, "La propiedad {0} no se reconoce como propiedad de calendario", property.FieldURI));
            }
        }

        /// <summary>
        /// Same text conversion as the item overload, but applied to the folder's own extended
        /// properties.
        /// </summary>
        internal static void SetCalendarFolderPropertyValue(BaseFolderType folder, PathToExtendedFieldType property, Object propertyValue)
        {
            PropertyManager.SetExtendedPropertyValue(
                folder,
                property.PropertyName,
                Convert.ToString(propertyValue, CultureInfo.InvariantCulture)
                );
        }

        #endregion

        /// <summary>
        /// Built during type initialization, so the two lists exist before any static accessor or
        /// lookup in this class reads them.
        /// </summary>
        private static AppointmentAdditionalProperties g_Properties = new AppointmentAdditionalProperties();
    }
}

/*
 * Builds and edits the custom text properties attached to EWS items and folders. Every path comes
 * from CreateDefault, in the PublicStrings set with String type. Lookups match on PropertyName
 * alone, and writes rebuild the whole property array so that only one entry per name remains.
 */
using System;
using System.Collections.Generic;

using ExchangeConnector.EWS;

namespace ExchangeConnector
{
    internal static class PropertyManager
    {
        #region Propiedades extendidas

        /// <summary>
        /// Ruta de una propiedad personalizada de la cita (PublicStrings, de tipo texto)
        /// </summary>
        internal static PathToExtendedFieldType CreateDefault(string name)
        {
            return new PathToExtendedFieldType()
            {
                DistinguishedPropertySetId = DistinguishedPropertySetType.PublicStrings,
                DistinguishedPropertySetIdSpecified = true,
                PropertyName = name,
                PropertyType = MapiPropertyTypeType.String
            };
        }

        /// <summary>
        /// Valor de la propiedad personalizada del elemento; cadena vacía si el elemento no la tiene
        /// </summary>
        internal static Object GetExtendedPropertyValue(ItemType item, string name)
        {
            // An item with no custom properties has a null array, which is treated the same as
            // "not found".
            if (item.ExtendedProperty != null)
            {
                foreach (ExtendedPropertyType property in item.ExtendedProperty)
                {
                    // Only the name is compared, not the property set or type, and the first match
                    // wins.
                    if (property.ExtendedFieldURI.PropertyName == name)
                    {
                        return property.Item;
                    }
                }
            }
            return string.Empty;
        }

        internal static void SetExtendedPropertyValue(ItemType item, string name, string value)
        {
            item.ExtendedProperty = SetValue(item.ExtendedProperty, name, value);
        }

        internal static void SetExtendedPropertyValue(BaseFolderType folder, string name, string value)
        {
            folder.ExtendedProperty = SetValue(folder.ExtendedProperty, name, value);
        }

        //Añade la propiedad o sustituye su valor
        private static ExtendedPropertyType[] SetValue(ExtendedPropertyType[] properties, string name, string value)
        {
            // The result is always a new array, whether or not the input was null.
            List<ExtendedPropertyType> result = new List<ExtendedPropertyType>();
            if (properties != null)
            {
                result.AddRange(properties);
            }
            // Removes every existing entry with this name, duplicates included. For example, [A,
            // B, A] becomes [B] before the new A is appended, giving [B, A].
            result.RemoveAll(p => p.ExtendedFieldURI.PropertyName == name);
            // The replacement always gets a fresh PublicStrings text path, whatever path the
            // removed entry had.
            result.Add(new ExtendedPropertyType() { ExtendedFieldURI = CreateDefault(name), Item = value });
            return result.ToArray();
        }

        #endregion
    }
}

/*
 * Turns Duple code-and-description pairs into AppointmentAction entities, either one at a time or
 * as an array, copying ID into Code and Description into Description.
 */
using System.Collections.Generic;
using Entities;

namespace AgendaComercial_AddIn.Mappers
{
    internal abstract class ActionMapper
    {
        /// <summary>
        /// Mapea un Duple con una AppointmentAction.
        /// </summary>
        /// <param name="input"></param>
        public static AppointmentAction Map(Duple input)
        {
            if (input != null)
            {
                return new AppointmentAction
                {
                    Code = input.ID,
                    Description = input.Description
                };
            }

            return null;
        }

        public static AppointmentAction[] Map(Duple[] inputList)
        {
            var returnValue = new List<AppointmentAction>();
            // Null or empty input yields an empty array, never null. A null element yields a null
            // entry, because the single-item Map returns null for it.
            if (inputList != null && inputList.Length > 0)
            {
                foreach (var input in inputList)
                {
                    returnValue.Add(ActionMapper.Map(input));
                }
            }

            return returnValue.ToArray();
        }
    }
}

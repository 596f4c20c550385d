/*
 * Converts users returned by the masters service into the application's own User entities by
 * copying their fields one by one. The single-item overload returns null for null input, and the
 * array overload calls it for each element.
 */
using System.Collections.Generic;
using AgendaComercial_AddIn.MastersService;
using Entities;

namespace AgendaComercial_AddIn.Mappers
{
    abstract class UserMapper
    {
        public static Entities.User Map(AgendaComercial_AddIn.MastersService.User input)
        {
            if (input != null)
            {
                return new Entities.User
                {
                    SmtpAddress = input.SmtpAddress,
                    Code = input.Code,
                    Name = input.Name,
                    CodeKey = input.CodeKey,
                    Initials = input.Initials,
                    Rol = input.Rol
                };
            }
            return null;
        }

        /// <summary>
        /// A null or empty input array gives an empty array, never null. A null element in a
        /// non-empty array becomes a null entry in the result, because the single-item overload
        /// returns null for it.
        /// </summary>
        public static Entities.User[] Map(AgendaComercial_AddIn.MastersService.User[] inputList)
        {
            List<Entities.User> ret = new List<Entities.User>();
            if (inputList != null && inputList.Length > 0)
            {
                foreach (AgendaComercial_AddIn.MastersService.User item in inputList)
                {
                    ret.Add(Map(item));
                }
            }
            return ret.ToArray();
        }
    }
}

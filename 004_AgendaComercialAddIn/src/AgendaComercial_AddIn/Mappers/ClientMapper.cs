/*
 * Converts client records from the masters web service into Entities.Client by copying code, name,
 * surname and address one field at a time. A null record maps to null.
 */
namespace AgendaComercial_AddIn.Mappers
{
    abstract class ClientMapper
    {
        public static Entities.Client Map(AgendaComercial_AddIn.MastersService.Client input)
        {
            if (input != null)
            {
                return new Entities.Client
                {
                    Code = input.Code,
                    Name = input.Name,
                    Surname = input.Surname,
                    Address = input.Address
                };
            }
            return null;
        }

        public static Entities.Client[] Map(AgendaComercial_AddIn.MastersService.Client[] input)
        {
            // A null array gives an empty array, never null, so callers can loop over the result
            // without a check. Otherwise ConvertAll runs the single-record overload on each
            // element, so a null element stays null at the same index.
            return input == null ? new Entities.Client[0] : System.Array.ConvertAll(input, Map);
        }
    }
}

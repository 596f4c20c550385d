/*
 * Turns masters service Duple records, the ID, description and two data columns of a master-table
 * entry, into Entities.Duple. A null record gives null.
 */
namespace AgendaComercial_AddIn.Mappers
{
    abstract class DupleMapper
    {
        public static Entities.Duple Map(AgendaComercial_AddIn.MastersService.Duple input)
        {
            if (input != null)
            {
                return new Entities.Duple
                {
                    ID = input.ID,
                    Description = input.Description,
                    Data1 = input.Data1,
                    Data2 = input.Data2
                };
            }
            return null;
        }

        public static Entities.Duple[] Map(AgendaComercial_AddIn.MastersService.Duple[] input)
        {
            // A null service array yields an empty array. Each element goes through the
            // single-record overload above, so null elements map to null in place.
            return input == null ? new Entities.Duple[0] : System.Array.ConvertAll(input, Map);
        }
    }
}

/*
 * Copies masters service office records (code, name and SMTP address) into Entities.Office. A null
 * input maps to null.
 */
namespace AgendaComercial_AddIn.Mappers
{
    abstract class OfficeMapper
    {
        public static Entities.Office Map(AgendaComercial_AddIn.MastersService.Office input)
        {
            if (input != null)
            {
                return new Entities.Office
                {
                    Code = input.Code,
                    Name = input.Name,
                    SmtpAddress = input.SmtpAddress
                };
            }
            return null;
        }

        public static Entities.Office[] Map(AgendaComercial_AddIn.MastersService.Office[] input)
        {
            // Returns an empty array for a null input. Otherwise it converts element by element
            // with the single-office overload, keeping null entries as null.
            return input == null ? new Entities.Office[0] : System.Array.ConvertAll(input, Map);
        }
    }
}

using System.Collections.Generic;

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

        public static Entities.Office[] Map(AgendaComercial_AddIn.MastersService.Office[] inputList)
        {
            List<Entities.Office> ret = new List<Entities.Office>();
            if (inputList != null && inputList.Length > 0)
            {
                foreach (AgendaComercial_AddIn.MastersService.Office item in inputList)
                {
                    ret.Add(Map(item));
                }
            }
            return ret.ToArray();
        }
    }
}

using System.Collections.Generic;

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

        public static Entities.Duple[] Map(AgendaComercial_AddIn.MastersService.Duple[] inputList)
        {
            List<Entities.Duple> ret = new List<Entities.Duple>();
            if (inputList != null && inputList.Length > 0)
            {
                foreach (AgendaComercial_AddIn.MastersService.Duple item in inputList)
                {
                    ret.Add(Map(item));
                }
            }
            return ret.ToArray();
        }
    }
}

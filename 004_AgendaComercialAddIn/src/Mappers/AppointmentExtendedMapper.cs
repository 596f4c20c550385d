using System;
using AgendaComercial_AddIn.ExtendedEntities;

namespace AgendaComercial_AddIn.Mappers
{
    /// <summary>
    /// Filas de una tabla de Outlook a ExtendedAppointment (issue 12).
    /// </summary>
    abstract class AppointmentExtendedMapper
    {
        public static ExtendedAppointment[] Map(ref Microsoft.Office.Interop.Outlook.Table table)
        {
            throw new NotImplementedException("AppointmentExtendedMapper.Map");
        }
    }
}

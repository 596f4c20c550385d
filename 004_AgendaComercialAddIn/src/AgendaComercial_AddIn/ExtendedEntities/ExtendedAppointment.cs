/*
 * Appointment entity extended with the Outlook item's entry ID and subject, plus optional closed
 * and send-letter-marked dates.
 */
using System;
using Entities;

namespace AgendaComercial_AddIn.ExtendedEntities
{
    public class ExtendedAppointment : Appointment
    {
        public string EntryID { get; set; }
        public string Subject { get; set; }
        public DateTime? ClosedDate { get; set; }
        public DateTime? SendLetterMarkedDate { get; set; }
    }
}

/*
 * Extends the appointment entity with flat string fields for text descriptions and product codes,
 * and names three RDLC report definitions. The class has no logic of its own: every added member
 * is an auto-property or a constant, so the values come only from whatever code sets them.
 */
namespace AgendaComercial_AddIn.ExtendedEntities
{
    public class ExtendedAppointmentReports : Entities.Appointment
    {
        /// <summary>
        /// Each constant is a dotted path ending in .rdlc, the file format for local report
        /// definitions, and the three differ only in the final file name.
        /// </summary>
        public const string AppointmentDetailReport = @"AgendaComercial_AddIn.Reports.AppointmentReport.rdlc";
        public const string AppointmentSearchReport = @"AgendaComercial_AddIn.Reports.AppointmentSearchReport.rdlc";
        public const string AppointmentSearchDetailReport = @"AgendaComercial_AddIn.Reports.AppointmentSearchDetailReport.rdlc";
        #region Properties

        public string Subject { get; set; }
        public string AproximationDescription { get; set; }
        public string ObjectiveDescription { get; set; }
        public string ActionDescription { get; set; }
        /// <summary>
        /// Products sit in fixed numbered slots 1 to 5 rather than in a collection, so a sixth
        /// product would need new properties in this class.
        /// </summary>
        public string ProductCode1 { get; set; }
        public string ProductCode2 { get; set; }
        public string ProductCode3 { get; set; }
        public string ProductCode4 { get; set; }
        public string ProductCode5 { get; set; }
        public string Product1Description { get; set; }
        public string Product2Description { get; set; }
        public string Product3Description { get; set; }
        public string Product4Description { get; set; }
        public string Product5Description { get; set; }
        /// <summary>
        /// The per-product result and cause texts reuse the same 1 to 5 numbering.
        /// </summary>
        public string ResultProduct1Description { get; set; }
        public string ResultProduct2Description { get; set; }
        public string ResultProduct3Description { get; set; }
        public string ResultProduct4Description { get; set; }
        public string ResultProduct5Description { get; set; }
        public string ResultCauseProduct1Description { get; set; }
        public string ResultCauseProduct2Description { get; set; }
        public string ResultCauseProduct3Description { get; set; }
        public string ResultCauseProduct4Description { get; set; }
        public string ResultCauseProduct5Description { get; set; }
        public string AppointmentResultDescription { get; set; }
        public string AppointmentResultCauseDescription { get; set; }
        public string GlobalResultDescription { get; set; }
        public string SourceOfficeDescription { get; set; }
        public string SourceUserDescription { get; set; }
        public string TargetOfficeDescription { get; set; }
        public string TargetUserDescription { get; set; }
        /// <summary>
        /// This is a single string, so any list of later appointments must already be joined into
        /// text before it is assigned here.
        /// </summary>
        public string NextClientAppointments { get; set; }
        public string CategoryDescription { get; set; }

        #endregion Properties


    }
}

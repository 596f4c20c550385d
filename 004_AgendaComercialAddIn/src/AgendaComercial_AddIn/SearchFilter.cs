/*
 * Holds the criteria of a commercial appointment search as plain settable properties with no
 * logic: a date range, several master-table entries as Duple, an action, a client and a product.
 */
using System;

namespace AgendaComercial_AddIn
{
    /// <summary>
    /// Criterios de la búsqueda de citas comerciales.
    /// </summary>
    public class SearchFilter
    {
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public Entities.Duple Aproximation { get; set; }
        public Entities.Duple Category { get; set; }
        public Entities.Duple Objective { get; set; }
        public Entities.Duple Result { get; set; }
        public Entities.Duple ProductResult { get; set; }
        public Entities.AppointmentAction Action { get; set; }
        public Entities.Client Client { get; set; }
        public Entities.Product Product { get; set; }
    }
}

/*
 * Holds one appointment's data as nullable properties, with per-product outcomes kept in a private
 * AppointmentResult array. State is derived from Result and that array, so State reflects product
 * outcomes only after the array has been passed in through SetResults. InitialCategory rebuilds a
 * single ';'-joined string from Categories.
 */
using System;
using System.Linq;

namespace Entities
{
	public class Appointment
	{
		/// <summary>
		/// Reachable only through GetResults and SetResults, which hand out and store the same
		/// array reference, so a caller that changes the array afterwards also changes what State
		/// sees.
		/// </summary>
		private AppointmentResult[] results;

		#region Propiedades

		public bool? Ready { get; set; }
		public DateTime? Start { get; set; }
		public DateTime? End { get; set; }
		public bool? StartAssigned { get; set; }
		public string ClientCode { get; set; }
		public string ClientName { get; set; }
		public string Description { get; set; }
		public string Comments { get; set; }
		public string Appendix { get; set; }
		public int? Aproximation { get; set; }
		public int? Objective { get; set; }
		public string Action { get; set; }
		public int? Result { get; set; }
		public int? ResultCause { get; set; }
		public string Reference { get; set; }
		public bool? ReminderIsSet { get; set; }
		public int? ReminderMinutesBeforeStart { get; set; }
		public int? Importance { get; set; }
		public string Source { get; set; }
		public string SourceUserCode { get; set; }
		public string TargetUserCode { get; set; }
		public string SourceOfficeCode { get; set; }
		public string TargetOfficeCode { get; set; }
		public string[] Categories { get; set; }
		public DateTime? ExpirationDate { get; set; }
		public string Product1 { get; set; }
		public string Product2 { get; set; }
		public string Product3 { get; set; }
		public string Product4 { get; set; }
		public string Product5 { get; set; }
		public int? ProductResult1 { get; set; }
		public int? ProductResult2 { get; set; }
		public int? ProductResult3 { get; set; }
		public int? ProductResult4 { get; set; }
		public int? ProductResult5 { get; set; }
		public int? GlobalResult { get; set; }
		public string CategoriesToDisplay { get; set; }

		// Categorías con las que llega la cita, separadas por ';' como en Outlook
		public string InitialCategory
		{
			// A null Categories gives null, while an empty array gives an empty string.
			get { return Categories == null ? null : string.Join(";", Categories); }
		}

		// Una cita con resultado (de la cita o de algún producto) está cerrada
		public AppointmentState State
		{
			get
			{
				// Null entries are skipped. Example: Result null and results {null, {ResultCode =
				// null}} gives Open; adding an entry with ResultCode 3 gives Closed, and so does
				// Result = 0 with results null.
				bool closed = Result.HasValue || (results != null && results.Any(r => r != null && r.ResultCode.HasValue));
				return closed ? AppointmentState.Closed : AppointmentState.Open;
			}
		}

		#endregion

		public AppointmentResult[] GetResults()
		{
			return results;
		}

		public void SetResults(AppointmentResult[] results)
		{
			this.results = results;
		}
	}

	/// <summary>
	/// One product's outcome; of its fields, only ResultCode affects Appointment.State.
	/// </summary>
	public class AppointmentResult
	{
		public int? ProductCode { get; set; }
		public int? ResultCode { get; set; }
		public int? ResultCauseCode { get; set; }
	}
}

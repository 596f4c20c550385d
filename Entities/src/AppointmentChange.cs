/*
 * Plain data holders with no behaviour of their own. AppointmentChange bundles an Appointment with
 * the Change record describing it and the CommitResult of applying it; Change and CommitResult
 * both carry IdExchange and TSExchange strings. ExchangeEvent and PushSubscriptionInfo carry a
 * notification and a mailbox's subscription state and watermark.
 */
using System;

namespace Entities
{
	public class AppointmentChange
	{
		public Appointment Appointment { get; set; }
		public Change Change { get; set; }
		/// <summary>
		/// Left null until a result is assigned; nothing here fills it.
		/// </summary>
		public CommitResult CommitResult { get; set; }
	}

	public class Change
	{
		public int Id { get; set; }
		public ChangeType Type { get; set; }
		public string SmtpAddress { get; set; }
		public string IdExchange { get; set; }
		public string TSExchange { get; set; }
	}

	public class CommitResult
	{
		public bool Completed { get; set; }
		public string IdExchange { get; set; }
		public string TSExchange { get; set; }
		public string Message { get; set; }
	}

	public class ExchangeEvent
	{
		public string Id { get; set; }
		public string Key { get; set; }
		public ChangeType Type { get; set; }
	}

	public class PushSubscriptionInfo
	{
		public string SmtpAddress { get; set; }
		public SubscriptionStates SubscriptionState { get; set; }
		public string SubscriptionId { get; set; }
		public string Watermark { get; set; }
		public DateTime? Timestamp { get; set; }
		public string Message { get; set; }
	}
}

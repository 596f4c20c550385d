/*
 * Integration tests that put rows in Subscriptions through RepositoryManager, run
 * ExchangeSubscriptorService through ServiceRunner until the rows reach the wanted state, then
 * check each row's state, subscription id, watermark, timestamp and message.
 */
using System;
using System.IO;
using Entities;
using ExchangeConnector;
using ExchangeSubscriptor;
using RepositoryConnector;
using Xunit;

[Collection("BaseDatos")]
public class SubscriptorTests
{
	private readonly string mailbox = "subs." + Guid.NewGuid().ToString("N").Substring(0, 8) + "@agenda.local";

	[Fact]
	public void RunningServiceSubscribesWaitingMailboxes()
	{
		RepositoryManager.StartSubscription(mailbox, "Pendiente");

		ServiceRunner.Run<ExchangeSubscriptorService>(() => State(mailbox) == (int)SubscriptionStates.Created);

		object[] row = Row(mailbox);
		Assert.Equal((int)SubscriptionStates.Created, row[0]);
		Assert.NotNull(row[1]);
		Assert.NotNull(row[2]);
		// The service stamps the row with the current time, so it must fall within the last
		// minute.
		Assert.InRange((DateTime)row[3], DateTime.Now.AddMinutes(-1), DateTime.Now);
		Assert.Contains("Se va a realizar la subscripción", File.ReadAllText(ServiceRunner.SubscriptorLog));
	}

	[Fact]
	public void ExpiredSubscriptionIsRefreshedFromItsWatermark()
	{
		string message;
		// A real subscription supplies a watermark to store as if an older subscription had left
		// it.
		PushSubscriptionInfo old = ExchangeManager.PushSubscription(mailbox, 1, out message);
		// una cita nueva en el buzón: una suscripción nueva ya empezaría en otra marca de agua
		ExchangeManager.CommitAppointmentChange(new AppointmentChange
		{
			Change = new Change { Type = ChangeType.Create, SmtpAddress = mailbox },
			Appointment = new Appointment { Start = DateTime.Today.AddHours(10), End = DateTime.Today.AddHours(11) }
		}, out message);
		RepositoryManager.StartSubscription(mailbox, "Pendiente");
		// An hour-old timestamp on a Created row is the case the service is expected to refresh.
		RepositoryManager.UpdatePushSubscription(mailbox, old.SubscriptionId, SubscriptionStates.Created, old.Watermark, DateTime.Now.AddHours(-1), null);

		ServiceRunner.Run<ExchangeSubscriptorService>(() => (string)Row(mailbox)[1] != old.SubscriptionId);

		object[] row = Row(mailbox);
		Assert.Equal((int)SubscriptionStates.Created, row[0]);
		Assert.NotEqual(old.SubscriptionId, row[1]);
		// The new subscription must reuse the stored watermark instead of starting at a new one.
		Assert.Equal(old.Watermark, row[2]);
		Assert.True((DateTime)row[3] > DateTime.Now.AddMinutes(-1));
	}

	[Fact]
	public void FailedSubscriptionIsMarkedErrorAndErrorsAreRetried()
	{
		string wrong = "sin-dominio-" + mailbox.Substring(5, 8);
		RepositoryManager.StartSubscription(wrong, "Pendiente");
		RepositoryManager.StartSubscription(mailbox, "Pendiente");
		// A row already in Error must be retried and end Created.
		RepositoryManager.UpdatePushSubscription(mailbox, null, SubscriptionStates.Error, null, DateTime.Now.AddHours(-1), "Error anterior");

		ServiceRunner.Run<ExchangeSubscriptorService>(() => State(mailbox) == (int)SubscriptionStates.Created && State(wrong) == (int)SubscriptionStates.Error);

		Assert.Equal((int)SubscriptionStates.Created, State(mailbox));
		object[] failed = Row(wrong);
		Assert.Equal((int)SubscriptionStates.Error, failed[0]);
		Assert.Null(failed[1]);
		// The failed row gets no subscription id, and its message names the bad address.
		Assert.Contains(wrong, (string)failed[4]);
	}

	private static object[] Row(string smtpAddress)
	{
		return ServiceRunner.Row("SELECT SubscriptionState, SubscriptionID, LastWatermark, TimeStamp, Message FROM Subscriptions WHERE SmtpAddress = @p0", smtpAddress);
	}

	private static int State(string smtpAddress)
	{
		return (int)Row(smtpAddress)[0];
	}
}

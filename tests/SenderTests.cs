/*
 * Integration tests that queue appointment changes in ItemQueue through RepositoryManager, run
 * ExchangeSenderService in-process until a database condition holds, then check the queue rows,
 * the Exchange mailbox and the sender log. ServiceRunner drives the service by calling
 * ServiceBase's protected OnStart and OnStop through reflection, polling the condition every 100
 * ms for up to 30 s. It reads single rows from the test MySQL database with positional @p0, @p1…
 * parameters.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Threading;
using Entities;
using ExchangeConnector;
using ExchangeSender;
using MySqlConnector;
using RepositoryConnector;
using Xunit;

[Collection("BaseDatos")]
public class SenderTests
{
	/// <summary>
	/// Eight hex characters of a new Guid keep each test instance's rows apart in the shared
	/// database, since queries filter by SmtpAddress.
	/// </summary>
	private readonly string mailbox = "envio." + Guid.NewGuid().ToString("N").Substring(0, 8) + "@agenda.local";

	[Fact]
	public void RunningServiceSendsCreateUpdateAndDeleteToExchange()
	{
		DateTime start = DateTime.Today.AddDays(3).AddHours(10);
		// Two creates: kept is later updated and removed is later deleted, each through the
		// Exchange id that the first run stores.
		int kept = Queue(ChangeType.Create, null, start);
		int removed = Queue(ChangeType.Create, null, start);
		ServiceRunner.Run<ExchangeSenderService>(() => State(removed) >= (int)ItemState.Processed);
		// The watermark of the created item is the baseline that the update's watermark must pass.
		object[] created = ServiceRunner.Row("SELECT IdExchange, WmExchange FROM ItemQueue WHERE Id = @p0", kept);

		int update = Queue(ChangeType.Update, (string)created[0], start.AddHours(2));
		int delete = Queue(ChangeType.Delete, (string)ServiceRunner.Row("SELECT IdExchange FROM ItemQueue WHERE Id = @p0", removed)[0], start);
		ServiceRunner.Run<ExchangeSenderService>(() => State(delete) >= (int)ItemState.Processed);

		// Every row must end Processed with an Exchange id; only the delete row may lack a
		// watermark.
		foreach (int id in new[] { kept, removed, update, delete })
		{
			object[] row = ServiceRunner.Row("SELECT State, IdExchange, WmExchange FROM ItemQueue WHERE Id = @p0", id);
			Assert.Equal((int)ItemState.Processed, row[0]);
			Assert.NotNull(row[1]);
			Assert.True(id == delete || row[2] != null);
		}
		object[] updated = ServiceRunner.Row("SELECT IdExchange, WmExchange FROM ItemQueue WHERE Id = @p0", update);
		Assert.Equal(created[0], updated[0]);
		// The update keeps the Exchange id, and its watermark must compare ordinally greater than
		// the create's.
		Assert.True(string.CompareOrdinal((string)updated[1], (string)created[1]) > 0);
		AppointmentChange[] inExchange;
		string message;
		Assert.True(ExchangeManager.GetAllAppointments(mailbox, out inExchange, out message));
		// Only one appointment is left, with the updated start: 10:00 plus 2 h gives 12:00 three
		// days ahead.
		Assert.Equal(start.AddHours(2), Assert.Single(inExchange).Appointment.Start);
		Assert.Equal(0, inExchange[0].Appointment.ReminderMinutesBeforeStart);   // sin minutos de aviso, Exchange guarda 0
		Assert.Contains("Enviando a Exchange la cita [" + delete + "]", File.ReadAllText(ServiceRunner.SenderLog));
	}

	[Fact]
	public void FailedChangeIsMarkedErrorAndRetried()
	{
		int delete = Queue(ChangeType.Delete, "AAMkNoExiste", DateTime.Today);
		// Two or more log lines for this queue id mean the service sent the failing delete again
		// after its first attempt.
		Func<int> sent = () => Regex.Matches(File.ReadAllText(ServiceRunner.SenderLog), Regex.Escape("Enviando a Exchange la cita [" + delete + "]")).Count;

		ServiceRunner.Run<ExchangeSenderService>(() => sent() >= 2);

		object[] row = ServiceRunner.Row("SELECT State, Message FROM ItemQueue WHERE Id = @p0", delete);
		Assert.Equal((int)ItemState.Error, row[0]);
		Assert.False(string.IsNullOrEmpty((string)row[1]));
		Assert.True(sent() >= 2);
	}

	/// <summary>
	/// Relies on Ids growing with each insert, so MAX(Id) for this mailbox is the row just queued.
	/// </summary>
	private int Queue(ChangeType type, string idExchange, DateTime start)
	{
		AppointmentChange change = new AppointmentChange
		{
			Change = new Change { Type = type, SmtpAddress = mailbox, IdExchange = idExchange },
			Appointment = new Appointment { Ready = true, Start = start, End = start.AddHours(1), Description = "Visita", ClientCode = "C1", Source = "ADM" }
		};
		string message;
		RepositoryManager.AddAppointmentChange(change, out message);
		return Convert.ToInt32(ServiceRunner.Row("SELECT MAX(Id) FROM ItemQueue WHERE SmtpAddress = @p0", mailbox)[0]);
	}

	private static int State(int id)
	{
		// Row returns null when no row matches, so the id must exist.
		return (int)ServiceRunner.Row("SELECT State FROM ItemQueue WHERE Id = @p0", id)[0];
	}
}

// Arranca un servicio como lo hace mono-service (OnStart), espera a que se cumpla la condición
// o a que pasen 30 s, y lo para (OnStop) esperando a que termine su hilo de proceso
internal static class ServiceRunner
{
	public const string SenderLog = "/tmp/agendacomercial-tests/ExchangeSender.log";
	public const string SubscriptorLog = "/tmp/agendacomercial-tests/ExchangeSubscriptor.log";

	public static void Run<T>(Func<bool> done) where T : ServiceBase, new()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(SenderLog));
		T service = new T();
		const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
		// With no arguments, OnStart gets an empty string array.
		typeof(ServiceBase).GetMethod("OnStart", flags).Invoke(service, new object[] { new string[0] });
		try
		{
			// 300 polls of 100 ms make the 30 s limit; a timeout doesn't throw, so the caller's
			// assertions report it.
			for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(100);
		}
		finally
		{
			// The finally block stops the service even if the condition throws. T must have a
			// non-public instance field m_ProcessThread holding a Thread, and joining it lets the
			// caller read the database and log only after that thread ends.
			typeof(ServiceBase).GetMethod("OnStop", flags).Invoke(service, null);
			((Thread)service.GetType().GetField("m_ProcessThread", flags).GetValue(service)).Join();
		}
	}

	/// <summary>
	/// Opens a new connection per call and returns the first row with DBNull turned into null, or
	/// null when no row matches.
	/// </summary>
	public static object[] Row(string sql, params object[] args)
	{
		using (MySqlConnection connection = new MySqlConnection("Server=127.0.0.1;Port=3307;Database=AgendaComercial;User ID=agenda;Password=agenda"))
		using (MySqlCommand command = new MySqlCommand(sql, connection))
		{
			for (int i = 0; i < args.Length; i++) command.Parameters.AddWithValue("@p" + i, args[i]);
			connection.Open();
			using (MySqlDataReader reader = command.ExecuteReader())
			{
				if (!reader.Read()) return null;
				object[] values = new object[reader.FieldCount];
				reader.GetValues(values);
				for (int i = 0; i < values.Length; i++) if (values[i] is DBNull) values[i] = null;
				return values;
			}
		}
	}
}

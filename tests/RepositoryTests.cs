/*
 * Exercises RepositoryManager against the test database, with Sql and Count opening their own
 * connections to set up rows and count them without going through the manager. Each test first
 * clears the tables it uses, so it does not depend on what earlier tests left behind. The
 * "BaseDatos" collection keeps this class from running at the same time as other database tests.
 * Facts cover master tables and relations, the queue of appointment changes, offices and users,
 * clients and push subscriptions.
 */
using System;
using System.Linq;
using Entities;
using MySqlConnector;
using RepositoryConnector;
using Xunit;

// Pruebas de RepositoryManager contra el MariaDB privado que arranca test.sh (127.0.0.1:3307).
// Las clases que usan la BD van en la colección "BaseDatos" para no ejecutarse a la vez.
[Collection("BaseDatos")]
public class RepositoryTests
{
	const string ConnectionString = "Server=127.0.0.1;Port=3307;Database=AgendaComercial;User ID=agenda;Password=agenda";

	static void Sql(string sql)
	{
		using (var connection = new MySqlConnection(ConnectionString))
		{
			connection.Open();
			// Foreign key checks are off only for this session, so tables can be cleared in any
			// order. Several statements run as one batch on the same connection.
			new MySqlCommand("SET FOREIGN_KEY_CHECKS = 0; " + sql + "; SET FOREIGN_KEY_CHECKS = 1", connection).ExecuteNonQuery();
		}
	}

	static long Count(string table)
	{
		using (var connection = new MySqlConnection(ConnectionString))
		{
			connection.Open();
			// COUNT(*) comes back as a long.
			return (long)new MySqlCommand("SELECT COUNT(*) FROM " + table, connection).ExecuteScalar();
		}
	}

	static void ResetQueue()
	{
		// Results are deleted before the queue, and the queue before the appointments it points
		// to.
		Sql("DELETE FROM AppointmentResults; DELETE FROM ItemQueue; DELETE FROM Appointments");
	}

	/// <summary>
	/// Every change is a Create for the same mailbox with key "w1"; only the item id varies.
	/// </summary>
	static AppointmentChange NewChange(string idExchange, Appointment appointment)
	{
		return new AppointmentChange
		{
			Change = new Change { Type = ChangeType.Create, SmtpAddress = "ana@agenda.local", IdExchange = idExchange, TSExchange = "w1" },
			Appointment = appointment
		};
	}

	[Fact]
	public void MasterTablesAreReplacedAppendedAndEdited()
	{
		Sql("DELETE FROM MastersRelations; DELETE FROM MastersValues; DELETE FROM Masters");
		Assert.True(RepositoryManager.AddMasterTable("Acciones", new[] { new Duple { ID = "VIS", Description = "Visita" } }, false));
		// With append false, the second load replaces VIS; the third load, with append true, adds
		// COR after LLA.
		Assert.True(RepositoryManager.AddMasterTable("Acciones", new[] { new Duple { ID = "LLA", Description = "Llamada", Data1 = "T" } }, false));
		RepositoryManager.AddMasterTable("Acciones", new[] { new Duple { ID = "COR", Description = "Correo" } }, true);

		Assert.Equal(new[] { "LLA", "COR" }, RepositoryManager.GetMasterTable("Acciones").Select(d => d.ID));
		Assert.Equal("T", RepositoryManager.GetMasterTable("Acciones", "LLA").Single().Data1);
		// The timestamp is taken before the edit, so the edit is checked to move it forward.
		DateTime loaded = RepositoryManager.GetMastersUpdate("Acciones");

		Master master = RepositoryManager.GetMasterList().Single();
		// VIS is gone, so the first value of the only master is LLA.
		MasterValue value = RepositoryManager.GetMasterValueByIdMaster(master.Id).First();
		value.Value = "Llamada telefónica";
		RepositoryManager.UpdateMasterValue(value);
		Assert.Equal("Llamada telefónica", RepositoryManager.GetMasterTable("Acciones", "LLA").Single().Description);
		Assert.True(RepositoryManager.GetMastersUpdate("Acciones") > loaded);

		RepositoryManager.RemoveMasterValue(value);
		RepositoryManager.AddMasterValue(new MasterValue { Name = "Acciones", Key = "REU", Value = "Reunión" });
		// LLA is removed and REU is added, leaving COR and REU.
		Assert.Equal(new[] { "COR", "REU" }, RepositoryManager.GetMasterTable("Acciones").Select(d => d.ID));

		RepositoryManager.RemoveMasterTable("Acciones");
		Assert.Empty(RepositoryManager.GetMasterList());
		// Once the table is removed, asking for its update time throws rather than returning a
		// value.
		Assert.Throws<RepositoryConnectorException>(() => RepositoryManager.GetMastersUpdate("Acciones"));
	}

	[Fact]
	public void MasterValuesByRelationFilterTheEnabledOnes()
	{
		Sql("DELETE FROM MastersRelations; DELETE FROM MastersValues; DELETE FROM Masters");
		RepositoryManager.AddMasterTable("Productos", new[] { new Duple { ID = "00001", Description = "Cuenta" } }, false);
		RepositoryManager.AddMasterTable("Resultados", new[] { new Duple { ID = "1", Description = "Contratado" }, new Duple { ID = "2", Description = "Rechazado" } }, false);
		// Enabled is true only for the relation to result key '1'.
		Sql("INSERT INTO MastersRelations (IdValue, IdValueRelated, Enabled) SELECT p.IdValue, r.IdValue, r.`Key` = '1' "
			+ "FROM ViewMastersValue p JOIN ViewMastersValue r ON r.Name = 'Resultados' WHERE p.Name = 'Productos'");

		// false returns every related value; true keeps only enabled relations.
		Assert.Equal(new[] { "1", "2" }, RepositoryManager.GetMasterTableByRelation("Productos", "00001", "Resultados", false).Select(d => d.ID));
		Assert.Equal("Contratado", RepositoryManager.GetMasterTableByRelation("Productos", "00001", "Resultados", true).Single().Description);
	}

	[Fact]
	public void AppointmentChangesAreNormalisedQueuedWithResultsAndTakenInOrder()
	{
		ResetQueue();
		DateTime day = new DateTime(2026, 3, 2, 11, 30, 0);
		string message;
		// An appointment without an assigned start is queued at 8:00 with a 15-minute end, and
		// "Sin Asignar Hora" is prefixed into one joined category string.
		var unassigned = new Appointment { Start = day, StartAssigned = false, Categories = new[] { "Reasignada" } };
		unassigned.SetResults(new[] { new AppointmentResult { ProductCode = 7 }, null });
		// The closed one keeps its 11:30 start, ends at 11:45 and is marked StartAssigned, with
		// "Cerrada" as its category.
		var closed = new Appointment { Start = day, StartAssigned = false, Result = 1 };

		Assert.Equal(RepositoryResultTypes.NoError, RepositoryManager.AddAppointmentChange(NewChange("A", unassigned), out message));
		Assert.Equal(RepositoryResultTypes.NoError, RepositoryManager.AddAppointmentChange(NewChange("B", closed), out message));

		// Passing true takes the oldest change and moves it to Processing, so later unprocessed
		// reads no longer see it.
		AppointmentChange first = RepositoryManager.GetAppointmentChanges(ItemState.UnProcessed, SourceType.Demo, 1, true).Single();
		Assert.Equal("A", first.Change.IdExchange);
		Assert.Equal(day.Date.AddHours(8), first.Appointment.Start);
		Assert.Equal(day.Date.AddHours(8).AddMinutes(15), first.Appointment.End);
		Assert.Equal("Sin Asignar Hora;Reasignada", first.Appointment.Categories.Single());
		Assert.Equal(new int?[] { 7, null }, first.Appointment.GetResults().Select(r => r.ProductCode));

		// false reads without changing state, and only the second change is still unprocessed.
		AppointmentChange second = RepositoryManager.GetAppointmentChanges(ItemState.UnProcessed, SourceType.Demo, 5, false).Single();
		Assert.Equal(day.AddMinutes(15), second.Appointment.End);
		Assert.True(second.Appointment.StartAssigned);
		Assert.Equal("Cerrada", second.Appointment.Categories.Single());
		Assert.Equal(first.Change.Id, RepositoryManager.GetAppointmentChanges(ItemState.Processing, SourceType.Demo, 5, false).Single().Change.Id);
	}

	[Fact]
	public void ExchangeStateOfAChangeIsKeptUntilItsInfoIsRemoved()
	{
		ResetQueue();
		string message;
		RepositoryManager.AddAppointmentChange(NewChange(null, new Appointment { Ready = true }), out message);
		int id = RepositoryManager.GetAppointmentChanges(ItemState.UnProcessed, SourceType.Demo, 5, false).Single().Change.Id;

		// The Exchange id X1 is recorded first; the later state change keeps that id.
		RepositoryManager.UpdateExchangeChangeState(id, ItemState.Processed, "X1", "w1");
		RepositoryManager.UpdateChangeState(id, ItemState.Error, "Fallo");
		int? source, state, action;
		bool? historic;
		Assert.True(RepositoryManager.ExchangeIdentifierExists("X1", out source, out state, out action, out historic));
		// source, state and action come back as stored integers.
		Assert.Equal(new int?[] { 1, 99, 1 }, new[] { source, state, action });
		Assert.False(historic);

		// El mismo elemento con la misma marca ya está en la cola: la BD lo descarta
		Assert.Equal(RepositoryResultTypes.NoError, RepositoryManager.AddAppointmentChange(NewChange("X1", new Appointment()), out message));
		Assert.Equal("El cambio sobre cita ha sido descartado por la BD", message);
		Assert.Equal(1, Count("ItemQueue"));

		// Removing info for another mailbox leaves X1; the call without arguments removes all of
		// it.
		RepositoryManager.RemoveExchangeInfo("otro@agenda.local");
		Assert.True(RepositoryManager.ExchangeIdentifierExists("X1", out source, out state, out action, out historic));
		RepositoryManager.RemoveExchangeInfo();
		Assert.False(RepositoryManager.ExchangeIdentifierExists("X1", out source, out state, out action, out historic));
	}

	[Fact]
	public void DatabaseErrorInAddAppointmentChangeIsRolledBack()
	{
		ResetQueue();
		string message;
		AppointmentChange change = NewChange("E", new Appointment { Description = "Sin buzón" });
		change.Change.SmtpAddress = null;

		// A null mailbox fails with BadRegisterValues, and the appointment row written before the
		// failure is rolled back.
		Assert.Equal(RepositoryResultTypes.BadRegisterValues, RepositoryManager.AddAppointmentChange(change, out message));
		Assert.Equal(0, Count("Appointments"));
	}

	[Fact]
	public void MissingChangeIsNotQueued()
	{
		ResetQueue();
		string message;

		// An empty change is not an error; it is reported in the message and nothing is queued.
		Assert.Equal(RepositoryResultTypes.NoError, RepositoryManager.AddAppointmentChange(new AppointmentChange(), out message));
		Assert.Equal("No se ha especificado un cambio", message);
		Assert.Equal(0, Count("ItemQueue"));
	}

	[Fact]
	public void OfficesUsersAndPartners()
	{
		Sql("DELETE FROM UsersOffices; DELETE FROM Users; DELETE FROM Offices");
		RepositoryManager.AddOffice("00001", null, "Centro", "centro@agenda.local");
		RepositoryManager.AddOffice("00002", null, "Norte", null);
		RepositoryManager.AddUser("ana@agenda.local", "U1", "Ana", "K1", "AN", 1);
		// Luis has no key, alias or role, which is why his Rol reads back as null.
		RepositoryManager.AddUser("luis@agenda.local", "U2", "Luis", null, null, null);
		RepositoryManager.AddUserToOffice("U1", "00001");
		RepositoryManager.AddUserToOffice("U2", "00001");
		RepositoryManager.AddUserToOffice("U2", "00002");

		Assert.Equal(new[] { "00001", "00002" }, RepositoryManager.GetOfficeList().Select(o => o.Code));
		Assert.Equal("Centro", RepositoryManager.GetOfficeBySmtpAddress("centro@agenda.local").Name);
		Assert.Null(RepositoryManager.GetOfficeByCode("00009"));
		Assert.Equal(new[] { "00001", "00002" }, RepositoryManager.GetOfficeListByUser("U2").Select(o => o.Code));
		Assert.Equal("K1", RepositoryManager.GetUserByCode("U1").CodeKey);
		Assert.Null(RepositoryManager.GetUserBySmtpAddress("luis@agenda.local").Rol);
		Assert.Equal(new[] { "Ana", "Luis" }, RepositoryManager.GetUserList("00001").Select(u => u.Name));
		// Partners of U1 in the office are the other users there, not U1 itself.
		Assert.Equal("U2", RepositoryManager.GetUserListByPartner("00001", "U1").Single().Code);

		// Removing a user or an office also removes its office links.
		RepositoryManager.RemoveUser("U1");
		RepositoryManager.RemoveOffice("00002");
		Assert.Equal("Luis", RepositoryManager.GetUserList().Single().Name);
		Assert.Equal("Centro", RepositoryManager.GetOfficeListByUser("U2").Single().Name);
		// Only the user-office links are cleared here; users and offices stay until removed
		// themselves.
		RepositoryManager.RemoveOfficesUsers();
		Assert.Empty(RepositoryManager.GetUserList("00001"));
		RepositoryManager.RemoveAllUsers();
		RepositoryManager.RemoveAllOffices();
		Assert.Empty(RepositoryManager.GetOfficeList());
	}

	[Fact]
	public void ClientsByDniAndByNameSurname()
	{
		Sql("DELETE FROM Clients; INSERT INTO Clients (Identification, Name, Surname, Address) VALUES "
			+ "('1A', 'Ana', 'García', 'Mayor 1'), ('2B', 'Antonio', 'Gómez', NULL), ('3C', 'Luis', 'García', NULL)");

		Assert.Equal(3, RepositoryManager.GetClientList().Length);
		Assert.Equal("Mayor 1", RepositoryManager.GetClientByDNI("1A").Address);
		Assert.Null(RepositoryManager.GetClientByDNI("9Z"));
		// Only clients whose name and surname match both fragments come back, and Code maps to
		// Identification.
		Assert.Equal(new[] { "1A", "2B" }, RepositoryManager.GetClientListByNameSurname("An", "G").Select(c => c.Code));
	}

	[Fact]
	public void MoreThanOneClientWithTheSameDniIsAnError()
	{
		Sql("DELETE FROM Clients; INSERT INTO Clients (Identification, Name) VALUES ('1A', 'Ana'), ('1A', 'Ana María')");

		// Two clients sharing one identification make the single-client lookup throw.
		Assert.Throws<RepositoryConnectorException>(() => RepositoryManager.GetClientByDNI("1A"));
	}

	[Fact]
	public void PushSubscriptionsGoThroughTheirStates()
	{
		Sql("DELETE FROM Subscriptions; DELETE FROM UsersOffices; DELETE FROM Users; DELETE FROM Offices");
		RepositoryManager.AddUser("ana@agenda.local", "U1", "Ana", null, null, null);
		RepositoryManager.AddOffice("00001", null, "Centro", "centro@agenda.local");
		// Starting all subscriptions queues one for each user address and each office address.
		RepositoryManager.StartAllSubscriptions("Inicio");
		Assert.Equal(new[] { "ana@agenda.local", "centro@agenda.local" }, RepositoryManager.GetSubscriptionsToDo().Select(s => s.SmtpAddress));

		DateTime created = new DateTime(2026, 3, 2, 10, 0, 0);
		RepositoryManager.UpdatePushSubscription("ana@agenda.local", "S1", SubscriptionStates.Created, "wm", created, null);
		RepositoryManager.UpdatePushSubscription("centro@agenda.local", null, SubscriptionStates.Error, null, created, "Error");
		Assert.Empty(RepositoryManager.GetSubscriptionsToDo());
		// A subscription is due for refresh only when the time passed is later than its creation
		// time.
		Assert.Empty(RepositoryManager.GetSubscriptionToRefresh(created));
		Assert.Equal("S1", RepositoryManager.GetSubscriptionToRefresh(created.AddMinutes(1)).Single().SubscriptionId);
		Assert.Equal("centro@agenda.local", RepositoryManager.GetSubscriptionWithError().Single().SmtpAddress);
		Assert.Equal("wm", RepositoryManager.GetSubscriptionBySubscriptionId("S1").Watermark);

		// Cancelling everything also clears subscriptions in error.
		RepositoryManager.CancelAllSubscriptions("Fin");
		Assert.Empty(RepositoryManager.GetSubscriptionWithError());
		RepositoryManager.StartSubscription("centro@agenda.local", "Otra vez");
		RepositoryManager.CancelSubscription("ana@agenda.local", "Baja");
		// Restarting one and cancelling another leaves only the restarted one to do, and the
		// cancel message is stored.
		Assert.Equal("centro@agenda.local", RepositoryManager.GetSubscriptionsToDo().Single().SmtpAddress);
		Assert.Equal("Baja", RepositoryManager.GetSubscriptionBySmtpAddress("ana@agenda.local").Message);
	}
}

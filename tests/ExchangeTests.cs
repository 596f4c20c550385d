/*
 * Drives ExchangeManager end to end against a calendar server reached through
 * ExchangeServiceBinding, with a separate mailbox per test so items never mix. NewAppointment,
 * NewChange, Commit and GetAll build commercial appointments, send them through the manager and
 * read the whole mailbox back. Server, SeedStandard and GetItem bypass the manager to plant
 * non-commercial items and read raw properties. A create returns IdExchange and TSExchange in
 * CommitResult, and a later update passes both back so the manager can tell whether it was based
 * on the current version.
 */
using System;
using System.Linq;
using Entities;
using ExchangeConnector;
using ExchangeConnector.EWS;
using Xunit;

// ExchangeManager contra el sustituto de Exchange (stubs/ExchangeServer); cada prueba usa su propio buzón
public class ExchangeTests
{
	/// <summary>
	/// Every appointment time is an offset in hours from this day, so expected starts can be
	/// written as Day.AddHours.
	/// </summary>
	static readonly DateTime Day = new DateTime(2030, 1, 10, 0, 0, 0, DateTimeKind.Local);

	/// <summary>
	/// Fills every mapped field so the round-trip test can check each one. The client can be null,
	/// which lets the update test move the client from empty to filled.
	/// </summary>
	static Appointment NewAppointment(int hour, string client = "Cliente Uno")
	{
		var appointment = new Appointment
		{
			Ready = true, Start = Day.AddHours(hour), End = Day.AddHours(hour + 1), StartAssigned = true,
			ClientCode = "12345678Z", ClientName = client, Description = "Visita", Aproximation = 2, Objective = 3,
			Action = "VIS", Importance = 2, ReminderIsSet = true, ReminderMinutesBeforeStart = 15, Source = "ADM",
			TargetUserCode = "U02", Categories = new[] { "Comercial" }, ExpirationDate = Day.AddDays(30)
		};
		// The single result has no ResultCode, so the appointment stays Open, which the move test
		// relies on.
		appointment.SetResults(new[] { new AppointmentResult { ProductCode = 7 } });
		return appointment;
	}

	/// <summary>
	/// id and key are the item id and change key the change was based on; they stay null for a
	/// create.
	/// </summary>
	static AppointmentChange NewChange(string smtp, ChangeType type, Appointment appointment, string id = null, string key = null)
	{
		return new AppointmentChange { Change = new Change { Type = type, SmtpAddress = smtp, IdExchange = id, TSExchange = key }, Appointment = appointment };
	}

	/// <summary>
	/// The message is dropped because tests read the outcome from CommitResult.
	/// </summary>
	static bool Commit(AppointmentChange change)
	{
		string message;
		return ExchangeManager.CommitAppointmentChange(change, out message);
	}

	static AppointmentChange[] GetAll(string smtp)
	{
		AppointmentChange[] changes;
		string message;
		// Fails the test with the manager's own message if the mailbox cannot be read.
		Assert.True(ExchangeManager.GetAllAppointments(smtp, out changes, out message), message);
		return changes;
	}

	// El servidor visto directamente, para preparar citas que no son comerciales y ver el resultado
	static ExchangeServiceBinding Server(string smtp)
	{
		// Acts as the given mailbox through impersonation by its primary SMTP address.
		return new ExchangeServiceBinding { ExchangeImpersonation = new ExchangeImpersonationType { ConnectingSID = new ConnectingSIDType { PrimarySmtpAddress = smtp } } };
	}

	/// <summary>
	/// Creates one plain item per sensitivity given, all at Day, in a single CreateItem call, and
	/// returns their ids in response order.
	/// </summary>
	static string[] SeedStandard(string smtp, params SensitivityChoicesType[] sensitivities)
	{
		var items = sensitivities.Select(s => (ItemType)new CalendarItemType { Subject = "Personal", Sensitivity = s, Start = Day, End = Day.AddHours(1) }).ToArray();
		var response = Server(smtp).CreateItem(new CreateItemType
		{
			SavedItemFolderId = new TargetFolderIdType { Item = new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.calendar } },
			Items = new NonEmptyArrayOfAllItemsType { Items = items }
		});
		// Assumes each response message is an item-info message holding exactly one item.
		return response.ResponseMessages.Items.Select(m => ((ItemInfoResponseMessageType)m).Items.Items[0].ItemId.Id).ToArray();
	}

	static ItemType GetItem(string smtp, string id)
	{
		// AllProperties is requested so Subject and Sensitivity come back filled.
		var response = Server(smtp).GetItem(new GetItemType { ItemShape = new ItemResponseShapeType { BaseShape = DefaultShapeNamesType.AllProperties }, ItemIds = new[] { new ItemIdType { Id = id } } });
		return ((ItemInfoResponseMessageType)response.ResponseMessages.Items[0]).Items.Items[0];
	}

	[Fact]
	public void CommitUpdateSetsTheSubjectWhenTheClientIsFilledIn()
	{
		var create = NewChange("commit@pyme.local", ChangeType.Create, NewAppointment(10, null));
		Assert.True(Commit(create));
		Assert.True(create.CommitResult.Completed);

		// el cliente pasa de vacío a informado y la cita se mueve después de su fin actual
		var update = NewChange("commit@pyme.local", ChangeType.Update, NewAppointment(12, "Cliente Dos"), create.CommitResult.IdExchange, create.CommitResult.TSExchange);
		// A Result set on the update checks that the result is written and read back.
		update.Appointment.Result = 4;
		Assert.True(Commit(update));
		// An update keeps the same item rather than creating a new one.
		Assert.Equal(create.CommitResult.IdExchange, update.CommitResult.IdExchange);
		var stored = GetAll("commit@pyme.local").Single();
		Assert.Equal(Day.AddHours(12), stored.Appointment.Start);
		Assert.Equal(4, stored.Appointment.Result);
		// Read from the raw item: the subject now carries the client name.
		Assert.Equal("Cliente Dos", GetItem("commit@pyme.local", update.CommitResult.IdExchange).Subject);
	}

	[Fact]
	public void UpdateIsSkippedWhenExchangeHoldsAnotherVersion()
	{
		var create = NewChange("newer@pyme.local", ChangeType.Create, NewAppointment(10));
		Commit(create);
		var modified = NewChange("newer@pyme.local", ChangeType.Update, NewAppointment(12), create.CommitResult.IdExchange, create.CommitResult.TSExchange);
		// This update gives the item a newer change key than the one the create returned.
		Commit(modified);

		// el cambio se hizo sobre la versión de la creación; Exchange ya tiene una posterior
		var update = NewChange("newer@pyme.local", ChangeType.Update, NewAppointment(15), create.CommitResult.IdExchange, create.CommitResult.TSExchange);
		// A stale update still reports success and Completed, but writes nothing. The returned key
		// is the newer version's, and the start stays at 12, not 15.
		Assert.True(Commit(update));
		Assert.True(update.CommitResult.Completed);
		Assert.Equal(modified.CommitResult.TSExchange, update.CommitResult.TSExchange);
		Assert.StartsWith("Existe una versión más actual", update.CommitResult.Message);
		Assert.Equal(Day.AddHours(12), GetAll("newer@pyme.local").Single().Appointment.Start);
	}

	[Fact]
	public void UpdateOfANonCommercialItemFails()
	{
		string id = SeedStandard("standard@pyme.local", SensitivityChoicesType.Normal)[0];

		// The change key here is arbitrary; the failure comes from the item not being commercial.
		var update = NewChange("standard@pyme.local", ChangeType.Update, NewAppointment(10), id, "CK0000000000");
		Assert.False(Commit(update));
		Assert.False(update.CommitResult.Completed);
		Assert.Equal("El elemento que se desea actualizar no es una cita comercial", update.CommitResult.Message);
	}

	[Fact]
	public void UpdateOfAnUnknownItemFails()
	{
		// The item id does not exist, so the server's error code appears in the message.
		var update = NewChange("unknown@pyme.local", ChangeType.Update, NewAppointment(10), "IT-no-existe", "CK0000000000");
		Assert.False(Commit(update));
		Assert.False(update.CommitResult.Completed);
		Assert.Contains("ErrorItemNotFound", update.CommitResult.Message);
	}

	[Fact]
	public void AppointmentChangesAreReadFromExchange()
	{
		var create = NewChange("events@pyme.local", ChangeType.Create, NewAppointment(10));
		Commit(create);
		// One event is the real created item; the other two are an update and a delete of an item
		// that does not exist.
		var events = new[]
		{
			new ExchangeEvent { Id = create.CommitResult.IdExchange, Key = create.CommitResult.TSExchange, Type = ChangeType.Create },
			new ExchangeEvent { Id = "IT-borrada", Key = "CK1", Type = ChangeType.Update },
			new ExchangeEvent { Id = "IT-borrada", Key = "CK2", Type = ChangeType.Delete }
		};

		string message;
		var changes = ExchangeManager.GetAppointmentChanges("events@pyme.local", events, out message);
		// The update of the missing item is dropped and its delete is kept, which leaves two
		// changes.
		Assert.Equal(2, changes.Length);
		Assert.Equal("Cliente Uno", changes[0].Appointment.ClientName);
		Assert.Equal(create.CommitResult.TSExchange, changes[0].Change.TSExchange);
		Assert.Equal(ChangeType.Delete, changes[1].Change.Type);
		// The delete still carries an Appointment, marked Ready, although no item was read for it.
		Assert.True(changes[1].Appointment.Ready);
	}

	[Fact]
	public void GetAllAppointmentsMapsCommercialItemsAndRemoveItemDeletesOne()
	{
		// The seeded plain item must be skipped, so Single below also proves only commercial items
		// are mapped.
		SeedStandard("all@pyme.local", SensitivityChoicesType.Normal);
		Commit(NewChange("all@pyme.local", ChangeType.Create, NewAppointment(10)));

		var read = GetAll("all@pyme.local").Single();
		// A full read marks each change as None rather than Create or Update.
		Assert.Equal(ChangeType.None, read.Change.Type);
		var appointment = read.Appointment;
		Assert.Equal(Day.AddHours(10), appointment.Start);
		Assert.Equal(Day.AddDays(30), appointment.ExpirationDate);
		Assert.Equal(new[] { "Comercial" }, appointment.Categories);
		Assert.Equal(2, appointment.Importance);
		Assert.Equal(15, appointment.ReminderMinutesBeforeStart);
		Assert.Equal("12345678Z", appointment.ClientCode);
		Assert.True(appointment.StartAssigned);
		Assert.Equal(7, appointment.GetResults()[0].ProductCode);
		// The read-back results include a second entry without a product code, although only one
		// result was set.
		Assert.Null(appointment.GetResults()[1].ProductCode);
		// Result stays null because no result had a ResultCode.
		Assert.Null(appointment.Result);

		string message;
		Assert.True(ExchangeManager.RemoveItem("all@pyme.local", read.Change.IdExchange, out message));
		AppointmentChange[] changes;
		Assert.True(ExchangeManager.GetAllAppointments("all@pyme.local", out changes, out message));
		Assert.Empty(changes);
		// An empty mailbox is still a successful read; the emptiness is reported only in the
		// message.
		Assert.Equal("No se han encontrado citas en el buzón all@pyme.local", message);
	}

	[Fact]
	public void UserIsBusyWhenAnAppointmentOverlaps()
	{
		Commit(NewChange("busy@pyme.local", ChangeType.Create, NewAppointment(10)));

		string message;
		// 10:30–12:00 overlaps the 10:00–11:00 appointment. 11:00–12:00 only touches its end, so
		// it is not busy.
		Assert.True(ExchangeManager.UserIsBusy("busy@pyme.local", Day.AddHours(10.5), Day.AddHours(12), out message));
		Assert.False(ExchangeManager.UserIsBusy("busy@pyme.local", Day.AddHours(11), Day.AddHours(12), out message));
		// The answer is a nullable bool: null when the mailbox cannot be queried, with the server
		// error in the message.
		Assert.Null(ExchangeManager.UserIsBusy("sin-buzon", Day, Day.AddHours(1), out message));
		Assert.Contains("ErrorNonExistentMailbox", message);
	}

	[Fact]
	public void SetPrivateAppointmentsMarksOnlyStandardOnes()
	{
		string[] ids = SeedStandard("private@pyme.local", SensitivityChoicesType.Normal, SensitivityChoicesType.Personal);
		var commercial = NewChange("private@pyme.local", ChangeType.Create, NewAppointment(10));
		Commit(commercial);

		string[] messages;
		int errorCount;
		Assert.True(ExchangeManager.SetPrivateAppointments("private@pyme.local", out messages, out errorCount));
		Assert.Equal(0, errorCount);
		// Both Normal and Personal plain items become Private, while the commercial item keeps
		// Normal.
		Assert.All(ids, id => Assert.Equal(SensitivityChoicesType.Private, GetItem("private@pyme.local", id).Sensitivity));
		Assert.Equal(SensitivityChoicesType.Normal, GetItem("private@pyme.local", commercial.CommitResult.IdExchange).Sensitivity);
	}

	[Fact]
	public void CalendarFolderIsPreparedWithItsProperties()
	{
		string message;
		// The folder is prepared first, then its extended properties are set.
		Assert.True(ExchangeManager.PrepareCalendarFolder("folder@pyme.local", out message), message);
		Assert.True(ExchangeManager.SetExtendedPropertiesToCalendarFolder("folder@pyme.local", out message), message);

		var response = Server("folder@pyme.local").GetFolder(new GetFolderType
		{
			FolderIds = new[] { new DistinguishedFolderIdType { Id = DistinguishedFolderIdNameType.calendar } },
			FolderShape = new FolderResponseShapeType { BaseShape = DefaultShapeNamesType.AllProperties }
		});
		var properties = ((FolderInfoResponseMessageType)response.ResponseMessages.Items[0]).Folders[0].ExtendedProperty;
		// Exactly one property is found by this tag, with the expected value, and 34 named
		// properties are present with an empty value.
		Assert.Equal("IPM.Appointment.PYME", properties.Single(p => p.ExtendedFieldURI.PropertyTag == "0x36E5").Item);
		Assert.Equal(34, properties.Count(p => p.ExtendedFieldURI.PropertyName != null && "".Equals(p.Item)));
	}

	[Fact]
	public void RemoveAccountAppointmentsDeletesEveryPage()
	{
		// 120 plain items plus one commercial item: the 121 of 121 in the message shows plain
		// items are deleted as well.
		SeedStandard("remove@pyme.local", Enumerable.Repeat(SensitivityChoicesType.Normal, 120).ToArray());
		Commit(NewChange("remove@pyme.local", ChangeType.Create, NewAppointment(10)));

		string message;
		Assert.True(ExchangeManager.RemoveAccountAppointments("remove@pyme.local", out message));
		Assert.Equal("Borrado OK. Se han borrado 121 de 121 citas", message);
		// A second run finds nothing and still succeeds, with the empty-mailbox message.
		Assert.True(ExchangeManager.RemoveAccountAppointments("remove@pyme.local", out message));
		Assert.Equal("No se han encontrado citas en el buzón remove@pyme.local", message);
	}

	[Fact]
	public void MoveAppointmentsFromAccountMovesOnlyOpenOnes()
	{
		SeedStandard("source@pyme.local", SensitivityChoicesType.Normal);
		Commit(NewChange("source@pyme.local", ChangeType.Create, NewAppointment(10)));
		var closed = NewAppointment(12);
		// A ResultCode closes this appointment, so it must stay in the source mailbox.
		closed.SetResults(new[] { new AppointmentResult { ProductCode = 7, ResultCode = 1 } });
		Commit(NewChange("source@pyme.local", ChangeType.Create, closed));

		string message;
		Assert.True(ExchangeManager.MoveAppointmentsFromAccount("source@pyme.local", "target@pyme.local", out message));
		// Only the open commercial appointment is counted; the plain item and the closed one are
		// not.
		Assert.Equal("Reasignado OK. Se han reasignado 1 de 1 citas", message);
		var moved = GetAll("target@pyme.local").Single();
		// The moved appointment gets "Reasignada" appended to its categories.
		Assert.Equal(new[] { "Comercial", "Reasignada" }, moved.Appointment.Categories);
		Assert.Equal(Day.AddHours(12), GetAll("source@pyme.local").Single().Appointment.Start);
	}

	[Fact]
	public void ManagePermissionsReplacesDelegates()
	{
		var delegates = new[] { "ana@pyme.local", "luis@pyme.local" };
		string[] removeMessages, addMessages;
		int errorCount;

		// la primera vez no hay delegados que quitar
		Assert.False(ExchangeManager.ManagePermissions("boss@pyme.local", delegates, UserPermission.Editor, true, true, out removeMessages, out addMessages, out errorCount));
		// Both delegate removals fail, giving the two errors and the false result, while both
		// additions succeed.
		Assert.Equal(2, errorCount);
		Assert.Equal(new[] { "AddDelegate Success", "AddDelegate Success" }, addMessages);

		// With the last flag false, delegates are only removed, so no add messages are produced.
		Assert.True(ExchangeManager.ManagePermissions("boss@pyme.local", delegates, UserPermission.None, true, false, out removeMessages, out addMessages, out errorCount));
		Assert.Equal(new[] { "RemoveDelegate Success", "RemoveDelegate Success" }, removeMessages);
		Assert.Null(addMessages);
	}
}

/*
 * Shared setup for the add-in tests, plus two tests of its own. Sql runs statements on the test
 * database. Seed resets the database and the mail store to known offices, users and one value per
 * master table. Add and Field write and read appointment user properties through their DASL names,
 * and Start makes a new profile before running the add-in through IEntryPoint in the host's
 * startup order. The tests check the state left after start, the deleted-item handling that lasts
 * only until shutdown, and the master service answering null for a table unchanged since a
 * timestamp.
 */
using System;
using System.IO;
using System.Linq;
using AgendaComercial_AddIn;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Outlook;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using MySqlConnector;
using OutlookStandIn;
using Xunit;

// Arranque del complemento 004 como lo hace VSTO (IEntryPoint) sobre una sesión del sustituto de Outlook
// (buzones del almacén del sustituto de Exchange que test.sh da a las pruebas), contra el servicio de maestros que arranca test.sh (127.0.0.1:8008) y el MariaDB privado.
[Collection("BaseDatos")]
public class AddInTests
{
	const string ConnectionString = "Server=127.0.0.1;Port=3307;Database=AgendaComercial;User ID=agenda;Password=agenda";

	/// <summary>
	/// Opens a new connection for each call; one string may carry several statements separated by
	/// semicolons, as Seed does.
	/// </summary>
	internal static void Sql(string sql)
	{
		using (var connection = new MySqlConnection(ConnectionString))
		{
			connection.Open();
			new MySqlCommand(sql, connection).ExecuteNonQuery();
		}
	}

	// Exchange sin buzones, oficinas 00001 (Ana, Luis) y 00002 (Luis), y un valor de cada tabla maestra
	internal static void Seed()
	{
		// Deleting the store file empties every mailbox for the next session; the tables are then
		// cleared starting with the link tables before the ones they join.
		File.Delete(Path.Combine(Environment.GetEnvironmentVariable("AGENDA_EXCHANGE_DIR"), "store.bin"));
		Sql("DELETE FROM UsersOffices; DELETE FROM Users; DELETE FROM Offices; DELETE FROM MastersRelations; DELETE FROM MastersValues; DELETE FROM Masters;"
			+ "CALL AddOffice('oficina1@agenda.local', '00001', 'Oficina Centro'); CALL AddOffice('oficina2@agenda.local', '00002', 'Oficina Norte');"
			+ "CALL AddUser('ana@agenda.local', 'U01', 'Ana', 'K01', 'AN', 1); CALL AddUser('luis@agenda.local', 'U02', 'Luis', 'K02', 'LU', 1);"
			+ "CALL AddUserToOffice('00001', 'U01'); CALL AddUserToOffice('00001', 'U02'); CALL AddUserToOffice('00002', 'U02');"
			+ "CALL AddMastersValue('Aproximacion', '1', 'Visita', NULL, NULL); CALL AddMastersValue('Motivo', '1', 'Captación', NULL, NULL);"
			+ "CALL AddMastersValue('ResultadoProducto', '1', 'Contratado', NULL, NULL); CALL AddMastersValue('ResultadoCita', '1', 'Realizada', NULL, NULL);"
			+ "CALL AddMastersValue('CausaResultado', '1', 'Precio', NULL, NULL); CALL AddMastersValue('Productos', '1', 'Cuenta', '01000000000000', NULL);"
			+ "CALL AddMastersValue('Acciones', 'A1', 'Llamada', NULL, NULL)");
	}

	/// <summary>
	/// Message class that marks a commercial appointment; the ribbon commands and the deleted-item
	/// handling act on it, unlike IPM.Appointment.
	/// </summary>
	internal const string Pyme = "IPM.Appointment.PYME";

	// Cita guardada de una hora, a las 10:00 del día dado (relativo a hoy), con campos de usuario (nombre, valor, ...)
	internal static OutlookAppointment Add(OutlookFolder folder, int day, string messageClass, string subject, params string[] fields)
	{
		OutlookAppointment item = folder.CreateAppointment(messageClass);
		item.Subject = subject;
		item.Start = DateTime.Today.AddDays(day).AddHours(10);
		item.End = item.Start.AddHours(1);
		// fields alternate name and value, so an odd count throws at fields[i + 1]; for example
		// Add(calendar, 1, Pyme, "Visita", "DNI", "12345678Z") saves tomorrow from 10:00 to 11:00
		// with one DNI property.
		for (int i = 0; i < fields.Length; i += 2)
		{
			item.PropertyAccessor.SetProperty(Dasl.PublicStrings + fields[i], fields[i + 1]);
		}
		item.Save();
		return item;
	}

	internal static string Field(OutlookAppointment item, string name)
	{
		// Dasl.Canonical maps the DASL name to the key the property bag uses, and Convert.ToString
		// turns a null value into "".
		return Convert.ToString(item.Properties.Get(Dasl.Canonical(Dasl.PublicStrings + name)));
	}

	// Arranque en el orden de VSTO: Initialize, la cinta, InitializeDataBindings, FinishInitialization (Startup)
	internal static IEntryPoint Start(OutlookApplication outlook)
	{
		AddInProfile.Create("addin-profile");
		IEntryPoint addIn = new ThisAddIn();
		addIn.Initialize(outlook);
		// The ribbon is requested between Initialize and InitializeDataBindings and must be
		// present.
		Assert.NotNull(((OutlookAddIn)addIn).RequestRibbon());
		addIn.InitializeDataBindings();
		addIn.FinishInitialization();
		return addIn;
	}

	[Fact]
	public void StartsWithUserOfficeMenuAndCachedMastersAndShutsDown()
	{
		Seed();
		OutlookApplication outlook = new OutlookApplication("ana@agenda.local", "Ana");
		IEntryPoint addIn = Start(outlook);
		string profile = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

		// The current user comes from the session's address; the office users leave the current
		// user out, so U02 alone remains.
		Assert.Equal("U01", OutlookManager.CurrentUser.Code);
		Assert.Equal("00001", OutlookManager.CurrentOffice.Code);
		Assert.Equal(new[] { "U02" }, OutlookManager.CurrentOfficeUsers.Select(u => u.Code));
		CommandBarPopup menu = outlook.ActiveExplorer().CommandBars.ActiveMenuBar.Controls.Cast<CommandBarControl>().OfType<CommandBarPopup>().Single(c => c.Tag == "PYMEMenu");
		Assert.Equal("&PYME - Oficina Centro", menu.Caption);
		// The menu has 10 controls. The tenth (CommandBar controls count from 1) lists the current
		// user's offices, only 00001 because U01 was added to no other.
		Assert.Equal(10, menu.Controls.Count);
		Assert.Equal(new[] { "00001" }, ((CommandBarPopup)menu.Controls[10]).Controls.Cast<CommandBarButton>().Select(b => b.Tag));
		// One cached .master file for each master table seeded in Seed, 7 in all.
		Assert.Equal(7, Directory.GetFiles(profile, "*.master", SearchOption.AllDirectories).Length);

		// Una cita comercial que llega a Elementos eliminados se borra del todo mientras el complemento está cargado
		OutlookFolder calendar = outlook.NameSpace.CurrentMailbox.Calendar, deletedItems = outlook.NameSpace.CurrentMailbox.DeletedItems;
		OutlookAppointment appointment = calendar.CreateAppointment("IPM.Appointment.PYME");
		appointment.Save();
		appointment.Delete();
		Assert.Empty(deletedItems.Store.All);

		// After OnShutdown the same steps leave the item in Deleted Items, showing the handler is
		// detached on shutdown.
		addIn.OnShutdown();
		appointment = calendar.CreateAppointment("IPM.Appointment.PYME");
		appointment.Save();
		appointment.Delete();
		Assert.Single(deletedItems.Store.All);
	}

	[Fact]
	public void MasterTableIsNullWhenNotNewerThanTheCachedOne()
	{
		// Only Acciones remains, with Data1 'T', so the result has a single row to check field by
		// field.
		Sql("DELETE FROM MastersRelations; DELETE FROM MastersValues; DELETE FROM Masters; CALL AddMastersValue('Acciones', 'A1', 'Llamada', 'T', NULL)");

		AgendaComercial_AddIn.Masters.MasterTable table = AgendaComercial_AddIn.Masters.MastersProxy.GetMasterTable("Acciones", "", "", false, DateTime.MinValue);
		Assert.Equal(new object[] { "Acciones", "", "", false, "A1", "Llamada", "T" },
			new object[] { table.ResultMasterTableName, table.FilterMasterTableName, table.FilterMasterTableKey, table.FilterEnabledItemsOnly, table.Result.Single().ID, table.Result.Single().Description, table.Result.Single().Data1 });
		// Asking again with the table's own TimeStamp returns null rather than the same rows.
		Assert.Null(AgendaComercial_AddIn.Masters.MastersProxy.GetMasterTable("Acciones", "", "", false, table.TimeStamp));
	}
}

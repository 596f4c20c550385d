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

// Arranque del complemento 004 como lo hace VSTO (IEntryPoint) sobre la sesión en memoria del sustituto de
// Outlook, contra el servicio de maestros que arranca test.sh (127.0.0.1:8008) y el MariaDB privado.
[Collection("BaseDatos")]
public class AddInTests
{
	const string ConnectionString = "Server=127.0.0.1;Port=3307;Database=AgendaComercial;User ID=agenda;Password=agenda";

	static void Sql(string sql)
	{
		using (var connection = new MySqlConnection(ConnectionString))
		{
			connection.Open();
			new MySqlCommand(sql, connection).ExecuteNonQuery();
		}
	}

	[Fact]
	public void StartsWithUserOfficeMenuAndCachedMastersAndShutsDown()
	{
		Sql("DELETE FROM UsersOffices; DELETE FROM Users; DELETE FROM Offices; DELETE FROM MastersRelations; DELETE FROM MastersValues; DELETE FROM Masters;"
			+ "CALL AddOffice('oficina1@agenda.local', '00001', 'Oficina Centro'); CALL AddOffice('oficina2@agenda.local', '00002', 'Oficina Norte');"
			+ "CALL AddUser('ana@agenda.local', 'U01', 'Ana', 'K01', 'AN', 1); CALL AddUser('luis@agenda.local', 'U02', 'Luis', 'K02', 'LU', 1);"
			+ "CALL AddUserToOffice('00001', 'U01'); CALL AddUserToOffice('00001', 'U02'); CALL AddUserToOffice('00002', 'U02');"
			+ "CALL AddMastersValue('Aproximacion', '1', 'Visita', NULL, NULL); CALL AddMastersValue('Motivo', '1', 'Captación', NULL, NULL);"
			+ "CALL AddMastersValue('ResultadoProducto', '1', 'Contratado', NULL, NULL); CALL AddMastersValue('ResultadoCita', '1', 'Realizada', NULL, NULL);"
			+ "CALL AddMastersValue('CausaResultado', '1', 'Precio', NULL, NULL); CALL AddMastersValue('Productos', '1', 'Cuenta', '01000000000000', NULL);"
			+ "CALL AddMastersValue('Acciones', 'A1', 'Llamada', NULL, NULL)");
		string profile = AddInProfile.Create("addin-profile");

		OutlookApplication outlook = new OutlookApplication("ana@agenda.local", "Ana");
		IEntryPoint addIn = new ThisAddIn();
		addIn.Initialize(outlook);
		Assert.NotNull(((OutlookAddIn)addIn).RequestRibbon());
		addIn.InitializeDataBindings();
		addIn.FinishInitialization();

		Assert.Equal("U01", OutlookManager.CurrentUser.Code);
		Assert.Equal("00001", OutlookManager.CurrentOffice.Code);
		Assert.Equal(new[] { "U02" }, OutlookManager.CurrentOfficeUsers.Select(u => u.Code));
		CommandBarPopup menu = outlook.ActiveExplorer().CommandBars.ActiveMenuBar.Controls.Cast<CommandBarControl>().OfType<CommandBarPopup>().Single(c => c.Tag == "PYMEMenu");
		Assert.Equal("&PYME - Oficina Centro", menu.Caption);
		Assert.Equal(10, menu.Controls.Count);
		Assert.Equal(new[] { "00001" }, ((CommandBarPopup)menu.Controls[10]).Controls.Cast<CommandBarButton>().Select(b => b.Tag));
		Assert.Equal(7, Directory.GetFiles(profile, "*.master", SearchOption.AllDirectories).Length);

		// Una cita comercial que llega a Elementos eliminados se borra del todo mientras el complemento está cargado
		OutlookFolder calendar = outlook.NameSpace.CurrentMailbox.Calendar, deletedItems = outlook.NameSpace.CurrentMailbox.DeletedItems;
		OutlookAppointment appointment = calendar.CreateAppointment("IPM.Appointment.PYME");
		appointment.Save();
		appointment.Delete();
		Assert.Empty(deletedItems.Store.All);

		addIn.OnShutdown();
		appointment = calendar.CreateAppointment("IPM.Appointment.PYME");
		appointment.Save();
		appointment.Delete();
		Assert.Single(deletedItems.Store.All);
		Directory.Delete(profile, true);
	}
}

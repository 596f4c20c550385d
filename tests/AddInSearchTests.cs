/*
 * Checks the add-in's start page, search pane, search results window, client and product pickers,
 * printed result list, and the DASL filter and table mapping behind the search, all against one
 * fixture shared by the class. The fixture seeds the database once, adds two mailboxes and six
 * appointments spread over the current user, the U02 user and the office, and starts the add-in
 * before any test runs. Tests reach private controls, binding sources and event handlers through
 * the reflection helpers Get and Call, and compare the subjects in the ExtendedAppointment arrays
 * behind each grid. Because that data is shared, a test that needs an isolated folder adds its own
 * mailbox.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AgendaComercial_AddIn;
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.Mappers;
using AgendaComercial_AddIn.UI;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using OutlookStandIn;
using Xunit;
using static AddInTests;
using Outlook = Microsoft.Office.Interop.Outlook;

// Página de inicio, búsqueda de citas, selectores e impresión del complemento 004 (issue 12), con el complemento
// arrancado por IEntryPoint sobre el sustituto de Outlook, el servicio de maestros y la impresora PDF de test.sh.
public class AddInSearchFixture : IDisposable
{
	public readonly OutlookApplication Outlook = new OutlookApplication("ana@agenda.local", "Ana");
	public readonly Mailbox Luis, Office;
	readonly IEntryPoint addIn;
	readonly string profile;

	/// <summary>
	/// Six appointments feed the lists: own overdue with a time (-3 days), own without a time (+2),
	/// own with a Resultado Cita (-5), U02's overdue (-1), U02's without a time (+1), and an office
	/// one with no user fields (+3).
	/// </summary>
	public AddInSearchFixture()
	{
		AddInTests.Seed();
		AddInTests.Sql("CALL AddMastersValue('Productos', '2', 'Cuenta nómina', '01010000000000', NULL);"
			+ "DELETE FROM Clients; INSERT INTO Clients (Identification, Name, Surname) VALUES ('12345678A', 'Juan', 'Pérez'), ('87654321B', 'Juana', 'Pérez')");
		Luis = Outlook.NameSpace.AddMailbox("luis@agenda.local", "Luis", true);
		Office = Outlook.NameSpace.AddMailbox("oficina1@agenda.local", "Oficina Centro", true);
		addIn = AddInTests.Start(Outlook);
		profile = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

		OutlookFolder ana = Outlook.NameSpace.CurrentMailbox.Calendar;
		Add(ana, -3, Pyme, "Visita atrasada", "Hora Asignada", "True", "Motivo", "1", "DNI", "12345678A", "Producto 1", "00001", "Aproximación", "1");
		Add(ana, 2, Pyme, "Sin hora", "Hora Asignada", "False", "Motivo", "1");
		Add(ana, -5, Pyme, "Cerrada", "Hora Asignada", "True", "Resultado Cita", "1");
		Add(Luis.Calendar, -1, Pyme, "Luis atrasada", "Hora Asignada", "True", "Motivo", "1");
		Add(Luis.Calendar, 1, Pyme, "Luis sin hora", "Hora Asignada", "False");
		Add(Office.Calendar, 3, Pyme, "Sin asignar");
	}

	/// <summary>
	/// Runs once after the whole class: the add-in is shut down and its profile folder removed.
	/// </summary>
	public void Dispose()
	{
		addIn.OnShutdown();
		Directory.Delete(profile, true);
	}
}

[Collection("BaseDatos")]
public class AddInSearchTests : IClassFixture<AddInSearchFixture>
{
	readonly AddInSearchFixture fixture;

	public AddInSearchTests(AddInSearchFixture fixture)
	{
		this.fixture = fixture;
	}

	/// <summary>
	/// Reads a private instance field by name; a wrong name makes GetField return null, and the
	/// call then throws.
	/// </summary>
	static T Get<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	/// <summary>
	/// Invokes a private instance method so tests can raise handlers such as a header click without
	/// user input; args must match the method's parameters.
	/// </summary>
	static void Call(object owner, string name, params object[] args)
	{
		owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
	}

	/// <summary>
	/// The DataSource is cast to an ExtendedAppointment array, so this throws if the form binds any
	/// other list type.
	/// </summary>
	static string[] Subjects(object form, string bindingSource)
	{
		return ((ExtendedAppointment[])Get<BindingSource>(form, bindingSource).DataSource).Select(a => a.Subject).ToArray();
	}

	/// <summary>
	/// Subjects the explorer's current view leaves visible, in display order.
	/// </summary>
	static string[] Visible(Outlook.Explorer explorer)
	{
		return ((OutlookExplorer)explorer).VisibleItems.Select(i => i.Subject).ToArray();
	}

	[Fact]
	public void InitPageListsMyOfficeAndEmployeeAppointmentsSortsAndOpensTheView()
	{
		using (frmInitPage form = new frmInitPage())
		{
			form.Show();
			// Only the -3 day appointment counts as overdue here: the -5 day one is also past but
			// has a Resultado Cita, and the rest are future or in other calendars.
			Assert.Equal(new[] { "Visita atrasada" }, Subjects(form, "appointmentsOutDated"));
			Assert.Equal(new[] { "Sin hora" }, Subjects(form, "appointmentsToAssignHour"));
			Assert.Equal(new[] { "Sin asignar" }, Subjects(form, "appointmentsToAssignEmployee"));
			DataGridView grid = Get<DataGridView>(form, "dgvAppointmentsOutDated");
			// The objective and approximation cells show the master descriptions for code 1, not
			// the code itself.
			Assert.Equal("Captación", grid.Rows[0].Cells[Get<DataGridViewColumn>(form, "dgvAppointmentsOutDatedObjective").Index].FormattedValue);
			Assert.Equal("Visita", grid.Rows[0].Cells[Get<DataGridViewColumn>(form, "dgvAppointmentsOutDatedAproximation").Index].FormattedValue);

			TabControl tabs = Get<TabControl>(form, "tcMain");
			tabs.SelectedTab = Get<TabPage>(form, "tpOfficeAppointmentsTasks");
			// The office tab gathers the overdue appointments of every office user, listed -3 day
			// then -1 day before any sorting.
			Assert.Equal(new[] { "Visita atrasada", "Luis atrasada" }, Subjects(form, "appointmentsOutDatedOffice"));
			DataGridView officeGrid = Get<DataGridView>(form, "dgvAppointmentsOutDatedOffice");
			int start = Get<DataGridViewColumn>(form, "dgvAppointmentsOutDatedOfficeStart").Index;
			// After two clicks on the start header the latest start comes first, so the -1 day
			// appointment moves ahead of the -3 day one.
			for (int i = 0; i < 2; i++)
			{
				Call(form, "dgvAppointments_ColumnHeaderMouseClick", officeGrid, new DataGridViewCellMouseEventArgs(start, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
			}
			Assert.Equal(new[] { "Luis atrasada", "Visita atrasada" }, Subjects(form, "appointmentsOutDatedOffice"));
			// The employee column shows the short code LU, the fifth argument of AddUser in Seed,
			// rather than the user code U02.
			Assert.Equal("LU", officeGrid.Rows[0].Cells[Get<DataGridViewColumn>(form, "dgvAppointmentsOutDatedOfficeTargetEmployeeCode").Index].FormattedValue);

			tabs.SelectedTab = Get<TabPage>(form, "tpEmployeeAppointmentsTasks");
			ComboBox employees = Get<ComboBox>(form, "cbEmployees");
			// Controls on a tab page are created only once the page is shown, so selecting the tab
			// above must have created the combo before its selection is driven.
			Assert.True(employees.Created);
			// U02 is taken from the office users the add-in loaded at start.
			Entities.User luis = OutlookManager.CurrentOfficeUsers.Single(u => u.Code == "U02");
			employees.SelectedItem = luis;
			Assert.Equal(new[] { "Luis atrasada" }, Subjects(form, "appointmentsOutDatedEmployee"));
			Assert.Equal(new[] { "Luis sin hora" }, Subjects(form, "appointmentsToAssignHourEmployee"));
			DataGridView employeeGrid = Get<DataGridView>(form, "dgvAppointmentsOutDatedEmployee");
			Assert.Equal("Luis atrasada", employeeGrid.Rows[0].Cells[Get<DataGridViewColumn>(form, "dgvAppointmentsOutDatedEmployeeSubject").Index].FormattedValue);
			Assert.Equal("Captación", employeeGrid.Rows[0].Cells[Get<DataGridViewColumn>(form, "dgvAppointmentsOutDatedEmployeeObjective").Index].FormattedValue);
			Assert.Equal("Luis sin hora", Get<DataGridView>(form, "dgvAppointmentsToAssignHourEmployee").Rows[0].Cells[Get<DataGridViewColumn>(form, "dgvAppointmentsToAssignHourEmployeeSubject").Index].FormattedValue);
			employees.SelectedIndex = 0;   // la entrada en blanco vacía las dos listas
			Assert.Empty(Subjects(form, "appointmentsOutDatedEmployee"));
			Assert.Empty(Subjects(form, "appointmentsToAssignHourEmployee"));
			// U02 is chosen again because the link below acts on the selected employee.
			employees.SelectedItem = luis;

			// Following the link must switch the active explorer to that employee's calendar under
			// the no-time view, showing only the +1 day appointment, and hide the start page.
			Call(form, "lkManageAppointmentsToAssignHourUser_LinkClicked", null, null);
			Outlook.Explorer explorer = fixture.Outlook.ActiveExplorer();
			Assert.Same(fixture.Luis.Calendar, explorer.CurrentFolder);
			Assert.Equal("Citas Comerciales sin Hora", ((Outlook.View)explorer.CurrentView).Name);
			Assert.Equal(new[] { "Luis sin hora" }, Visible(explorer));
			Assert.False(form.Visible);
		}
	}

	[Fact]
	public void SearchPaneFindsAllEmployeesAppointmentsOpensOneAndShowsOneEmployeesInItsView()
	{
		using (Form host = new Form())
		{
			panSearch pane = new panSearch();
			host.Controls.Add(pane);
			host.Show();
			Get<DateTimePicker>(pane, "dtDateFrom").Value = DateTime.Today.AddDays(-7);
			Get<DateTimePicker>(pane, "dtDateTo").Value = DateTime.Today.AddDays(7);
			Get<ComboBox>(pane, "cmbObjective").SelectedIndex = 1;
			ComboBox users = Get<ComboBox>(pane, "cmbUser");
			// With objective index 1 selected and a ±7 day range, the three found are exactly the
			// appointments seeded with Motivo 1; the untimed U02 one, the office one and the one
			// with a result carry no Motivo.
			users.SelectedItem = users.Items.Cast<Entities.User>().Single(u => u.Name == "Todos Empleados");
			Get<Button>(pane, "butAccept").PerformClick();

			frmSearch search = Application.OpenForms.OfType<frmSearch>().Single();
			Call(search, "frmSearch_Activated", search, EventArgs.Empty);   // la activación de la ventana lanza la búsqueda
			string[] found = Subjects(search, "extendedAppointmentAllOffice");
			// Subjects are sorted so the check does not depend on result order.
			Assert.Equal(new[] { "Luis atrasada", "Sin hora", "Visita atrasada" }, found.OrderBy(s => s));
			// The item is chosen through Position while the event arguments name row 0, so the
			// opened inspector's subject shows which item the handler used.
			Get<BindingSource>(search, "extendedAppointmentAllOffice").Position = Array.IndexOf(found, "Sin hora");
			Call(search, "dgvAppointmentsAllOffice_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
			Assert.Equal("Sin hora", fixture.Outlook.Inspectors.Last().Item.Subject);
			fixture.Outlook.Inspectors.Last().Close();
			search.Close();

			// Un empleado: su calendario con la vista de búsqueda filtrada, aquí por el cliente tecleado
			ClientTextBox client = Get<ClientTextBox>(pane, "txtClientCode");
			client.Text = "12345678A";
			// The Leave handler looks up the typed DNI; a known one sets NumberOk.
			Call(pane, "txtClientCode_Leave", null, null);
			Assert.True(client.NumberOk);
			// A single user, U01, makes Accept open that user's calendar in the search view
			// instead of the results window, filtered by the client and still by objective index
			// 1, so only the appointment with that DNI remains visible.
			users.SelectedItem = users.Items.Cast<Entities.User>().Single(u => u.Code == "U01");
			Get<Button>(pane, "butAccept").PerformClick();
			Outlook.Explorer explorer = fixture.Outlook.ActiveExplorer();
			Assert.Equal("Vista Búsqueda Cita", ((Outlook.View)explorer.CurrentView).Name);
			Assert.Equal(new[] { "Visita atrasada" }, Visible(explorer));
		}
	}

	[Fact]
	public void ClientAndProductPickersReturnAChoiceAndUnknownDniIsReported()
	{
		Entities.Client client = null;
		Dialogs.Run(() => client = ShowDialogs.SelectClient(), dialog =>
		{
			dialog.Controls.Find("txtSurname", true)[0].Text = "Pér";
			((Button)dialog.Controls.Find("butSearch", true)[0]).PerformClick();
			DataGridView grid = (DataGridView)dialog.Controls.Find("dgvClients", true)[0];
			// Both seeded clients match the surname prefix, and row 1 holds the second of them.
			grid.CurrentCell = grid.Rows[1].Cells[0];
			((Button)dialog.Controls.Find("butSelect", true)[0]).PerformClick();
		});
		Assert.Equal("87654321B", client.Code);

		Entities.Product product = null;
		// Accepting without picking a row returns the product seeded as master value '2'.
		Dialogs.Run(() => product = ShowDialogs.SelectProduct(2), dialog => ((Button)dialog.Controls.Find("butSelect", true)[0]).PerformClick());
		Assert.Equal("Cuenta nómina", product.Description);

		using (Form host = new Form())
		{
			panSearch pane = new panSearch();
			host.Controls.Add(pane);
			host.Show();
			Get<ClientTextBox>(pane, "txtClientCode").Text = "99999999Z";
			// An unknown DNI raises exactly one message and leaves NumberOk false.
			Assert.Equal("Cliente no localizado", Dialogs.Run(() => Call(pane, "txtClientCode_Leave", null, null)).Single());
			Assert.False(Get<ClientTextBox>(pane, "txtClientCode").NumberOk);

			// The select button fills both the code and the client's name and surname into the
			// pane.
			Dialogs.Run(() => Call(pane, "butSelectClient_Click", null, null), dialog =>
			{
				dialog.Controls.Find("txtDNI", true)[0].Text = "12345678A";
				((Button)dialog.Controls.Find("butSearch", true)[0]).PerformClick();
				((Button)dialog.Controls.Find("butSelect", true)[0]).PerformClick();
			});
			Assert.Equal("12345678A", Get<ClientTextBox>(pane, "txtClientCode").Text);
			Assert.Equal("Juan Pérez", Get<TextBox>(pane, "txtClientName").Text);

			// Un resultado de cita que no es "Sin Resultado" quita el producto elegido de la búsqueda
			Get<TextBox>(pane, "txtProductCode").Text = "00001";
			// Typing a product code fills its description from the product master.
			Assert.Equal("Cuenta", Get<TextBox>(pane, "txtProductDescription").Text);
			Get<ComboBox>(pane, "cmbProductResult").SelectedIndex = 1;
			Get<ComboBox>(pane, "cmbResult").SelectedIndex = 2;
			Assert.Equal("", Get<TextBox>(pane, "txtProductDescription").Text);
			// The private Product property is read back to show that the filter itself dropped the
			// product, not only the text box.
			Assert.Null(pane.GetType().GetProperty("Product", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pane));
		}
	}

	[Fact]
	public void PrintingTheResultsWritesAPdfOnTheDefaultPrinter()
	{
		// Output goes to the PDF folder under the personal folder; counting the files already
		// there lets the test expect exactly one new file.
		string pdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
		int before = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir, "*.pdf").Length : 0;
		using (frmSearch search = new frmSearch())
		{
			search.Filter = new SearchFilter { DateFrom = DateTime.Today.AddDays(-7), DateTo = DateTime.Today.AddDays(7) };
			Call(search, "LaunchSearchForm");
			// PrintManager.Data is static state read when printing, so it is set before the print
			// button is pressed.
			PrintManager.Data = new ExtendedAppointmentReports { Start = search.Filter.DateFrom, End = search.Filter.DateTo, TargetUserDescription = "Todos Empleados" };
			Dialogs.Run(() => Call(search, "butPrint_Click", null, null), dialog =>
			{
				((RadioButton)dialog.Controls.Find("rbDetail", true)[0]).Checked = true;
				((Button)dialog.Controls.Find("butAccept", true)[0]).PerformClick();
			});
		}
		// Polls up to 100 times at 200 ms, about 20 seconds, until the count changes, then
		// requires exactly one new file.
		for (int i = 0; i < 100 && (Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir, "*.pdf").Length : 0) == before; i++)
		{
			System.Threading.Thread.Sleep(200);
		}
		Assert.Equal(before + 1, Directory.GetFiles(pdfDir, "*.pdf").Length);
	}

	[Fact]
	public void SearchFilterBuildsOneDaslConditionPerCriterion()
	{
		string f = ViewManager.BuildAllAppointmensFieldsFilter(new SearchFilter
		{
			DateFrom = new DateTime(2026, 3, 2), DateTo = new DateTime(2026, 3, 9),
			Objective = new Entities.Duple { ID = "1" }, Aproximation = Entities.Duple.Empty, Result = new Entities.Duple { ID = "SR" },
			Category = new Entities.Duple { ID = "Cerrada" }, Client = new Entities.Client { Code = "12345678A" }, Product = new Entities.Product { Code = 7 },
			Action = new Entities.AppointmentAction { Code = "A1" }
		});
		Assert.Contains("\"urn:schemas:calendar:dtstart\" >= '02/03/2026 0:00'", f);
		// The upper bound is the day after DateTo at 0:00, so appointments on the last day itself
		// still match; dates are written day first, as dd/MM/yyyy H:mm.
		Assert.Contains("\"urn:schemas:calendar:dtstart\" <= '10/03/2026 0:00'", f);
		Assert.Contains(Dasl.PublicStrings + "Motivo\" = '1'", f);
		// An empty Duple adds no condition at all.
		Assert.DoesNotContain("Aproximación", f);
		// Result ID SR tests that Resultado Cita is null, while CR below tests the opposite.
		Assert.Contains(Dasl.PublicStrings + "Resultado Cita\" is null", f);
		Assert.Contains("\"urn:schemas-microsoft-com:office:office#Keywords\" = 'Cerrada'", f);
		Assert.Contains(Dasl.PublicStrings + "DNI\" = '12345678A'", f);
		Assert.Contains(Dasl.PublicStrings + "Acción\" = 'A1'", f);
		// Product code 7 is padded to five digits and matched against each product slot in an OR
		// group that starts with Producto 1.
		Assert.Contains("(\"" + Dasl.PublicStrings + "Producto 1\" = '00007' OR ", f);

		string withResult = ViewManager.BuildAllAppointmensFieldsFilter(new SearchFilter { Result = new Entities.Duple { ID = "CR" }, ProductResult = new Entities.Duple { ID = "2" } });
		Assert.Contains("not \"" + Dasl.PublicStrings + "Resultado Cita\" is null", withResult);
		// The product-result group ends with slot 5, so five result fields are tested.
		Assert.Contains("\"" + Dasl.PublicStrings + "Resultado Producto 5\" = '2')", withResult);
	}

	[Fact]
	public void TableRowsMapToExtendedAppointments()
	{
		// A mailbox of its own keeps the table to this one row, so Single holds despite the
		// fixture's appointments.
		OutlookFolder calendar = fixture.Outlook.NameSpace.AddMailbox("mapa@agenda.local", "Mapa", true).Calendar;
		OutlookAppointment item = Add(calendar, 4, Pyme, "Fila", "Motivo", "1", "Hora Asignada", "False", "Producto 1", "00002", "Resultado Producto 1", "1",
			"Resultado Cita", "1", "Empleado Destino", "", "Oficina Origen", "00001", "Cliente", "Juan Pérez");
		// Importance is set through its DASL name, and Categories holds two names separated by ";
		// ".
		item.PropertyAccessor.SetProperty("urn:schemas:httpmail:importance", 2);
		item.Categories = "Cerrada; Reasignada";
		item.Save();
		Outlook.Table table = calendar.GetTable(null, Outlook.OlTableContents.olUserItems);

		// Map takes the table by ref and returns its rows as ExtendedAppointment objects.
		ExtendedAppointment row = AppointmentExtendedMapper.Map(ref table).Single();

		Assert.Equal(item.EntryID, row.EntryID);
		Assert.Equal(item.Start, row.Start);
		// Motivo "1" comes back as the number 1, Hora Asignada "False" as false, the unset
		// Producto 2 as null and the empty Empleado Destino as a null code.
		Assert.Equal(2, row.Importance);
		Assert.Equal(1, row.Objective);
		Assert.False(row.StartAssigned);
		Assert.Equal("00002", row.Product1);
		Assert.Null(row.Product2);
		Assert.Equal(1, row.GlobalResult);
		Assert.Null(row.TargetUserCode);
		Assert.Equal("00001", row.SourceOfficeCode);
		Assert.Equal("Juan Pérez", row.ClientName);
		Assert.Equal("Cerrada; Reasignada", row.CategoriesToDisplay);
	}
}

/*
 * Exercises the commercial appointment window from two sides. The copy form's start and end combos
 * are driven directly. The appointment ribbon buttons are clicked through a Ribbon wrapper built
 * over the markup the started add-in returns. Each ribbon test builds appointments with
 * AddInTests.Add and opens one through Click, which displays it, finds its inspector and answers
 * at most one dialog via Dialogs.Run; the test then checks the saved user properties with Field,
 * or the inspectors left open. The constructor reseeds the database and starts a fresh add-in for
 * every test, and Dispose shuts it down and deletes the profile folder it created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AgendaComercial_AddIn;
using AgendaComercial_AddIn.UI;
using Microsoft.Office.Tools.Outlook;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using OutlookStandIn;
using Xunit;
using static AddInTests;

// Reglas de horas de la ventana de copia de citas (frmCopyAppointment), manejada por sus propios controles.
public class CopyAppointmentFormTests
{
	/// <summary>
	/// From a 9:00 start the end list runs 9:00, 9:15, 9:30, 10:00 and stops at 20:00, so index 3
	/// is a one-hour meeting; moving the start to 11:30 must carry the end to 12:30, and both
	/// properties must report the new pair.
	/// </summary>
	[Fact]
	public void EndTimesFollowTheStartAndChangingTheStartKeepsTheDuration()
	{
		using (frmCopyAppointment form = new frmCopyAppointment())
		{
			ComboBox init = Dialogs.Find<ComboBox>(form, "cmbInit"), finish = Dialogs.Find<ComboBox>(form, "cmbFinish");
			init.Text = "9:00";
			Assert.Equal(new[] { "9:00", "9:15", "9:30", "10:00" }, finish.Items.Cast<object>().Take(4).Select(i => i.ToString()));
			Assert.Equal("20:00", finish.Items.Cast<object>().Last().ToString());
			finish.SelectedIndex = 3;
			init.Text = "11:30";
			Assert.Equal("12:30", finish.Text);
			Assert.Equal(new TimeSpan(11, 30, 0), form.InitTime);
			Assert.Equal(new TimeSpan(12, 30, 0), form.EndTime);
		}
	}

	/// <summary>
	/// The end is picked from the list before any start is set, and the 10:00 start typed
	/// afterwards leaves it earlier. Accept must report that in exactly one message while
	/// DialogResult stays None, and a 9:00 start then makes the same end acceptable.
	/// </summary>
	[Fact]
	public void AcceptRefusesAnEndBeforeTheStartAlsoWhenTheEndIsPickedFirst()
	{
		using (frmCopyAppointment form = new frmCopyAppointment())
		{
			form.Show();
			ComboBox init = Dialogs.Find<ComboBox>(form, "cmbInit"), finish = Dialogs.Find<ComboBox>(form, "cmbFinish");
			Button accept = Dialogs.Find<Button>(form, "butAccept");
			// The list returned by Dialogs.Run must hold the single message Accept raises; Single
			// fails on none or on more than one.
			List<string> messages = Dialogs.Run(() =>
			{
				finish.SelectedIndex = 3;
				init.Text = "10:00";
				accept.PerformClick();
			});
			Assert.Contains("anterior a la Hora de Inicio", messages.Single());
			Assert.Equal(DialogResult.None, form.DialogResult);

			init.Text = "9:00";
			accept.PerformClick();
			Assert.Equal(DialogResult.OK, form.DialogResult);
		}
	}
}

// Los comandos de la cinta de la ventana de una cita comercial, pulsados en el sustituto de Outlook con el
// complemento arrancado como lo hace VSTO, contra el servicio de maestros y el MariaDB privado (test.sh).
[Collection("BaseDatos")]
public class AddInRibbonTests : IDisposable
{
	/// <summary>
	/// Ribbon id whose buttons Click and the visibility checks load from the add-in markup.
	/// </summary>
	const string AppointmentRibbon = "Microsoft.Outlook.Appointment";

	readonly OutlookApplication outlook = new OutlookApplication("ana@agenda.local", "Ana");
	readonly IEntryPoint addIn;
	readonly Ribbon ribbon;
	readonly OutlookFolder calendar;
	readonly string profile;

	/// <summary>
	/// Seeds the base data plus product master '00002' (Tarjeta), which the print and
	/// product-picker tests resolve, then starts the add-in. The profile path is read back from
	/// XDG_CONFIG_HOME because Start sets it through AddInProfile.Create and returns only the entry
	/// point.
	/// </summary>
	public AddInRibbonTests()
	{
		AddInTests.Seed();
		AddInTests.Sql("CALL AddMastersValue('Productos', '00002', 'Tarjeta', '02000000000000', NULL)");
		addIn = AddInTests.Start(outlook);
		ribbon = new Ribbon(((OutlookAddIn)addIn).RequestRibbon());
		profile = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
		calendar = outlook.NameSpace.CurrentMailbox.Calendar;
	}

	/// <summary>
	/// Runs after every test: the add-in is shut down first, then its profile folder, which holds
	/// the master cache, is removed recursively.
	/// </summary>
	public void Dispose()
	{
		addIn.OnShutdown();
		System.IO.Directory.Delete(profile, true);
	}

	// Abre la cita y pulsa el botón de la cinta de su ventana
	OutlookInspector Click(OutlookAppointment appointment, string id, Action<Form> drive)
	{
		appointment.Display(false);
		OutlookInspector inspector = outlook.Inspectors.Single(i => i.Item == appointment);
		RibbonItem button = ribbon.Load(AppointmentRibbon).Single(b => b.Id == id);
		// Every command clicked through here must be visible on a commercial appointment, the
		// opposite of what HidesTheCommandsOnAStandardAppointment checks.
		Assert.True(ribbon.IsVisible(button, inspector));
		Action<Form>[] answers = drive == null ? new Action<Form>[0] : new[] { drive };
		// Passing drive gives one answer and null gives none, and the count Dialogs.Run returns
		// must equal that. A command that opens an unexpected dialog, or none when one is driven,
		// therefore fails here.
		Assert.Equal(answers.Length, Dialogs.Run(() => ribbon.Click(button, inspector), answers).Count);
		return inspector;
	}

	[Fact]
	public void HidesTheCommandsOnAStandardAppointment()
	{
		// A plain IPM.Appointment class, unlike the Pyme class used elsewhere, must leave every
		// appointment ribbon button hidden.
		OutlookAppointment appointment = calendar.CreateAppointment("IPM.Appointment");
		appointment.Display(false);
		OutlookInspector inspector = outlook.Inspectors.Single();
		Assert.All(ribbon.Load(AppointmentRibbon), button => Assert.False(ribbon.IsVisible(button, inspector)));
	}

	[Fact]
	public void CopiesTheAppointmentToAnotherDayKeepingTheProductCase()
	{
		OutlookAppointment appointment = Add(calendar, 1, Pyme, "Visita comercial", "DNI", "12345678Z", "Cliente", "Pepe Pérez",
			"Descripción", "Seguimiento", "Producto 1", "1", "Resultado Producto 1", "1", "Producto 2", "2");
		DateTime day = DateTime.Today.AddDays(7);
		Click(appointment, "butCopyProductCase", form =>
		{
			Dialogs.Find<DateTimePicker>(form, "dtInit").Value = day;
			Dialogs.Find<ComboBox>(form, "cmbInit").Text = "9:00";
			// From a 9:00 start the list reads 9:00, 9:15, 9:30, 10:00, 10:30, so index 4 gives
			// the 10:30 end asserted below as the day plus 10.5 hours.
			Dialogs.Find<ComboBox>(form, "cmbFinish").SelectedIndex = 4;
			Dialogs.Find<Button>(form, "butAccept").PerformClick();
		});

		// The store then holds only the original and its copy, so the copy is the one item that is
		// not the original.
		OutlookAppointment copy = calendar.Store.All.Single(a => a != appointment);
		Assert.Equal(day.AddHours(9), copy.Start);
		Assert.Equal(day.AddHours(10.5), copy.End);
		// Client and description carry over. The product that already had a result (Producto 1,
		// result 1) is left out, the unresulted Producto 2 moves up to slot 1, and the emptied
		// slot and the result read as empty strings through Field.
		Assert.Equal(new[] { "12345678Z", "Pepe Pérez", "Seguimiento", "2", "", "" },
			new[] { "DNI", "Cliente", "Descripción", "Producto 1", "Producto 2", "Resultado Producto 1" }.Select(f => Field(copy, f)));
		Assert.Contains(outlook.Inspectors, i => i.Item == copy);
	}

	[Fact]
	public void ShowsTheClientsNextAppointmentsAndOpensOne()
	{
		// The clicked appointment is tomorrow. Same-DNI appointments follow on days 3, 5 and 6, in
		// the own, the U02 mailbox's and the office's calendars, while day 4 carries another DNI.
		OutlookAppointment appointment = Add(calendar, 1, Pyme, "Visita comercial", "DNI", "12345678Z");
		Add(calendar, 3, Pyme, "Visita comercial", "DNI", "12345678Z");
		Add(calendar, 4, Pyme, "Visita comercial", "DNI", "99999999R");
		OutlookAppointment luis = Add(outlook.NameSpace.AddMailbox("luis@agenda.local", "Luis", true).Calendar, 5, Pyme, "Visita comercial", "DNI", "12345678Z");
		OutlookAppointment office = Add(outlook.NameSpace.AddMailbox("oficina1@agenda.local", "Oficina Centro", true).Calendar, 6, Pyme, "Visita comercial", "DNI", "12345678Z");
		string[] shown = null;
		Func<DataGridViewRow, string> entryID = r => ((AgendaComercial_AddIn.ExtendedEntities.ExtendedAppointment)r.DataBoundItem).EntryID;
		Click(appointment, "butNextClientAppointments", form =>
		{
			DataGridView grid = Dialogs.Find<DataGridView>(form, "dgvNextClientAppointments");
			shown = grid.Rows.Cast<DataGridViewRow>().Select(entryID).ToArray();
			// The detail button acts on the row under CurrentCell, so pointing it at the second
			// mailbox's row must leave that appointment in an open inspector.
			grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => entryID(r) == luis.EntryID).Cells["dgvNextClientAppointmentsStart"];
			Dialogs.Find<Button>(form, "butDetail").PerformClick();
		});

		// Three distinct rows are shown, among them the second mailbox's appointment and never the
		// clicked appointment itself.
		Assert.Equal(3, shown.Distinct().Count());
		Assert.Contains(luis.EntryID, shown);
		Assert.DoesNotContain(appointment.EntryID, shown);
		Assert.Contains(outlook.Inspectors, i => i.Item == luis);

		// Sin oficina actual se buscan las del usuario y las de los empleados
		OutlookManager.CurrentOffice = null;
		// With no current office the office calendar's appointment drops out, while the second
		// mailbox's is still found; Cancel closes the list without opening anything.
		Click(appointment, "butNextClientAppointments", form =>
		{
			shown = Dialogs.Find<DataGridView>(form, "dgvNextClientAppointments").Rows.Cast<DataGridViewRow>().Select(entryID).ToArray();
			form.DialogResult = DialogResult.Cancel;
		});
		Assert.Contains(luis.EntryID, shown);
		Assert.DoesNotContain(office.EntryID, shown);
	}

	[Fact]
	public void PicksAClientAndAProductIntoTheAppointment()
	{
		// Clients is reduced to one row, so the DNI search in the picker yields exactly that
		// client.
		AddInTests.Sql("DELETE FROM Clients; INSERT INTO Clients (Identification, Name, Surname) VALUES ('12345678Z', 'Pepe', 'Pérez')");
		OutlookAppointment appointment = Add(calendar, 1, Pyme, "Visita comercial");
		OutlookInspector inspector = Click(appointment, "butSelectClient", form =>
		{
			Dialogs.Find<TextBox>(form, "txtDNI").Text = "12345678Z";
			Dialogs.Find<Button>(form, "butSearch").PerformClick();
			Dialogs.Find<Button>(form, "butSelect").PerformClick();
		});
		// The product picker is filled by typing the code, which lands as "00002" in Producto 1.
		Click(appointment, "butSelectProduct", form =>
		{
			Dialogs.Find<MaskedTextBox>(form, "txtCode").Text = "00002";
			Dialogs.Find<Button>(form, "butSelect").PerformClick();
		});

		// Cliente holds the client's name and surname joined by a space.
		Assert.Equal(new[] { "12345678Z", "Pepe Pérez", "00002" }, new[] { "DNI", "Cliente", "Producto 1" }.Select(f => Field(appointment, f)));
		// The next-appointments command is asserted enabled on the same inspector once a client is
		// set.
		Assert.True(ribbon.IsEnabled(ribbon.Load(AppointmentRibbon).Single(b => b.Id == "butNextClientAppointments"), inspector));
	}

	[Fact]
	public void PrintsTheAppointmentDetailToThePdfPrinter()
	{
		// New output is found by comparing with the PDFs already in the profile's PDF folder, so
		// files from earlier runs do not count.
		string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
		System.IO.Directory.CreateDirectory(folder);
		string[] before = System.IO.Directory.GetFiles(folder, "*.pdf");
		// Set 30 days ahead so the printed date checked below is that day, at the 10:00 start that
		// Add gives every appointment.
		OutlookAppointment appointment = Add(calendar, 30, Pyme, "Visita comercial", "DNI", "12345678Z", "Cliente", "Pepe Pérez",
			"Aproximación", "1", "Producto 1", "2", "Comentarios Cita", "Llamar antes");
		Click(appointment, "butPrintAppointment", null);

		string pdf = null;
		// The PDF appears after the click returns; the loop polls up to 60 times at 500 ms, about
		// 30 seconds, for a new file with content.
		for (int i = 0; i < 60 && pdf == null; i++)
		{
			System.Threading.Thread.Sleep(500);
			pdf = System.IO.Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault(f => new System.IO.FileInfo(f).Length > 0);
		}
		Assert.NotNull(pdf);
		// A file with content may still be growing, so half a second more passes before it is
		// read.
		System.Threading.Thread.Sleep(500);
		// pdftotext with - as output writes the text to standard output, which is read whole
		// before WaitForExit so a full pipe cannot stall the process.
		System.Diagnostics.Process text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
		string output = text.StandardOutput.ReadToEnd();
		text.WaitForExit();
		// Visita and Tarjeta are master descriptions, for Aproximación 1 and for product code 2
		// matched to the seeded '00002', so the report must print resolved descriptions rather
		// than codes.
		foreach (string expected in new[] { "Visita comercial", DateTime.Today.AddDays(30).ToString("dd/MM/yyyy"), "10:00", "12345678Z", "Pepe Pérez", "Visita", "Tarjeta", "Llamar antes" })
		{
			Assert.Contains(expected, output);
		}
	}
}

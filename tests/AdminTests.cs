/*
 * Exercises the administrator's new-appointment form; each test gets a fresh instance and so a
 * fresh form. The constructor registers a test mailbox user, two products, three one-value master
 * tables and one client, then shows the form and selects that mailbox. Controls are reached by
 * name through Get, Leave raises a control's Leave handlers, and Answer drives the modal dialogs
 * some buttons open. Writes are checked through the ItemQueue rows of the test mailbox, counted
 * before and after Accept, and through one query joining the queued appointment to its product
 * results.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AgeComAdministrador;
using Entities;
using MySqlConnector;
using RepositoryConnector;
using Xunit;

// Drives the Administrador form (003) on the test database, as ./run.sh admin shows it
[Collection("BaseDatos")]
public class AdminTests : IDisposable
{
	const string Smtp = "admin.test@agenda.local";
	readonly frmAddAppointment form = new frmAddAppointment();

	public AdminTests()
	{
		RepositoryManager.AddUser(Smtp, "ADMT1", "Prueba Administrador", null, null, null);
		RepositoryManager.AddMasterTable("Productos", new[] { new Duple { ID = "00007", Description = "Cuenta corriente" }, new Duple { ID = "00123", Description = "Hipoteca" } }, false);
		foreach (string master in new[] { "Aproximacion", "Motivo", "Acciones" })
			RepositoryManager.AddMasterTable(master, new[] { new Duple { ID = "1", Description = master + " 1" } }, false);
		Sql("DELETE FROM Clients WHERE Identification = '12345678Z'; INSERT INTO Clients (Identification, Name, Surname) VALUES ('12345678Z', 'María', 'López Ruiz')");
		form.Show();
		ComboBox mailbox = Get<ComboBox>("cmbMailbox");
		mailbox.SelectedItem = mailbox.Items.OfType<User>().Single(u => u.SmtpAddress == Smtp);
	}

	public void Dispose()
	{
		form.Close();
		form.Dispose();
	}

	[Fact]
	public void AcceptWritesTheChangeWithItsProducts()
	{
		long before = Count();
		Get<Control>("txtClientCode").Text = "12345678Z";
		Leave("txtClientCode");
		// Code 7 is padded to 00007 when the field is left, and its description is looked up.
		Get<Control>("txtProductCode1").Text = "7";
		Leave("txtProductCode1");
		Assert.Equal("00007", Get<Control>("txtProductCode1").Text);
		Assert.Equal("Cuenta corriente", Get<Control>("txtProductDescription1").Text);
		Answer(() => Get<Button>("butSelectProduct2").PerformClick(), f => Choose(f, "lvProducts", "00123"));
		Assert.Equal("Hipoteca", Get<Control>("txtProductDescription2").Text);
		Get<ComboBox>("cmbInit").SelectedItem = "10:00";
		// From 10:00 the end list reads 10:00, 10:15, 10:30, 11:00, so index 3 is the 11:00 end
		// checked below.
		Get<ComboBox>("cmbFinish").SelectedIndex = 3;
		Get<ComboBox>("cmbAprox").SelectedIndex = 1;

		Get<Button>("btAccept").PerformClick();

		Assert.Equal(before + 1, Count());
		// In order: client, name and surname, start, end, approximation, the source, source user
		// and source office the form writes, then the codes of the five product result rows by
		// Sequence. The codes are stored unpadded as 7 and 123, with empty strings for the three
		// unused rows.
		Assert.Equal("12345678Z|María López Ruiz|10:00:00|11:00:00|1|ADM|ADMIN|99999|7,123,,,",
			Sql("SELECT CONCAT_WS('|', a.Client, a.ClientName, TIME(a.Start), TIME(a.End), a.Aproximation, a.Source, a.SourceUser, a.SourceOffice, " +
				"(SELECT GROUP_CONCAT(IFNULL(r.Code, '') ORDER BY r.Sequence) FROM AppointmentResults r WHERE r.IdAppointment = a.Id)) " +
				"FROM ItemQueue q JOIN Appointments a ON a.Id = q.IdAppointment WHERE q.SmtpAddress = '" + Smtp + "' ORDER BY q.Id DESC LIMIT 1"));
		// A successful write clears the client from the form.
		Assert.Equal("", Get<Control>("txtClientName").Text);
	}

	[Fact]
	public void ClientSearchReturnsTheChoice()
	{
		Answer(() => Get<Button>("butSelectClient").PerformClick(), f =>
		{
			f.Controls.Find("txtSurname", true)[0].Text = "López R";
			((Button)f.Controls.Find("butSearch", true)[0]).PerformClick();
			Choose(f, "lvClients", "12345678Z");
		});

		Assert.Equal("12345678Z", Get<Control>("txtClientCode").Text);
		Assert.Equal("María López Ruiz", Get<Control>("txtClientName").Text);
	}

	[Fact]
	public void UnknownDniIsNotFound()
	{
		Get<Control>("txtClientCode").Text = "00000000T";
		string message = null;
		// Leaving an unknown DNI shows a message box, whose text is read through MessageText.
		Answer(() => Leave("txtClientCode"), f => message = MessageText(f));

		Assert.Equal("Cliente no localizado", message);
		Assert.Equal("", Get<Control>("txtClientName").Text);
	}

	[Fact]
	public void EmptyingAProductMovesTheNextOnesUp()
	{
		Get<Control>("txtProductCode1").Text = "00007";
		Get<Control>("txtProductCode2").Text = "00123";
		// Emptying slot 1 moves slot 2's code and description up and clears slot 2.
		Get<Control>("txtProductCode1").Text = "";

		Assert.Equal("00123", Get<Control>("txtProductCode1").Text);
		Assert.Equal("Hipoteca", Get<Control>("txtProductDescription1").Text);
		Assert.Equal("", Get<Control>("txtProductCode2").Text);
		Assert.Equal("", Get<Control>("txtProductDescription2").Text);
	}

	[Fact]
	public void EndTimesGoFromTheStartUntilEightPm()
	{
		Get<ComboBox>("cmbInit").SelectedItem = "18:30";

		// From 18:30 the steps are 15, 15, 30 and 30 minutes, and the list stops at 20:00.
		Assert.Equal(new[] { "18:30", "18:45", "19:00", "19:30", "20:00" },
			Get<ComboBox>("cmbFinish").Items.Cast<TimeItem>().Select(t => t.Time.ToString(@"h\:mm")));
	}

	[Fact]
	public void AcceptWithoutClientWritesNothing()
	{
		long before = Count();
		Get<ComboBox>("cmbInit").SelectedItem = "10:00";
		Get<ComboBox>("cmbFinish").SelectedIndex = 1;
		string message = null;
		Answer(() => Get<Button>("btAccept").PerformClick(), f => message = MessageText(f));

		Assert.Equal("Es necesario informar un empleado, fecha y cliente para una cita", message);
		Assert.Equal(before, Count());
	}

	/// <summary>
	/// Searches the whole control tree of the form and uses the first match.
	/// </summary>
	T Get<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

	/// <summary>
	/// OnLeave is invoked directly so the Leave handlers run without focus moving between controls.
	/// </summary>
	void Leave(string name) =>
		typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(name), new object[] { EventArgs.Empty });

	// Runs open, which shows a modal dialog, and answers that dialog once it is up; the dialog is closed afterwards
	static void Answer(Action open, Action<Form> answer)
	{
		using (var timer = new Timer { Interval = 100 })
		{
			// Ticks every 100 ms inside the modal loop that open starts, doing nothing until a
			// modal form is open.
			timer.Tick += (s, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (dialog == null) return;
				// Stopped before answering so the dialog is handled once; closing it if the answer
				// left it open lets open return.
				timer.Stop();
				answer(dialog);
				if (dialog.Visible) dialog.Close();
			};
			timer.Start();
			open();
		}
	}

	/// <summary>
	/// Selects the item whose text is the code and accepts; Single throws if the code is missing or
	/// repeated.
	/// </summary>
	static void Choose(Form dialog, string list, string code)
	{
		ListView view = (ListView)dialog.Controls.Find(list, true)[0];
		view.Items.Cast<ListViewItem>().Single(i => i.Text == code).Selected = true;
		((Button)dialog.Controls.Find("btAccept", true)[0]).PerformClick();
	}

	// Mono's MessageBox draws its text itself
	static string MessageText(Form box) =>
		(string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);

	/// <summary>
	/// The count comes back from Sql as a string and is parsed again here.
	/// </summary>
	static long Count() => Convert.ToInt64(Sql("SELECT COUNT(*) FROM ItemQueue WHERE SmtpAddress = '" + Smtp + "'"));

	/// <summary>
	/// Returns the first column of the first row as a string, or "" when the query yields no row.
	/// </summary>
	static string Sql(string sql)
	{
		using (var connection = new MySqlConnection("Server=127.0.0.1;Port=3307;Database=AgendaComercial;User ID=agenda;Password=agenda"))
		{
			connection.Open();
			return Convert.ToString(new MySqlCommand(sql, connection).ExecuteScalar());
		}
	}
}

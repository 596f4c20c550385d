using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AgendaComercial_AddIn;
using Entities;
using ExchangeSender;
using Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using OutlookStandIn;
using RepositoryConnector;
using Xunit;
using static AddInTests;

// Responde a los diálogos modales (MessageBox y formularios) que abre el complemento, desde un temporizador
// del bucle de mensajes del diálogo, y guarda el texto de cada uno.
sealed class Dialogs : IDisposable
{
	/// <summary>
	/// Answers are used in the order the dialogs are detected. Once the queue is empty, every
	/// further dialog gets Cancel.
	/// </summary>
	readonly Queue<Action<Form>> answers;
	/// <summary>
	/// A modal form stays in OpenForms until it closes. Without this set, a dialog still open on
	/// the next tick would be recorded and answered a second time.
	/// </summary>
	readonly HashSet<Form> seen = new HashSet<Form>();
	/// <summary>
	/// A WinForms Timer ticks on the UI message loop. ShowDialog and MessageBox keep pumping that
	/// loop, so Tick runs while the dialog blocks the action.
	/// </summary>
	readonly Timer timer = new Timer { Interval = 50 };
	/// <summary>
	/// Holds one entry per dialog, in the order the dialogs were detected.
	/// </summary>
	public readonly List<string> Shown = new List<string>();

	public Dialogs(params Action<Form>[] answers)
	{
		this.answers = new Queue<Action<Form>>(answers);
		timer.Tick += Tick;
		// Started before the action runs, so the first dialog it opens is already watched.
		timer.Start();
	}

	// Ejecuta la acción contestando a los diálogos que abra y devuelve el texto de cada uno
	public static List<string> Run(Action action, params Action<Form>[] answers)
	{
		// The using block stops the timer even when the action throws. Otherwise it would go on
		// answering the dialogs of later tests.
		using (Dialogs dialogs = new Dialogs(answers))
		{
			action();
			return dialogs.Shown;
		}
	}

	/// <summary>
	/// Searches nested controls too. Single throws when no control, or more than one, has that
	/// name.
	/// </summary>
	public static T Find<T>(Form form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true).Single();
	}

	/// <summary>
	/// Setting DialogResult on a modal form closes it with that result.
	/// </summary>
	public static Action<Form> Answer(DialogResult result)
	{
		return form => form.DialogResult = result;
	}

	// Elige un elemento de la lista del formulario y pulsa su botón Aceptar
	public static Action<Form> Choose(int index)
	{
		return form =>
		{
			// Controls holds only direct children, so the ListBox must sit directly on the form.
			// An index past the list throws.
			form.Controls.OfType<ListBox>().Single().SelectedIndex = index;
			((Button)form.AcceptButton).PerformClick();
		};
	}

	void Tick(object sender, EventArgs e)
	{
		// ToArray takes a snapshot, because answering closes forms and changes OpenForms during
		// the loop. Only visible modal forms are handled.
		foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToArray())
		{
			seen.Add(form);
			// Forms with a private msgbox_text field report that message text. Every other form
			// reports its caption.
			FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			Shown.Add(text != null ? (string)text.GetValue(form) : form.Text);
			(answers.Count > 0 ? answers.Dequeue() : Answer(DialogResult.Cancel))(form);
		}
	}

	public void Dispose()
	{
		timer.Dispose();
	}
}

// Menú PYME, vistas y reglas del explorador del complemento 004 en el sustituto de Outlook (issue 11)
[Collection("BaseDatos")]
public class AddInMenuTests : IDisposable
{
	OutlookApplication outlook;
	IEntryPoint addIn;

	/// <summary>
	/// xUnit builds a new instance for every test, so the database is seeded again before each one.
	/// </summary>
	public AddInMenuTests()
	{
		AddInTests.Seed();
	}

	public void Dispose()
	{
		// addIn stays null when Start failed before assigning it.
		addIn?.OnShutdown();
	}

	// Ana (U01) solo tiene la oficina 00001; Luis (U02) tiene 00001 y 00002 y elige la primera al arrancar
	void Start(string smtp)
	{
		outlook = new OutlookApplication(smtp, smtp);
		// The OK accepts the dialog that opens at startup. An unused answer is dropped with the
		// Dialogs instance.
		Dialogs.Run(() => addIn = AddInTests.Start(outlook), Dialogs.Answer(DialogResult.OK));
	}

	OutlookFolder Calendar
	{
		get { return outlook.NameSpace.CurrentMailbox.Calendar; }
	}

	OutlookFolder SharedCalendar(string smtp)
	{
		return (OutlookFolder)outlook.NameSpace.GetSharedDefaultFolder(outlook.NameSpace.CreateRecipient(smtp), Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar);
	}

	CommandBarPopup Menu
	{
		// Single fails when the menu bar holds no popup tagged PYMEMenu, or more than one.
		get { return outlook.ActiveExplorer().CommandBars.ActiveMenuBar.Controls.Cast<CommandBarControl>().OfType<CommandBarPopup>().Single(c => c.Tag == "PYMEMenu"); }
	}

	// Pulsa un botón del menú PYME y contesta a los diálogos que abra
	List<string> Click(string caption, params Action<Form>[] answers)
	{
		return Dialogs.Run(Menu.Controls[caption].Execute, answers);
	}

	[Fact]
	public void FirstSwitchToTheCommercialCalendarPreparesFieldsViewsAndMenus()
	{
		Start("ana@agenda.local");
		// Switching away first and then back raises the folder switch into the calendar. That
		// switch prepares its fields, views and menus.
		outlook.Explorer.SwitchTo(outlook.NameSpace.CurrentMailbox.DeletedItems);
		outlook.Explorer.SwitchTo(Calendar);

		OutlookUserDefinedProperties fields = (OutlookUserDefinedProperties)Calendar.UserDefinedProperties;
		Assert.Equal(49, fields.Count);
		Assert.Contains("'Visita'", fields.Find("Aproximación Descripción").Formula);
		Assert.Equal(new[] { "Día, Semana y Mes", "Citas Comerciales", "Citas Comerciales Atrasadas", "Citas Comerciales sin Hora", "Vista Búsqueda Cita" },
			((OutlookViews)Calendar.Views).All.Select(v => v.Name));
		Assert.Contains(new KeyValuePair<string, string>("Cliente", Dasl.PublicStrings + "Cliente"), ((OutlookTableView)Calendar.Views["Citas Comerciales sin Hora"]).GetColumns());
		Assert.Equal("&Cita comercial", outlook.ActiveExplorer().CommandBars["Standard"].FindControl(Type.Missing, 1106, Type.Missing, Type.Missing, true).Caption);
	}

	[Fact]
	public void NewCommercialAndStandardAppointmentButtons()
	{
		Start("ana@agenda.local");
		Click("Nueva cita comercial");
		Click("Nueva cita estándar");

		// Inspectors are listed in the order they opened: the commercial appointment first, then
		// the standard one.
		Assert.Equal(new[] { Pyme, "IPM.Appointment" }, outlook.Inspectors.Select(i => i.Item.MessageClass));
		Assert.All(outlook.Inspectors, i => Assert.Same(Calendar, i.Item.Folder));
	}

	[Fact]
	public void ViewButtonsShowTheirAppointments()
	{
		Start("ana@agenda.local");
		OutlookAppointment today = Add(Calendar, 0, Pyme, null, "Hora Asignada", "True");
		OutlookAppointment late = Add(Calendar, -1, Pyme, null, "Hora Asignada", "True");
		// This past appointment has a result, so it must not count as late.
		Add(Calendar, -1, Pyme, null, "Hora Asignada", "True", "Resultado Cita", "1");
		OutlookAppointment withoutHour = Add(Calendar, 2, Pyme, null, "Hora Asignada", "False");
		// A standard appointment never shows in the commercial views.
		Add(Calendar, -1, "IPM.Appointment", null);
		// An appointment in the office calendar only appears under the unassigned-office view.
		OutlookAppointment office = Add(SharedCalendar("oficina1@agenda.local"), 3, Pyme, null);

		Click("Hoy");
		Assert.Equal(new[] { today }, outlook.Explorer.VisibleItems);
		Click("Mis citas atrasadas");
		Assert.Equal(new[] { late }, outlook.Explorer.VisibleItems);
		Click("Mis citas sin hora");
		Assert.Equal(new[] { withoutHour }, outlook.Explorer.VisibleItems);
		Click("Citas sin asignar de la oficina");
		Assert.Equal("Citas Comerciales", outlook.Explorer.Folder.CurrentView.Name);
		Assert.Equal(new[] { office }, outlook.Explorer.VisibleItems);
	}

	[Fact]
	public void AssignToTheOfficeMovesToItsCalendar()
	{
		Start("ana@agenda.local");
		OutlookAppointment item = Add(Calendar, 1, Pyme, null, "Empleado Destino", "U01");
		outlook.Explorer.Select(new[] { item });

		Click("Asignar citas", Dialogs.Choose(0));

		OutlookAppointment moved = SharedCalendar("oficina1@agenda.local").Store.All.Single();
		Assert.Empty(Calendar.Store.All);
		// Assigning to the office clears the target employee.
		Assert.Equal("", Field(moved, "Empleado Destino"));
	}

	// La cita que el Administrador pone en la cola de la oficina y el servicio de envío manda a Exchange es la que
	// muestra el complemento; asignarla a un empleado que ya tiene una cita a esa hora pregunta antes
	[Fact]
	public void AdministratorAppointmentSentToTheOfficeIsShownAndAssignedToABusyUser()
	{
		// The appointment starts 20 days ahead at 10:00.
		DateTime start = DateTime.Today.AddDays(20).AddHours(10);
		string message;
		RepositoryManager.AddAppointmentChangeAdministrator(ChangeType.New, "oficina1@agenda.local", true, start, false, start.AddHours(1), 1, 1, null, "", "ADM", "ADMIN", null, "99999", null,
			"12345678A", "Juan Pérez", null, new[] { new AppointmentResult { ProductCode = 1 }, new AppointmentResult { ProductCode = 7 } }, out message);
		// Runs the sending service until the highest queue state for the office reaches Processed.
		// This relies on ItemState values growing as items advance.
		ServiceRunner.Run<ExchangeSenderService>(() => (int)ServiceRunner.Row("SELECT MAX(State) FROM ItemQueue WHERE SmtpAddress = 'oficina1@agenda.local'")[0] >= (int)ItemState.Processed);
		Start("ana@agenda.local");

		Click("Citas sin asignar de la oficina");
		OutlookAppointment sent = outlook.Explorer.VisibleItems.Single();
		Assert.Equal(new[] { "12345678A", "Juan Pérez", "00001", "00007" }, new[] { "DNI", "Cliente", "Producto 1", "Producto 2" }.Select(f => Field(sent, f)));
		// Puts another appointment in U02's calendar on the same day, so assigning there finds U02
		// busy.
		Add(SharedCalendar("luis@agenda.local"), 20, Pyme, null);
		outlook.Explorer.Select(new[] { sent });
		// Choose(2) picks the third list entry, and Yes confirms the busy prompt. shown[0] is the
		// chooser, shown[1] the availability question.
		List<string> shown = Click("Asignar citas", Dialogs.Choose(2), Dialogs.Answer(DialogResult.Yes));

		Assert.Contains("no tiene disponibilidad", shown[1]);
		OutlookAppointment moved = SharedCalendar("luis@agenda.local").Store.All.Single(i => Field(i, "DNI") == "12345678A");
		Assert.Equal("U02", Field(moved, "Empleado Destino"));
		Assert.Contains("Reasignada", moved.Categories);
	}

	[Fact]
	public void AssignRefusesAppointmentsWithResults()
	{
		Start("ana@agenda.local");
		OutlookAppointment item = Add(Calendar, 1, Pyme, null, "Resultado Cita", "1");
		outlook.Explorer.Select(new[] { item });

		// No answers are given, so the refusal message is closed with Cancel.
		Assert.Contains("cerrada", Click("Asignar citas").Single());
		Assert.Same(item, Calendar.Store.All.Single());
	}

	[Fact]
	public void AssignRefusesAppointmentsOfDifferentOffices()
	{
		Start("luis@agenda.local");
		outlook.Explorer.Select(new[] { Add(Calendar, 1, Pyme, null, "Oficina Destino", "00001"), Add(Calendar, 1, Pyme, null, "Oficina Destino", "00002") });

		Assert.Contains("distintas oficinas", Click("Asignar citas").Single());
		Assert.Equal(2, Calendar.Store.All.Count);
	}

	[Fact]
	public void ChangeOfficeAfterConfirmation()
	{
		Start("luis@agenda.local");
		CommandBarButton north = ((CommandBarPopup)Menu.Controls["Cambiar de oficina"]).Controls.Cast<CommandBarButton>().Single(b => b.Tag == "00002");

		Dialogs.Run(north.Execute, Dialogs.Answer(DialogResult.Yes));

		Assert.Equal("00002", OutlookManager.CurrentOffice.Code);
		Assert.Empty(OutlookManager.CurrentOfficeUsers);
		Assert.Equal("&PYME - Oficina Norte", Menu.Caption);
		Assert.Equal(MsoButtonState.msoButtonDown, north.State);
		// CommandBar controls are 1-based, so Controls[1] is the first office button.
		Assert.Equal(MsoButtonState.msoButtonUp, ((CommandBarButton)((CommandBarPopup)Menu.Controls["Cambiar de oficina"]).Controls[1]).State);
	}

	[Fact]
	public void PasteInTheSameCalendarClearsTheUnassignedHour()
	{
		Start("ana@agenda.local");
		OutlookAppointment item = Add(Calendar, 1, Pyme, null, "Hora Asignada", "False");
		item.Categories = "Sin Asignar Hora";
		outlook.Explorer.Select(new[] { item });

		Assert.True(outlook.Explorer.Copy());
		Assert.True(outlook.Explorer.Paste());

		Assert.Equal(2, Calendar.Store.All.Count);
		Assert.All(Calendar.Store.All, i => Assert.Equal("True", Field(i, "Hora Asignada")));
		Assert.All(Calendar.Store.All, i => Assert.Null(i.Categories));
	}

	[Fact]
	public void MoveToAnotherCalendarBecomesAssignAfterConfirmation()
	{
		Start("ana@agenda.local");
		OutlookFolder target = SharedCalendar("luis@agenda.local");
		outlook.Explorer.Select(new[] { Add(Calendar, 40, Pyme, null) });

		// Moving to another user's calendar asks first. Yes turns the move into an assignment to
		// that user.
		Assert.Contains("se mantiene la Fecha", Dialogs.Run(() => outlook.Explorer.MoveSelectionTo(target), Dialogs.Answer(DialogResult.Yes)).Single());

		OutlookAppointment moved = target.Store.All.Single();
		Assert.Empty(Calendar.Store.All);
		Assert.Equal("U02", Field(moved, "Empleado Destino"));
		Assert.Contains("Reasignada", moved.Categories);
	}

	[Fact]
	public void MoveRefusesResultsPlainCalendarsAndOtherOffices()
	{
		Start("luis@agenda.local");
		OutlookFolder plain = outlook.NameSpace.AddMailbox("plain@agenda.local", "Normal", false).Calendar;
		OutlookFolder ana = SharedCalendar("ana@agenda.local");
		OutlookAppointment withResult = Add(Calendar, 1, Pyme, null, "Resultado Cita", "1");
		OutlookAppointment north = Add(Calendar, 1, Pyme, null, "Oficina Destino", "00002");

		outlook.Explorer.Select(new[] { withResult });
		Assert.Contains("tiene Resultado", Dialogs.Run(() => outlook.Explorer.MoveSelectionTo(ana)).Single());
		outlook.Explorer.Select(new[] { north });
		Assert.Contains("Calendario no Profesional", Dialogs.Run(() => outlook.Explorer.MoveSelectionTo(plain)).Single());
		Assert.Contains("no pertenece a la oficina de destino", Dialogs.Run(() => outlook.Explorer.MoveSelectionTo(ana)).Single());
		// Each refused move leaves both appointments where they were.
		Assert.Equal(2, Calendar.Store.All.Count);
	}

	// Avisa al eliminarla de la lista, pero no mientras está abierta en su ventana
	[Fact]
	public void DeletingACommercialAppointmentWithResultsWarnsUnlessItIsOpen()
	{
		Start("ana@agenda.local");
		OutlookAppointment item = Add(Calendar, 1, Pyme, null, "Resultado Cita", "1");
		outlook.Explorer.Select(new[] { item });
		item.Display(false);
		outlook.Inspectors.Single().Close();

		Assert.Contains("con resultado", Dialogs.Run(outlook.Explorer.DeleteSelection, Dialogs.Answer(DialogResult.No)).Single());
		Assert.Same(item, Calendar.Store.All.Single());
		item.Display(false);
		// While the item is open in its inspector, deleting raises no warning, so no answers are
		// passed.
		Assert.Empty(Dialogs.Run(outlook.Explorer.DeleteSelection));
		outlook.Inspectors.Single().Close();
		// Checked only after the inspector is closed.
		Assert.Empty(Calendar.Store.All);
	}

	[Fact]
	public void ContextMenusOfACommercialCalendar()
	{
		Start("ana@agenda.local");
		outlook.Explorer.Select(new[] { Add(Calendar, 1, Pyme, null) });

		CommandBar itemMenu = outlook.Explorer.ShowItemContextMenu();
		// 1-based index: the third control of the item context menu.
		Assert.Equal("Asignar citas", itemMenu.Controls[3].Caption);
		Click("Mis citas sin hora");
		// In the no-hour view, the control with ID 1106 is hidden. This is the same control the
		// Standard bar shows as "&Cita comercial".
		Assert.False(outlook.Explorer.ShowViewContextMenu().FindControl(Type.Missing, 1106, Type.Missing, Type.Missing, false).Visible);
	}
}

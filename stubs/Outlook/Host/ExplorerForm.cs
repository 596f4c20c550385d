// Sustituye a la ventana del explorador de Outlook: las barras de comandos como menús, las carpetas, las
// citas que muestra la vista actual, los paneles de tareas y las acciones del usuario que lanzan los eventos
// del explorador (cambiar de carpeta, seleccionar, copiar, pegar, mover, eliminar, abrir, menús contextuales).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using OutlookStandIn;

namespace OutlookHost
{
    internal class ExplorerForm : Form
    {
        private readonly OutlookApplication application;
        private readonly OutlookExplorer explorer;
        private readonly Ribbon ribbon;
        private readonly Dictionary<OutlookInspector, InspectorForm> inspectorForms = new Dictionary<OutlookInspector, InspectorForm>();
        private readonly MenuStrip menu = new MenuStrip();
        /// <summary>
        /// A flat list holding only the user's own calendar, Deleted Items and any opened shared
        /// calendars, where Outlook shows the whole folder tree.
        /// </summary>
        private readonly ListBox folders = new ListBox { Dock = DockStyle.Left, Width = 260 };
        private readonly ListView items = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, HideSelection = false };
        private readonly Label header = new Label { Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft };
        /// <summary>
        /// One bottom panel that shows a single task pane at a time, where Outlook docks custom
        /// task panes on the right by default and can show several at once.
        /// </summary>
        private readonly Panel taskPanes = new Panel { Dock = DockStyle.Bottom, Height = 260, Visible = false };
        private bool menuPending;
        private bool loading;

        public ExplorerForm(OutlookApplication application, Ribbon ribbon)
        {
            this.application = application;
            this.ribbon = ribbon;
            explorer = application.Explorer;
            Text = "Outlook - " + application.NameSpace.CurrentMailbox.DisplayName;
            // Lo bastante grande para el panel de búsqueda de citas entero junto a la lista de carpetas
            Size = new Size(1440, 900);

            ToolStrip actions = new ToolStrip();
            actions.Items.Add("Abrir", null, (s, e) => Run(OpenSelected));
            actions.Items.Add("Copiar", null, (s, e) => Run(() => explorer.Copy()));
            actions.Items.Add("Pegar", null, (s, e) => Run(() => explorer.Paste()));
            actions.Items.Add("Mover a otra carpeta...", null, (s, e) => Run(MoveSelected));
            actions.Items.Add("Eliminar", null, (s, e) => Run(explorer.DeleteSelection));
            actions.Items.Add("Abrir calendario de otro buzón...", null, (s, e) => Run(OpenSharedCalendar));

            Controls.Add(items);
            Controls.Add(header);
            Controls.Add(taskPanes);
            Controls.Add(folders);
            Controls.Add(actions);
            Controls.Add(menu);
            MainMenuStrip = menu;

            folders.SelectedIndexChanged += (s, e) => { if (!loading && folders.SelectedItem != null) Run(() => explorer.SwitchTo((OutlookFolder)folders.SelectedItem)); };
            items.SelectedIndexChanged += (s, e) => { if (!loading) Run(() => explorer.Select(items.SelectedItems.Cast<ListViewItem>().Select(i => (OutlookAppointment)i.Tag))); };
            items.DoubleClick += (s, e) => Run(OpenSelected);
            items.MouseUp += Items_MouseUp;
            explorer.Changed += (s, e) => LoadItems();
            ((CommandBarSet)explorer.CommandBars).Changed += (s, e) => ScheduleMenu();
            explorer.TaskPaneChanged += (s, e) => ShowTaskPane(e.Pane);
            application.NameSpace.SharedCalendarsChanged += (s, e) => LoadFolders();
            application.InspectorOpened += (s, e) => ShowInspector(e.Inspector, e.Modal);

            LoadFolders();
            LoadItems();
            LoadMenu();
            // Outlook se abre en el calendario como si el usuario hubiera ido a él
            Shown += (s, e) => Run(explorer.ShowCurrentFolder);
        }

        #region Menús de las barras de comandos

        private void ScheduleMenu()
        {
            if (!menuPending && IsHandleCreated)
            {
                menuPending = true;
                BeginInvoke((Action)LoadMenu);
            }
        }

        /// <summary>
        /// Only the active menu bar becomes top-level menus; every other visible bar that has
        /// controls becomes a drop-down named after the bar, where Outlook would draw a toolbar.
        /// </summary>
        private void LoadMenu()
        {
            menuPending = false;
            menu.Items.Clear();
            foreach (OfficeCommandBar bar in ((CommandBarSet)explorer.CommandBars).Bars.Where(b => b.Visible))
            {
                if (bar == explorer.CommandBars.ActiveMenuBar)
                {
                    menu.Items.AddRange(ToMenuItems(bar.ControlList).ToArray());
                }
                else if (bar.ControlList.Count > 0)
                {
                    ToolStripMenuItem barItem = new ToolStripMenuItem("Barra " + bar.Name);
                    barItem.DropDownItems.AddRange(ToMenuItems(bar.ControlList).ToArray());
                    menu.Items.Add(barItem);
                }
            }
        }

        private IEnumerable<ToolStripItem> ToMenuItems(OfficeControls controls)
        {
            foreach (OfficeControl control in controls.All.Where(c => c.Visible))
            {
                if (control.BeginGroup)
                {
                    yield return new ToolStripSeparator();
                }
                ToolStripMenuItem item = new ToolStripMenuItem(control.Caption);
                OfficeCommandBarPopup popup = control as OfficeCommandBarPopup;
                if (popup != null)
                {
                    item.DropDownItems.AddRange(ToMenuItems(popup.ControlList).ToArray());
                }
                else
                {
                    item.Checked = ((OfficeCommandBarButton)control).State == MsoButtonState.msoButtonDown;
                    item.Click += (s, e) => Run(control.Execute);
                }
                yield return item;
            }
        }

        private void Items_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Run(() =>
                {
                    ListViewItem hit = items.GetItemAt(e.X, e.Y);
                    if (hit != null && !hit.Selected)
                    {
                        items.SelectedItems.Clear();
                        hit.Selected = true;
                    }
                    OfficeCommandBar bar = (OfficeCommandBar)(hit != null ? explorer.ShowItemContextMenu() : explorer.ShowViewContextMenu());
                    ContextMenuStrip strip = new ContextMenuStrip();
                    strip.Items.AddRange(ToMenuItems(bar.ControlList).ToArray());
                    strip.Show(items, e.Location);
                });
            }
        }

        #endregion

        #region Carpetas y citas

        private void LoadFolders()
        {
            loading = true;
            Mailbox own = application.NameSpace.CurrentMailbox;
            folders.Items.Clear();
            folders.Items.Add(own.Calendar);
            folders.Items.Add(own.DeletedItems);
            foreach (OutlookFolder folder in application.NameSpace.SharedCalendars)
            {
                folders.Items.Add(folder);
            }
            folders.SelectedItem = explorer.Folder;
            loading = false;
        }

        /// <summary>Citas de la vista actual; una vista de tabla muestra las columnas de su XML.</summary>
        private void LoadItems()
        {
            loading = true;
            if (folders.SelectedItem != explorer.Folder)
            {
                folders.SelectedItem = explorer.Folder;
            }
            // Calendar views are also listed as table rows, with the mode and date shown only in
            // the header, where Outlook draws a day, week or month grid.
            OutlookView view = explorer.Folder.CurrentView;
            header.Text = string.Format("{0} - Vista: {1}{2}", explorer.Folder, view.Name,
                view is OutlookCalendarView ? string.Format(" ({0}, {1:dd/MM/yyyy})", ((OutlookCalendarView)view).CalendarViewMode, ((OutlookCalendarView)view).Date) : string.Empty);
            OutlookTableView tableView = view as OutlookTableView;
            IList<KeyValuePair<string, string>> columns = tableView != null ? tableView.GetColumns() : new List<KeyValuePair<string, string>>();
            if (columns.Count == 0)
            {
                columns = new[] { "Subject:Asunto", "Start:Inicio", "End:Fin", "Categories:Categorías", "MessageClass:Clase de mensaje" }
                    .Select(c => new KeyValuePair<string, string>(c.Split(':')[1], c.Split(':')[0])).ToList();
            }
            HashSet<OutlookAppointment> selected = new HashSet<OutlookAppointment>(((OutlookSelection)explorer.Selection).Items);
            items.BeginUpdate();
            items.Clear();
            foreach (KeyValuePair<string, string> column in columns)
            {
                items.Columns.Add(column.Key, 150);
            }
            foreach (OutlookAppointment item in explorer.VisibleItems)
            {
                ListViewItem row = new ListViewItem(columns.Select(c => Format(item.Properties.Get(Dasl.Canonical(c.Value)))).ToArray()) { Tag = item };
                items.Items.Add(row);
                row.Selected = selected.Contains(item);
            }
            items.EndUpdate();
            loading = false;
        }

        private static string Format(object value)
        {
            if (value is DateTime)
            {
                // Uses a fixed day/month/year format, where Outlook follows the Windows regional
                // settings.
                return ((DateTime)value).ToString("dd/MM/yyyy HH:mm");
            }
            return value is string[] ? string.Join("; ", (string[])value) : Convert.ToString(value);
        }

        private void OpenSelected()
        {
            foreach (ListViewItem row in items.SelectedItems.Cast<ListViewItem>().ToArray())
            {
                ((OutlookAppointment)row.Tag).Display(false);
            }
        }

        private OutlookFolder ChooseFolder(string title)
        {
            List<OutlookFolder> list = new List<OutlookFolder> { application.NameSpace.CurrentMailbox.Calendar, application.NameSpace.CurrentMailbox.DeletedItems };
            list.AddRange(application.NameSpace.SharedCalendars);
            using (Form dialog = new Form { Text = title, Size = new Size(360, 300), StartPosition = FormStartPosition.CenterParent })
            {
                ListBox choice = new ListBox { Dock = DockStyle.Fill };
                choice.Items.AddRange(list.ToArray());
                Button ok = new Button { Text = "Aceptar", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dialog.Controls.Add(choice);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                return dialog.ShowDialog(this) == DialogResult.OK ? choice.SelectedItem as OutlookFolder : null;
            }
        }

        /// <summary>Lo que en Outlook es arrastrar la selección a otra carpeta.</summary>
        private void MoveSelected()
        {
            OutlookFolder target = ChooseFolder("Mover a la carpeta");
            if (target != null)
            {
                explorer.MoveSelectionTo(target);
            }
        }

        private void OpenSharedCalendar()
        {
            using (Form dialog = new Form { Text = "Abrir calendario de otro buzón", Size = new Size(360, 110), StartPosition = FormStartPosition.CenterParent })
            {
                TextBox address = new TextBox { Dock = DockStyle.Top };
                Button ok = new Button { Text = "Aceptar", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dialog.Controls.Add(address);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OutlookFolder folder = (OutlookFolder)application.NameSpace.GetSharedDefaultFolder(application.NameSpace.CreateRecipient(address.Text.Trim()), Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar);
                    explorer.SwitchTo(folder);
                }
            }
        }

        #endregion

        #region Paneles de tareas y ventanas de elementos

        private void ShowTaskPane(Microsoft.Office.Tools.CustomTaskPane pane)
        {
            if (pane.Visible)
            {
                taskPanes.Controls.Clear();
                pane.Control.Dock = DockStyle.Fill;
                taskPanes.Controls.Add(pane.Control);
                taskPanes.Visible = true;
            }
            else if (taskPanes.Controls.Contains(pane.Control))
            {
                taskPanes.Controls.Remove(pane.Control);
                taskPanes.Visible = false;
            }
        }

        private void ShowInspector(OutlookInspector inspector, bool modal)
        {
            InspectorForm form;
            if (inspectorForms.TryGetValue(inspector, out form))
            {
                form.Activate();
                return;
            }
            form = new InspectorForm(inspector, ribbon);
            inspectorForms[inspector] = form;
            form.FormClosed += (s, e) => { inspectorForms.Remove(inspector); inspector.Close(); };
            if (modal)
            {
                form.ShowDialog(this);
            }
            else
            {
                form.Show(this);
            }
        }

        #endregion

        /// <summary>Ejecuta una acción del usuario; un error se muestra como lo haría Outlook.</summary>
        internal static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                MessageBox.Show(ex.Message, "Outlook", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

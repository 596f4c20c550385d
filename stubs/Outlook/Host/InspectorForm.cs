// Sustituye a la ventana de un elemento de Outlook (inspector): los campos de la cita, sus campos de usuario
// y los controles de la cinta del complemento, cuyas funciones de devolución de llamada llama por nombre.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OutlookStandIn;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    internal class InspectorForm : Form
    {
        /// <summary>
        /// Every item gets the appointment inspector's ribbon, whatever its message class, whereas
        /// Outlook asks the add-in for other ribbon IDs for other inspectors, such as a meeting
        /// request's.
        /// </summary>
        private const string AppointmentRibbon = "Microsoft.Outlook.Appointment";

        private readonly OutlookInspector inspector;
        private readonly Ribbon ribbon;
        private readonly OutlookAppointment item;
        private readonly FlowLayoutPanel ribbonPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 70, AutoScroll = true };
        private readonly Dictionary<RibbonItem, Button> ribbonButtons = new Dictionary<RibbonItem, Button>();
        private readonly TextBox subject = new TextBox { Width = 400 };
        private readonly DateTimePicker start = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm", Width = 160 };
        private readonly DateTimePicker end = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm", Width = 160 };
        private readonly TextBox categories = new TextBox { Width = 400 };
        private readonly DataGridView fields = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public InspectorForm(OutlookInspector inspector, Ribbon ribbon)
        {
            this.inspector = inspector;
            this.ribbon = ribbon;
            item = inspector.Item;
            Size = new Size(700, 600);

            FlowLayoutPanel main = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 120, FlowDirection = FlowDirection.LeftToRight };
            main.Controls.AddRange(new Control[]
            {
                new Label { Text = "Asunto:", Width = 90 }, subject,
                new Label { Text = "Inicio:", Width = 90 }, start, new Label { Text = "Fin:", Width = 40 }, end,
                new Label { Text = "Categorías:", Width = 90 }, categories,
                new Label { Text = "Clase: " + item.MessageClass, AutoSize = true },
            });
            main.SetFlowBreak(subject, true);
            main.SetFlowBreak(end, true);
            main.SetFlowBreak(categories, true);
            fields.Columns.Add("Campo", "Campo");
            fields.Columns.Add("Valor", "Valor");
            fields.Columns[0].ReadOnly = true;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            Button save = new Button { Text = "Guardar y cerrar", AutoSize = true };
            save.Click += (s, e) => ExplorerForm.Run(() => { ApplyFields(); item.Save(); Close(); });
            Button delete = new Button { Text = "Eliminar", AutoSize = true };
            delete.Click += (s, e) => ExplorerForm.Run(Delete);
            buttons.Controls.Add(save);
            buttons.Controls.Add(delete);

            Controls.Add(fields);
            Controls.Add(main);
            Controls.Add(ribbonPanel);
            Controls.Add(buttons);

            ribbon.UI.Invalidated += Ribbon_Invalidated;
            FormClosed += (s, e) => ribbon.UI.Invalidated -= Ribbon_Invalidated;
            LoadFields();
            ExplorerForm.Run(LoadRibbon);
        }

        #region Cinta

        private void LoadRibbon()
        {
            foreach (IGrouping<string, RibbonItem> group in ribbon.Load(AppointmentRibbon).GroupBy(i => i.Group))
            {
                if (group.Key != null)
                {
                    ribbonPanel.Controls.Add(new Label { Text = group.Key + ":", AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
                }
                foreach (RibbonItem ribbonItem in group)
                {
                    Button button = new Button { AutoSize = true };
                    RibbonItem current = ribbonItem;
                    button.Click += (s, e) => ExplorerForm.Run(() =>
                    {
                        ApplyFields();
                        ribbon.Click(current, inspector);
                        LoadFields();
                        RefreshRibbon();
                    });
                    ribbonButtons[ribbonItem] = button;
                    ribbonPanel.Controls.Add(button);
                }
            }
            RefreshRibbon();
        }

        private void Ribbon_Invalidated(object sender, EventArgs e)
        {
            ExplorerForm.Run(RefreshRibbon);
        }

        /// <summary>Vuelve a pedir al complemento la etiqueta y el estado de los controles.</summary>
        private void RefreshRibbon()
        {
            foreach (KeyValuePair<RibbonItem, Button> pair in ribbonButtons)
            {
                pair.Value.Text = ribbon.GetLabel(pair.Key);
                pair.Value.Visible = ribbon.IsVisible(pair.Key, inspector);
                pair.Value.Enabled = ribbon.IsEnabled(pair.Key, inspector);
            }
        }

        #endregion

        #region Campos

        /// <summary>Muestra la cita: sus campos y los campos de texto de la carpeta más los que ya tiene.</summary>
        private void LoadFields()
        {
            Text = (string.IsNullOrEmpty(item.Subject) ? "Sin título" : item.Subject) + " - Cita";
            subject.Text = item.Subject;
            start.Value = item.Start;
            end.Value = item.End;
            categories.Text = item.Categories;
            IEnumerable<string> folderFields = ((OutlookUserDefinedProperties)item.Folder.UserDefinedProperties).All
                .Where(f => f.Type == Outlook.OlUserPropertyType.olText).Select(f => f.Name);
            IEnumerable<string> itemFields = item.Properties.Keys.Where(k => k.StartsWith("string:")).Select(k => k.Substring(7));
            fields.Rows.Clear();
            foreach (string name in folderFields.Concat(itemFields).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                fields.Rows.Add(name, Convert.ToString(item.Properties.Get("string:" + name)));
            }
        }

        /// <summary>Pasa a la cita lo que el usuario ha escrito (sin guardarla).</summary>
        private void ApplyFields()
        {
            fields.EndEdit();
            item.Subject = subject.Text;
            item.Start = start.Value;
            item.End = end.Value;
            item.Categories = categories.Text;
            foreach (DataGridViewRow row in fields.Rows)
            {
                string name = (string)row.Cells[0].Value;
                string value = Convert.ToString(row.Cells[1].Value);
                if (item.Properties.Has("string:" + name) || value.Length > 0)
                {
                    item.PropertyAccessor.SetProperty(Dasl.PublicStrings + name, value);
                }
            }
        }

        /// <summary>Eliminar desde la ventana: BeforeDelete y, si nadie lo cancela, a Elementos eliminados.</summary>
        private void Delete()
        {
            if (!item.Saved)
            {
                Close();
            }
            else if (item.RaiseBeforeDelete())
            {
                item.Delete();
                Close();
            }
        }

        #endregion
    }
}

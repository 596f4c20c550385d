// Sustituye a las vistas de carpeta de Outlook (Views, TableView, CalendarView) y a los objetos Table, Row
// y Columns de Folder.GetTable, sobre las citas del almacén del sustituto de Exchange.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    #region Vistas

    public abstract class OutlookView : Outlook.View
    {
        protected OutlookView(OutlookFolder folder, string name)
        {
            Folder = folder;
            Name = name;
        }

        public OutlookFolder Folder { get; private set; }
        public string Name { get; private set; }
        public abstract Outlook.OlViewType ViewType { get; }

        /// <summary>Condición DASL (sin "@SQL=") que deben cumplir las citas que muestra la vista.</summary>
        public string Filter { get; set; }

        /// <summary>Hace de la vista la vista actual de su carpeta.</summary>
        public void Apply()
        {
            Folder.CurrentView = this;
            Folder.Session.Application.Explorer.OnViewChanged(Folder);
        }

        /// <summary>
        /// Nothing is stored here. Outlook's View.Save persists the view, but this only tells the
        /// explorer that the folder's view changed.
        /// </summary>
        public void Save()
        {
            Folder.Session.Application.Explorer.OnViewChanged(Folder);
        }

        /// <summary>Indica si la vista muestra la cita.</summary>
        public virtual bool Shows(OutlookAppointment item)
        {
            try
            {
                return item.Matches(Filter);
            }
            catch (COMException)
            {
                // Una vista con un filtro que no se puede evaluar no muestra nada
                return false;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>Vista de tabla: sus columnas vienen del XML de la vista (column/heading, column/prop).</summary>
    public class OutlookTableView : OutlookView, Outlook.TableView
    {
        internal OutlookTableView(OutlookFolder folder, string name) : base(folder, name)
        {
        }

        public override Outlook.OlViewType ViewType
        {
            get { return Outlook.OlViewType.olTableView; }
        }

        public string XML { get; set; }
        public bool AllowInCellEditing { get; set; }
        public bool LockUserChanges { get; set; }
        public bool ShowNewItemRow { get; set; }

        /// <summary>Columnas (encabezado, propiedad) del XML de la vista; vacío si no tiene.</summary>
        public IList<KeyValuePair<string, string>> GetColumns()
        {
            List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
            if (!string.IsNullOrEmpty(XML))
            {
                foreach (XElement column in XDocument.Parse(XML).Descendants().Where(e => e.Name.LocalName == "column"))
                {
                    XElement prop = column.Elements().FirstOrDefault(e => e.Name.LocalName == "prop");
                    XElement heading = column.Elements().FirstOrDefault(e => e.Name.LocalName == "heading");
                    if (prop != null)
                    {
                        columns.Add(new KeyValuePair<string, string>(heading != null ? heading.Value : prop.Value, prop.Value.Trim()));
                    }
                }
            }
            return columns;
        }
    }

    /// <summary>Vista de calendario: muestra el día o el mes de la fecha actual de la vista.</summary>
    public class OutlookCalendarView : OutlookView, Outlook.CalendarView
    {
        internal OutlookCalendarView(OutlookFolder folder, string name) : base(folder, name)
        {
            CalendarViewMode = Outlook.OlCalendarViewMode.olCalendarViewMonth;
            Date = DateTime.Today;
        }

        public override Outlook.OlViewType ViewType
        {
            get { return Outlook.OlViewType.olCalendarView; }
        }

        public Outlook.OlCalendarViewMode CalendarViewMode { get; set; }
        public DateTime Date { get; private set; }

        public void GoToDate(DateTime Date)
        {
            this.Date = Date.Date;
        }

        public override bool Shows(OutlookAppointment item)
        {
            DateTime from = Date;
            DateTime to;
            switch (CalendarViewMode)
            {
                case Outlook.OlCalendarViewMode.olCalendarViewDay:
                    to = from.AddDays(1);
                    break;
                default:
                    from = new DateTime(from.Year, from.Month, 1);
                    to = from.AddMonths(1);
                    break;
            }
            return item.Start < to && item.End > from && base.Shows(item);
        }
    }

    /// <summary>Vistas de una carpeta (índices desde 1).</summary>
    public class OutlookViews : Outlook.Views
    {
        private readonly List<OutlookView> views = new List<OutlookView>();
        private readonly OutlookFolder folder;

        internal OutlookViews(OutlookFolder folder)
        {
            this.folder = folder;
        }

        public IList<OutlookView> All
        {
            get { return views.ToArray(); }
        }

        public int Count
        {
            get { return views.Count; }
        }

        public Outlook.View this[object Index]
        {
            get { return views[IndexOf(Index)]; }
        }

        internal void AddView(OutlookView view)
        {
            views.Add(view);
        }

        /// <summary>Vista de tabla nueva (el complemento solo añade vistas de tabla).</summary>
        public Outlook.View Add(string Name, Outlook.OlViewType ViewType, Outlook.OlViewSaveOption SaveOption)
        {
            // ViewType and SaveOption are ignored, so every new view is a table view. Outlook's
            // Views.Add builds a view of the requested type.
            OutlookView view = new OutlookTableView(folder, Name);
            views.Add(view);
            return view;
        }

        public void Remove(object Index)
        {
            OutlookView view = views[IndexOf(Index)];
            views.Remove(view);
            if (folder.CurrentView == view)
            {
                folder.CurrentView = views[0];
                folder.Session.Application.Explorer.OnViewChanged(folder);
            }
        }

        private int IndexOf(object index)
        {
            if (index is int)
            {
                // An int index is not range-checked here. An index of 0 or one past Count fails
                // with the list's ArgumentOutOfRangeException rather than the COM error Outlook
                // raises.
                return (int)index - 1;
            }
            int i = views.FindIndex(v => string.Equals(v.Name, (string)index, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
            {
                throw new COMException("No se encuentra la vista " + index);
            }
            return i;
        }
    }

    #endregion

    #region Tablas

    /// <summary>Instantánea de las citas que cumplían la restricción al pedir la tabla.</summary>
    public class OutlookTable : Outlook.Table
    {
        private readonly IList<OutlookAppointment> rows;
        /// <summary>
        /// The table starts with no columns, so a row can be read only by names added through
        /// Columns.Add. A table from Outlook's Folder.GetTable comes with default columns such as
        /// EntryID and Subject.
        /// </summary>
        private readonly OutlookColumns columns = new OutlookColumns();
        private int position;

        internal OutlookTable(IList<OutlookAppointment> rows)
        {
            this.rows = rows;
        }

        public Outlook.Columns Columns
        {
            get { return columns; }
        }

        public bool EndOfTable
        {
            get { return position >= rows.Count; }
        }

        public int GetRowCount()
        {
            return rows.Count;
        }

        public Outlook.Row GetNextRow()
        {
            return EndOfTable ? null : new OutlookRow(rows[position++], columns);
        }
    }

    public class OutlookColumns : Outlook.Columns
    {
        internal readonly List<string> Names = new List<string>();

        /// <summary>
        /// This returns nothing. Outlook's Columns.Add returns the new Column.
        /// </summary>
        public void Add(string Name)
        {
            Names.Add(Name);
        }
    }

    /// <summary>Fila de una tabla, por nombre de columna (las fechas en hora local).</summary>
    public class OutlookRow : Outlook.Row
    {
        private readonly OutlookAppointment item;
        private readonly OutlookColumns columns;

        internal OutlookRow(OutlookAppointment item, OutlookColumns columns)
        {
            this.item = item;
            this.columns = columns;
        }

        public object this[object Index]
        {
            get
            {
                // Only a string name works here, and an int column index fails the cast. Outlook's
                // Row indexer also takes a 1-based column number.
                string name = columns.Names.FirstOrDefault(n => string.Equals(n, (string)Index, StringComparison.OrdinalIgnoreCase));
                if (name == null)
                {
                    throw new COMException("La columna no está en la tabla: " + Index);
                }
                object value = item.Properties.Get(Dasl.Canonical(name));
                return value is string[] ? string.Join("; ", (string[])value) : value;
            }
        }
    }

    #endregion
}

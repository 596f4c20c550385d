// Sustituye a las barras de comandos de Office (CommandBars, CommandBar, CommandBarControls, botones y menús
// emergentes) del explorador de Outlook: las barras integradas, los controles que añade el complemento,
// sus clics y las acciones de los controles integrados.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace OutlookStandIn
{
    /// <summary>Barras de comandos del explorador (por nombre).</summary>
    public class CommandBarSet : CommandBars
    {
        private readonly List<OfficeCommandBar> bars = new List<OfficeCommandBar>();
        private readonly OutlookExplorer explorer;

        internal CommandBarSet(OutlookExplorer explorer)
        {
            this.explorer = explorer;
        }

        /// <summary>Se lanza cuando cambia cualquier control de las barras (para volver a dibujar los menús).</summary>
        public event EventHandler Changed;

        public IList<OfficeCommandBar> Bars
        {
            get { return bars.ToArray(); }
        }

        internal OfficeCommandBar AddBar(string name)
        {
            OfficeCommandBar bar = new OfficeCommandBar(explorer, name) { Set = this };
            bars.Add(bar);
            return bar;
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public CommandBar this[object Index]
        {
            get
            {
                // Index is cast to string, so a number fails here, whereas Office's CommandBars
                // also accepts a 1-based position.
                OfficeCommandBar bar = bars.FirstOrDefault(b => string.Equals(b.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
                if (bar == null)
                {
                    throw new COMException("No se encuentra la barra de comandos " + Index);
                }
                return bar;
            }
        }

        public CommandBar ActiveMenuBar
        {
            // This is always the first bar added, rather than whichever menu bar Office reports as
            // active, and it throws if no bar has been added yet.
            get { return bars[0]; }
        }

        /// <summary>
        /// Type, Tag and Visible are ignored and only Id is matched, searching each bar in the
        /// order added, including its popups; Office also filters on the other three arguments.
        /// </summary>
        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible)
        {
            return bars.Select(b => b.FindControl(Type, Id, Tag, Visible, true)).FirstOrDefault(c => c != null);
        }
    }

    public class OfficeCommandBar : CommandBar
    {
        internal OfficeCommandBar(OutlookExplorer explorer, string name)
        {
            Explorer = explorer;
            Name = name;
            Visible = true;
            ControlList = new OfficeControls(this);
        }

        internal OutlookExplorer Explorer { get; private set; }
        internal CommandBarSet Set { get; set; }
        public OfficeControls ControlList { get; private set; }
        public string Name { get; private set; }
        public bool Visible { get; set; }

        public CommandBarControls Controls
        {
            get { return ControlList; }
        }

        /// <summary>Control con el identificador dado (el complemento solo busca por Id).</summary>
        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive)
        {
            return ControlList.Find((int)Id, (bool)Recursive);
        }

        internal OfficeControl AddBuiltIn(MsoControlType type, int id, string caption)
        {
            return ControlList.AddControl(type, id, caption);
        }

        internal OfficeCommandBarPopup AddBuiltInPopup(int id, string caption)
        {
            return (OfficeCommandBarPopup)AddBuiltIn(MsoControlType.msoControlPopup, id, caption);
        }

        internal void OnChanged()
        {
            if (Set != null)
            {
                Set.OnChanged();
            }
        }
    }

    /// <summary>Controles de una barra o de un menú emergente (índices desde 1 o por título).</summary>
    public class OfficeControls : CommandBarControls
    {
        private readonly List<OfficeControl> controls = new List<OfficeControl>();

        internal OfficeControls(OfficeCommandBar bar)
        {
            Bar = bar;
        }

        internal OfficeCommandBar Bar { get; private set; }

        public IList<OfficeControl> All
        {
            get { return controls.ToArray(); }
        }

        public int Count
        {
            get { return controls.Count; }
        }

        public CommandBarControl this[object Index]
        {
            get
            {
                OfficeControl control = Index is int ? controls[(int)Index - 1]
                    : controls.FirstOrDefault(c => string.Equals(c.Caption.Replace("&", ""), ((string)Index).Replace("&", ""), StringComparison.OrdinalIgnoreCase));
                if (control == null)
                {
                    throw new COMException("No se encuentra el control " + Index);
                }
                return control;
            }
        }

        /// <summary>Añade al final un botón o un menú emergente propio (sin Id) del complemento.</summary>
        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            // Id, Parameter, Before and Temporary are ignored, whereas Office inserts the control
            // ahead of the Before position and adds the built-in control when a built-in Id is
            // given.
            return AddControl((MsoControlType)Type, 1, string.Empty);
        }

        internal OfficeControl AddControl(MsoControlType type, int id, string caption)
        {
            OfficeControl control = type == MsoControlType.msoControlPopup ? (OfficeControl)new OfficeCommandBarPopup(this, id) : new OfficeCommandBarButton(this, id);
            control.Caption = caption;
            controls.Add(control);
            Bar.OnChanged();
            return control;
        }

        internal OfficeControl Find(int id, bool recursive)
        {
            foreach (OfficeControl control in controls)
            {
                if (control.Id == id)
                {
                    return control;
                }
                OfficeCommandBarPopup popup = control as OfficeCommandBarPopup;
                if (recursive && popup != null)
                {
                    OfficeControl found = popup.ControlList.Find(id, true);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        public IEnumerator GetEnumerator()
        {
            return controls.ToArray().GetEnumerator();
        }
    }

    public abstract class OfficeControl : CommandBarControl
    {
        private string caption = string.Empty;
        private bool visible = true;
        private bool beginGroup;

        protected OfficeControl(OfficeControls owner, int id)
        {
            Owner = owner;
            Id = id;
        }

        internal OfficeControls Owner { get; private set; }
        public int Id { get; private set; }
        public string Tag { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; Owner.Bar.OnChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Owner.Bar.OnChanged(); }
        }

        public bool BeginGroup
        {
            get { return beginGroup; }
            set { beginGroup = value; Owner.Bar.OnChanged(); }
        }

        public abstract void Execute();

        public override string ToString()
        {
            return Caption;
        }
    }

    /// <summary>Botón: Execute (o el clic del usuario) lanza Click y, si nadie cancela, la acción integrada del control.</summary>
    public class OfficeCommandBarButton : OfficeControl, CommandBarButton
    {
        private MsoButtonState state;

        internal OfficeCommandBarButton(OfficeControls owner, int id) : base(owner, id)
        {
        }

        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public MsoButtonStyle Style { get; set; }
        public stdole.IPictureDisp Picture { get; set; }

        public MsoButtonState State
        {
            get { return state; }
            set { state = value; Owner.Bar.OnChanged(); }
        }

        public override void Execute()
        {
            bool cancelDefault = false;
            Click?.Invoke(this, ref cancelDefault);
            Action action = Owner.Bar.Explorer.BuiltInAction(Id);
            if (!cancelDefault && action != null)
            {
                action();
            }
        }
    }

    public class OfficeCommandBarPopup : OfficeControl, CommandBarPopup
    {
        internal OfficeCommandBarPopup(OfficeControls owner, int id) : base(owner, id)
        {
            ControlList = new OfficeControls(owner.Bar);
        }

        public OfficeControls ControlList { get; private set; }

        public CommandBarControls Controls
        {
            get { return ControlList; }
        }

        public override void Execute()
        {
        }

        internal OfficeControl AddBuiltIn(MsoControlType type, int id, string caption)
        {
            return ControlList.AddControl(type, id, caption);
        }
    }
}

// Sustituye al explorador de Outlook (Explorer, Selection): la carpeta y la vista actuales, la selección,
// las barras de comandos y las acciones del usuario (cambiar de carpeta, seleccionar, copiar, pegar, mover,
// eliminar, abrir, menús contextuales) con los eventos que Outlook lanza en cada una.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    /// <summary>Selección del explorador (índices desde 1).</summary>
    public class OutlookSelection : Outlook.Selection
    {
        private readonly OutlookAppointment[] items;

        internal OutlookSelection(IEnumerable<OutlookAppointment> items)
        {
            this.items = items.ToArray();
        }

        public IList<OutlookAppointment> Items
        {
            get { return items; }
        }

        public int Count
        {
            get { return items.Length; }
        }

        public object this[object Index]
        {
            get { return items[(int)Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class OutlookExplorer : Outlook.Explorer
    {
        #region Controles integrados

        /// <summary>Identificador del botón integrado "Nueva cita".</summary>
        private const int NewAppointmentId = 1106;
        private const int CopyId = 19;
        private const int PasteId = 22;
        private const int DeleteId = 478;

        #endregion

        private readonly OutlookApplication application;
        private OutlookFolder currentFolder;
        private OutlookSelection selection = new OutlookSelection(new OutlookAppointment[0]);
        private OutlookSelection clipboard;
        private OutlookFolder watchedFolder;

        internal OutlookExplorer(OutlookApplication application, OutlookFolder folder)
        {
            this.application = application;
            currentFolder = folder;
            Watch(folder);
            CommandBars = BuildCommandBars();
        }

        public event Outlook.ExplorerEvents_10_FolderSwitchEventHandler FolderSwitch;
        public event Outlook.ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
        public event Outlook.ExplorerEvents_10_BeforeItemPasteEventHandler BeforeItemPaste;
        public event Outlook.ExplorerEvents_10_BeforeItemCopyEventHandler BeforeItemCopy;

        /// <summary>Se lanza cuando cambia lo que muestra el explorador (carpeta, vista o citas).</summary>
        public event EventHandler Changed;

        /// <summary>Se lanza cuando un panel de tareas se muestra u oculta.</summary>
        public event EventHandler<TaskPaneEventArgs> TaskPaneChanged;

        #region Explorer

        public CommandBars CommandBars { get; private set; }

        public Outlook.MAPIFolder CurrentFolder
        {
            get { return currentFolder; }
            set { SwitchTo((OutlookFolder)value); }
        }

        /// <summary>Vista actual de la carpeta actual.</summary>
        public object CurrentView
        {
            get { return currentFolder.CurrentView; }
            set
            {
                currentFolder.CurrentView = (OutlookView)value;
                OnViewChanged(currentFolder);
            }
        }

        public Outlook.Selection Selection
        {
            get { return selection; }
        }

        #endregion

        #region Acciones del usuario

        public OutlookFolder Folder
        {
            get { return currentFolder; }
        }

        /// <summary>Citas que muestra la vista actual de la carpeta actual, por fecha de inicio.</summary>
        public IList<OutlookAppointment> VisibleItems
        {
            get { return currentFolder.Store.All.Where(i => currentFolder.CurrentView.Shows(i)).OrderBy(i => i.Start).ToList(); }
        }

        /// <summary>Cambia de carpeta: vacía la selección y lanza FolderSwitch.</summary>
        public void SwitchTo(OutlookFolder folder)
        {
            if (folder != currentFolder)
            {
                currentFolder = folder;
                Watch(folder);
                selection = new OutlookSelection(new OutlookAppointment[0]);
                ShowCurrentFolder();
            }
        }

        /// <summary>Muestra la carpeta actual como cuando el usuario va a ella: lanza FolderSwitch y SelectionChange.</summary>
        public void ShowCurrentFolder()
        {
            FolderSwitch?.Invoke();
            SelectionChange?.Invoke();
            OnChanged();
        }

        /// <summary>Selecciona citas de la carpeta actual y lanza SelectionChange.</summary>
        public void Select(IEnumerable<OutlookAppointment> items)
        {
            selection = new OutlookSelection(items);
            SelectionChange?.Invoke();
        }

        /// <summary>Copiar: lanza BeforeItemCopy y, si no se cancela, guarda la selección en el portapapeles.</summary>
        public bool Copy()
        {
            bool cancel = false;
            BeforeItemCopy?.Invoke(ref cancel);
            if (!cancel)
            {
                clipboard = selection;
            }
            return !cancel;
        }

        /// <summary>Pegar en la carpeta actual: lanza BeforeItemPaste y, si no se cancela, copia allí lo copiado.</summary>
        public bool Paste()
        {
            if (clipboard == null || clipboard.Count == 0)
            {
                return false;
            }
            if (!RaiseBeforeItemPaste(clipboard, currentFolder))
            {
                return false;
            }
            foreach (OutlookAppointment item in clipboard.Items.Where(i => i.Saved))
            {
                item.CopyTo(currentFolder);
            }
            return true;
        }

        /// <summary>Arrastrar la selección a otra carpeta: lanza BeforeItemPaste y, si no se cancela, mueve las citas.</summary>
        public bool MoveSelectionTo(OutlookFolder target)
        {
            if (selection.Count == 0)
            {
                return false;
            }
            if (!RaiseBeforeItemPaste(selection, target))
            {
                return false;
            }
            foreach (OutlookAppointment item in selection.Items.Where(i => i.Saved))
            {
                item.Move(target);
            }
            Select(new OutlookAppointment[0]);
            return true;
        }

        /// <summary>Lanza BeforeItemPaste: devuelve false si algún controlador lo cancela.</summary>
        private bool RaiseBeforeItemPaste(OutlookSelection content, OutlookFolder target)
        {
            object clipboardContent = content;
            bool cancel = false;
            BeforeItemPaste?.Invoke(ref clipboardContent, target, ref cancel);
            return !cancel;
        }

        /// <summary>Eliminar la selección: lanza BeforeDelete en cada cita y elimina las que no se cancelan.</summary>
        public void DeleteSelection()
        {
            List<OutlookAppointment> kept = new List<OutlookAppointment>();
            foreach (OutlookAppointment item in selection.Items.Where(i => i.Saved))
            {
                if (item.RaiseBeforeDelete())
                {
                    item.Delete();
                }
                else
                {
                    kept.Add(item);
                }
            }
            Select(kept);
        }

        /// <summary>Nueva cita en el calendario actual (o en el del usuario) con el formulario por defecto de la carpeta, y la abre.</summary>
        private void NewAppointment()
        {
            OutlookFolder folder = currentFolder.Kind == Outlook.OlDefaultFolders.olFolderCalendar ? currentFolder : application.NameSpace.CurrentMailbox.Calendar;
            folder.CreateAppointment(folder.FormMessageClass).Display(false);
        }

        /// <summary>Menú contextual sobre la selección: lanza ItemContextMenuDisplay con la barra que se va a mostrar.</summary>
        public CommandBar ShowItemContextMenu()
        {
            OfficeCommandBar bar = new OfficeCommandBar(this, "Context Menu");
            bar.AddBuiltIn(MsoControlType.msoControlButton, CopyId, "&Copiar");
            bar.AddBuiltIn(MsoControlType.msoControlButton, DeleteId, "&Eliminar");
            application.RaiseItemContextMenuDisplay(bar, selection);
            return bar;
        }

        /// <summary>Menú contextual sobre la vista: lanza ViewContextMenuDisplay con la barra que se va a mostrar.</summary>
        public CommandBar ShowViewContextMenu()
        {
            OfficeCommandBar bar = new OfficeCommandBar(this, "Context Menu");
            bar.AddBuiltIn(MsoControlType.msoControlButton, NewAppointmentId, "&Nueva cita");
            bar.AddBuiltIn(MsoControlType.msoControlButton, PasteId, "&Pegar");
            application.RaiseViewContextMenuDisplay(bar, currentFolder.CurrentView);
            return bar;
        }

        /// <summary>Acción de un control integrado (por su identificador); null si no tiene.</summary>
        internal Action BuiltInAction(int id)
        {
            switch (id)
            {
                case NewAppointmentId: return NewAppointment;
                case CopyId: return () => Copy();
                case PasteId: return () => Paste();
                case DeleteId: return DeleteSelection;
                default: return null;
            }
        }

        #endregion

        #region Notificaciones

        internal void OnViewChanged(OutlookFolder folder)
        {
            if (folder == currentFolder)
            {
                OnChanged();
            }
        }

        internal void OnTaskPaneChanged(Microsoft.Office.Tools.CustomTaskPane pane)
        {
            TaskPaneChanged?.Invoke(this, new TaskPaneEventArgs(pane));
        }

        private void Watch(OutlookFolder folder)
        {
            if (watchedFolder != null)
            {
                watchedFolder.Store.Changed -= Store_Changed;
            }
            watchedFolder = folder;
            folder.Store.Changed += Store_Changed;
        }

        private void Store_Changed(object sender, EventArgs e)
        {
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        /// <summary>Barras integradas del explorador que configura el complemento: la barra de menús (Acciones), la estándar (Nuevo) y la avanzada.</summary>
        private CommandBarSet BuildCommandBars()
        {
            CommandBarSet bars = new CommandBarSet(this);
            OfficeCommandBarPopup actions = bars.AddBar("Menu Bar").AddBuiltInPopup(30131, "A&cciones");
            actions.AddBuiltIn(MsoControlType.msoControlButton, NewAppointmentId, "&Nueva cita");
            OfficeCommandBarPopup standardNew = bars.AddBar("Standard").AddBuiltInPopup(30037, "&Nuevo");
            standardNew.AddBuiltIn(MsoControlType.msoControlButton, NewAppointmentId, "&Cita");
            bars.AddBar("Advanced");
            return bars;
        }
    }

    public class TaskPaneEventArgs : EventArgs
    {
        public TaskPaneEventArgs(Microsoft.Office.Tools.CustomTaskPane pane)
        {
            Pane = pane;
        }

        public Microsoft.Office.Tools.CustomTaskPane Pane { get; private set; }
    }
}

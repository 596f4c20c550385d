// Sustituye al runtime de VSTO (Microsoft.Office.Tools.Common y Microsoft.Office.Tools.Outlook,
// Microsoft.VisualStudio.Tools.Applications.Runtime y Microsoft.VisualStudio.Tools.Office): la clase base
// del complemento, el punto de entrada que el host llama y los paneles de tareas personalizados.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
        }
    }

    /// <summary>Lo que el runtime de VSTO llama, en este orden: Initialize, InitializeDataBindings, FinishInitialization y, al descargar, OnShutdown.</summary>
    public interface IEntryPoint
    {
        void Initialize(IServiceProvider hostContext);
        void InitializeDataBindings();
        void FinishInitialization();
        void OnShutdown();
    }

    public interface IHostItemProvider
    {
    }
}

namespace Microsoft.VisualStudio.Tools.Office
{
    public interface IOfficeEntryPoint
    {
    }
}

namespace Microsoft.Office.Tools
{
    /// <summary>Panel de tareas personalizado, acoplado a la ventana del explorador activo.</summary>
    public class CustomTaskPane : IDisposable
    {
        private readonly OutlookStandIn.OutlookExplorer explorer;
        private bool visible;

        internal CustomTaskPane(UserControl control, OutlookStandIn.OutlookExplorer explorer)
        {
            Control = control;
            this.explorer = explorer;
        }

        public UserControl Control { get; private set; }
        public Microsoft.Office.Core.MsoCTPDockPosition DockPosition { get; set; }
        public Microsoft.Office.Core.MsoCTPDockPositionRestrict DockPositionRestrict { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible != value)
                {
                    visible = value;
                    // Unlike VSTO's CustomTaskPane, which also raises a VisibleChanged event, this
                    // setter only tells the explorer, and only when the value really changes.
                    explorer.OnTaskPaneChanged(this);
                }
            }
        }

        public void Dispose()
        {
            Visible = false;
            Control.Dispose();
        }
    }

    /// <summary>Paneles de tareas del complemento.</summary>
    public class CustomTaskPaneCollection : IDisposable
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();
        private readonly IServiceProvider hostContext;

        public CustomTaskPaneCollection(Microsoft.VisualStudio.Tools.Applications.Runtime.IHostItemProvider hostItemProvider, IServiceProvider hostContext, string primaryCookie, object container, string identifier)
        {
            this.hostContext = hostContext;
        }

        /// <summary>Panel en el explorador activo de la aplicación del contexto del host (el título no se muestra).</summary>
        public CustomTaskPane Add(UserControl control, string title)
        {
            Microsoft.Office.Interop.Outlook.Application application = (Microsoft.Office.Interop.Outlook.Application)hostContext.GetService(typeof(Microsoft.Office.Interop.Outlook.Application));
            // The cast means the host context must resolve Application to this stub's
            // OutlookApplication, or an InvalidCastException is thrown.
            CustomTaskPane pane = new CustomTaskPane(control, (OutlookStandIn.OutlookExplorer)application.ActiveExplorer());
            panes.Add(pane);
            return pane;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
            foreach (CustomTaskPane pane in panes)
            {
                pane.Dispose();
            }
            panes.Clear();
        }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    /// <summary>Caché de datos del documento; en un complemento de Outlook no hay ninguno (DataHost es null).</summary>
    public interface IDataHost
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostObject);
        void StartCaching(object hostObject, string memberName);
        void StopCaching(object hostObject, string memberName);
        bool IsCached(object hostObject, string memberName);
        bool NeedsFill(object hostObject, string memberName);
    }

    /// <summary>Clase base de ThisAddIn. El host la arranca a través de IEntryPoint.</summary>
    public class OutlookAddIn : Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint
    {
        protected OutlookAddIn(string primaryCookie, string identifier)
        {
        }

        protected IServiceProvider HostContext { get; private set; }

        protected object ItemProvider
        {
            get { return null; }
        }

        protected IDataHost DataHost
        {
            get { return null; }
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            // primaryCookie is ignored here, so the host item is looked up by type alone. With
            // OutlookApplication as context, any type it implements gives back the application
            // itself, and any other type gives null.
            return (T)HostContext.GetService(type);
        }

        protected void BeginInit()
        {
        }

        protected void EndInit()
        {
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected virtual Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return null;
        }

        /// <summary>Lo que Office pide al cargar el complemento para sus cintas.</summary>
        public Microsoft.Office.Core.IRibbonExtensibility RequestRibbon()
        {
            return CreateRibbonExtensibilityObject();
        }

        void Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint.Initialize(IServiceProvider hostContext)
        {
            HostContext = hostContext;
            Initialize();
        }

        void Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint.InitializeDataBindings()
        {
            InitializeDataBindings();
        }

        void Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint.FinishInitialization()
        {
            FinishInitialization();
        }

        void Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint.OnShutdown()
        {
            OnShutdown();
        }
    }
}

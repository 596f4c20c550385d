// Sustituye a Outlook.exe con el runtime de VSTO: abre la sesión del usuario de la configuración (sobre el almacén del sustituto de Exchange),
// carga el complemento por nombre en su propio dominio de aplicación (con su .dll.config, como VSTO),
// lo arranca a través de IEntryPoint y muestra el explorador.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Outlook;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using OutlookStandIn;

namespace OutlookHost
{
    internal static class Program
    {
        private static readonly string[] SettingNames = { "User", "UserName", "AddInAssembly", "AddInDirectory", "Categories" };

        [STAThread]
        private static int Main(string[] args)
        {
            AppDomain current = AppDomain.CurrentDomain;
            if (current.GetData("AddInAssembly") == null)
            {
                // Dominio por defecto: crear el dominio del complemento con su configuración y ejecutar allí el host
                string addInAssembly = ConfigurationManager.AppSettings["AddInAssembly"];
                string addInDirectory = Path.GetFullPath(Path.Combine(current.BaseDirectory, ConfigurationManager.AppSettings["AddInDirectory"] ?? string.Empty));
                string addInConfig = Path.Combine(addInDirectory, addInAssembly + ".dll.config");
                AppDomainSetup setup = new AppDomainSetup
                {
                    ApplicationBase = addInDirectory,
                    ConfigurationFile = File.Exists(addInConfig) ? addInConfig : current.SetupInformation.ConfigurationFile,
                };
                AppDomain domain = AppDomain.CreateDomain("AddIn", null, setup);
                foreach (string name in SettingNames)
                {
                    domain.SetData(name, ConfigurationManager.AppSettings[name] ?? string.Empty);
                }
                domain.SetData("HostDirectory", current.BaseDirectory);
                return domain.ExecuteAssembly(Assembly.GetExecutingAssembly().Location, args);
            }
            current.AssemblyResolve += ResolveFromHostDirectory;
            return Run();
        }

        private static string Setting(string name)
        {
            return (string)AppDomain.CurrentDomain.GetData(name);
        }

        /// <summary>Lo que no está junto al complemento se busca junto al host.</summary>
        private static Assembly ResolveFromHostDirectory(object sender, ResolveEventArgs e)
        {
            string path = Path.Combine(Setting("HostDirectory"), new AssemblyName(e.Name).Name + ".dll");
            return File.Exists(path) ? Assembly.LoadFrom(path) : null;
        }

        private static int Run()
        {
            OutlookApplication application = new OutlookApplication(Setting("User"), Setting("UserName"));
            foreach (string category in Split(Setting("Categories")))
            {
                ((OutlookCategories)application.NameSpace.Categories).Add(category);
            }

            IEntryPoint addIn = null;
            Ribbon ribbon = new Ribbon(null);
            try
            {
                addIn = CreateAddIn(Setting("AddInAssembly"));
                // Orden de VSTO: Initialize, la cinta, InitializeDataBindings, FinishInitialization (Startup)
                addIn.Initialize(application);
                ribbon = new Ribbon(((OutlookAddIn)addIn).RequestRibbon());
                addIn.InitializeDataBindings();
                addIn.FinishInitialization();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                MessageBox.Show("No se ha podido cargar el complemento " + Setting("AddInAssembly") + ":\n" + (ex.InnerException ?? ex).Message,
                    "Outlook", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            using (ExplorerForm form = new ExplorerForm(application, ribbon))
            {
                form.FormClosed += (s, e) =>
                {
                    if (addIn != null)
                    {
                        // Called every time the window closes, unlike Outlook, whose default fast
                        // shutdown ends the process without raising the add-in's Shutdown.
                        addIn.OnShutdown();
                    }
                };
                Application.Run(form);
            }
            return 0;
        }

        /// <summary>Crea la clase del complemento marcada con StartupObjectAttribute.</summary>
        private static IEntryPoint CreateAddIn(string assemblyName)
        {
            Assembly assembly = Assembly.Load(assemblyName);
            Type type = assembly.GetTypes().First(t => typeof(IEntryPoint).IsAssignableFrom(t) && t.GetCustomAttributes(typeof(StartupObjectAttribute), false).Length > 0);
            return (IEntryPoint)Activator.CreateInstance(type);
        }

        private static string[] Split(string list)
        {
            return (list ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
        }
    }
}

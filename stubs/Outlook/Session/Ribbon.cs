// Sustituye a la cinta de Office en las ventanas de elementos: lee el XML de GetCustomUI del complemento
// y llama a sus funciones de devolución de llamada por nombre (onLoad, onAction, getLabel, getVisible,
// getEnabled, getPressed), como hace Office.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace OutlookStandIn
{
    /// <summary>Control de la cinta que recibe una función de devolución de llamada: su contexto es la ventana del elemento.</summary>
    public class RibbonControl : IRibbonControl
    {
        internal RibbonControl(object context)
        {
            Context = context;
        }

        public object Context { get; private set; }
    }

    /// <summary>La cinta cargada: el complemento la invalida para que Office vuelva a pedir etiquetas y estados.</summary>
    public class RibbonUI : IRibbonUI
    {
        public event EventHandler Invalidated;

        public void Invalidate()
        {
            Invalidated?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Botón de la cinta, con los atributos de su XML.</summary>
    public class RibbonItem
    {
        internal RibbonItem(XElement element, string group)
        {
            Group = group;
            Attributes = element.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
        }

        public string Group { get; private set; }
        public IDictionary<string, string> Attributes { get; private set; }

        public string Id
        {
            get { return Attribute("id"); }
        }

        public string Attribute(string name)
        {
            string value;
            return Attributes.TryGetValue(name, out value) ? value : null;
        }
    }

    /// <summary>La cinta que da el complemento (IRibbonExtensibility) para cada tipo de ventana.</summary>
    public class Ribbon
    {
        private readonly IRibbonExtensibility extensibility;
        private readonly Dictionary<string, IList<RibbonItem>> loaded = new Dictionary<string, IList<RibbonItem>>();

        public Ribbon(IRibbonExtensibility extensibility)
        {
            this.extensibility = extensibility;
            UI = new RibbonUI();
        }

        public RibbonUI UI { get; private set; }

        /// <summary>Controles de la cinta para el tipo de ventana dado (p.ej. "Microsoft.Outlook.Appointment"); la primera vez llama a GetCustomUI y a onLoad.</summary>
        public IList<RibbonItem> Load(string ribbonId)
        {
            IList<RibbonItem> items;
            if (!loaded.TryGetValue(ribbonId, out items))
            {
                items = new List<RibbonItem>();
                string xml = extensibility == null ? null : extensibility.GetCustomUI(ribbonId);
                if (!string.IsNullOrEmpty(xml))
                {
                    XElement root = XDocument.Parse(xml).Root;
                    foreach (XElement element in root.Descendants().Where(e => e.Name.LocalName == "button"))
                    {
                        XElement group = element.Ancestors().FirstOrDefault(a => a.Name.LocalName == "group");
                        string groupLabel = group == null ? null : (string)group.Attribute("label");
                        RibbonItem item = new RibbonItem(element, groupLabel);
                        if (item.Id != null)
                        {
                            items.Add(item);
                        }
                    }
                    string onLoad = (string)root.Attribute("onLoad");
                    if (onLoad != null)
                    {
                        Invoke(onLoad, UI);
                    }
                }
                loaded[ribbonId] = items;
            }
            return items;
        }

        public string GetLabel(RibbonItem item)
        {
            return item.Attribute("label");
        }

        public bool IsVisible(RibbonItem item, object context)
        {
            return GetFlag(item, context, "getVisible");
        }

        public bool IsEnabled(RibbonItem item, object context)
        {
            return GetFlag(item, context, "getEnabled");
        }

        /// <summary>El usuario pulsa el botón: onAction(control).</summary>
        public void Click(RibbonItem item, object context)
        {
            Invoke(item.Attribute("onAction"), new RibbonControl(context));
        }

        private bool GetFlag(RibbonItem item, object context, string getter)
        {
            string callback = item.Attribute(getter);
            return callback == null || (bool)Invoke(callback, new RibbonControl(context));
        }

        private object Invoke(string name, params object[] args)
        {
            MethodInfo method = extensibility.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            if (method == null)
            {
                throw new COMException(string.Format("No se encuentra la función de devolución de llamada \"{0}\" del complemento.", name));
            }
            try
            {
                return method.Invoke(extensibility, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}

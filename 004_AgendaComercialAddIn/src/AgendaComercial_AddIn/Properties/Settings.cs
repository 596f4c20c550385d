using System.Collections.Specialized;
using System.Configuration;

namespace AgendaComercial_AddIn.Properties
{
    // En Mono, el proveedor de configuración por defecto lee los valores de "<ejecutable de entrada>.config"
    // (OutlookHost.exe.config, xunit.console.exe.config) y no del .config del dominio del complemento, que es
    // donde los deja VSTO (AgendaComercial_AddIn.dll.config). Este proveedor los lee del .config del dominio.
    [SettingsProvider(typeof(DomainConfigSettingsProvider))]
    internal sealed partial class Settings
    {
    }

    /// <summary>
    /// Lee los valores de la sección applicationSettings de Settings en el .config del dominio actual.
    /// </summary>
    internal class DomainConfigSettingsProvider : SettingsProvider
    {
        public override string ApplicationName { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            // Registers under a fixed name, whatever name is passed in.
            base.Initialize("DomainConfigSettingsProvider", config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            // ConfigurationManager reads the .config of the current domain, which is the whole
            // point of this provider.
            ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/" + typeof(Settings).FullName);
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                SettingElement element = section == null ? null : section.Settings.Get(property.Name);
                // With no section or no element, SerializedValue stays unset and the property's
                // default value is used.
                if (element != null)
                {
                    value.SerializedValue = element.Value.ValueXml.InnerText;
                }
                values.Add(value);
            }
            return values;
        }

        /// <summary>
        /// Intentionally writes nothing, so saving these settings persists no value.
        /// </summary>
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
        }
    }
}

using System;
using System.ComponentModel;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

// The tests share one database, one masters service and the WinForms message loop: run them one after another
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// The compiler finds this attribute by its full name, so declaring it here lets
	/// [ModuleInitializer] work on frameworks that lack it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}

// Mono's settings provider reads the entry assembly's config, and the xunit test domain has none:
// load each applicationSettings section of Tests.dll.config into its Settings class.
internal static class TestSettings
{
	[ModuleInitializer]
	internal static void Load()
	{
		foreach (var section in XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Root.Element("applicationSettings").Elements())
		{
			string name = section.Name.LocalName;
			// The assembly name is the first segment of the section name, so
			// "Foo.Properties.Settings" loads from assembly "Foo"; an unknown type throws.
			var settings = (ApplicationSettingsBase)Type.GetType(name + ", " + name.Split('.')[0], true).GetProperty("Default").GetValue(null);
			foreach (var setting in section.Elements("setting"))
			{
				string key = setting.Attribute("name").Value;
				// Values are parsed with the invariant culture.
				settings[key] = TypeDescriptor.GetConverter(settings.Properties[key].PropertyType).ConvertFromInvariantString(setting.Element("value").Value);
			}
		}
	}
}

using System;
using System.IO;
using System.Reflection;
using AgendaComercial_AddIn;
using AgendaComercial_AddIn.Masters;

// Perfil nuevo para arrancar el complemento en una prueba: %APPDATA% (XDG_CONFIG_HOME en Mono) y la caché de maestros,
// cuya ruta fija MasterTableList de forma estática la primera vez que se usa la clase en el proceso.
static class AddInProfile
{
	public static string Create(string name)
	{
		string profile = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
		// Mono takes ApplicationData from XDG_CONFIG_HOME, so each call gets its own empty
		// settings folder.
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", profile);
		string cache = Path.Combine(profile, "AgendaComercial", "Cache");
		Directory.CreateDirectory(cache);
		// MastersPath is static and fixed on first use. Overwriting it points the cache at this
		// profile.
		typeof(MasterTableList).GetField("MastersPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, cache);
		// Drops masters loaded under an earlier profile.
		OutlookManager.MasterTableList.Clear();
		return profile;
	}
}

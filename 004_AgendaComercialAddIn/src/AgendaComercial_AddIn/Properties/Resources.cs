/*
 * Exposes four PNG images embedded in the assembly as Bitmap properties. Every read of a property
 * loads the resource again and returns a new Bitmap owned by the caller.
 */
using System.Drawing;
using System.IO;

namespace AgendaComercial_AddIn.Properties
{
    /// <summary>
    /// Imágenes del complemento, incrustadas en el ensamblado (carpeta Resources).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap ImportanceLow
        {
            get { return GetImage("ImportanceLow"); }
        }

        internal static Bitmap ImportanceNormal
        {
            get { return GetImage("ImportanceNormal"); }
        }

        internal static Bitmap ImportanceHigh
        {
            get { return GetImage("ImportanceHigh"); }
        }

        internal static Bitmap Search
        {
            get { return GetImage("Search"); }
        }

        private static Bitmap GetImage(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("AgendaComercial_AddIn.Resources." + name + ".png"))
            using (Bitmap image = new Bitmap(stream))
            {
                // GDI+ needs a Bitmap's source stream open for the Bitmap's whole life. Copying
                // into a fresh Bitmap removes that dependency, so the stream and the first Bitmap
                // can be disposed here.
                return new Bitmap(image);
            }
        }
    }
}

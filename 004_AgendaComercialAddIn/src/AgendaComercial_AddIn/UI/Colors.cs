/*
 * Shared background colours for form fields: the system window and control colours, plus a fixed
 * light blue for mandatory fields.
 */
using System.Drawing;

namespace AgendaComercial_AddIn.UI
{
    internal abstract class Colors
    {
        public static readonly Color DefaultBackColor = SystemColors.Window;
        public static readonly Color MandatoryBackColor = Color.FromArgb(230, 245, 255);
        public static readonly Color ReadOnlyBackColor = SystemColors.Control;
    }
}

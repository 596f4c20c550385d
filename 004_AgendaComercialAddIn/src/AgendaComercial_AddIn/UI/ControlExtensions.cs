/*
 * Enables or disables WinForms input controls and keeps their background colours in step. Text
 * boxes are toggled through ReadOnly, while the other controls use Enabled. Empty mandatory text
 * boxes and combo boxes get the mandatory colour. Each property is assigned only when its current
 * value differs from the target value.
 */
using System.Drawing;

namespace AgendaComercial_AddIn.UI
{
    internal static class ControlExtensions
    {
        /// <summary>
        /// The colour is recomputed on every call, so calling this again after the text changes
        /// turns the mandatory shading on or off. A non-mandatory or filled box gets the default
        /// colour.
        /// </summary>
        public static void Enable(this System.Windows.Forms.TextBox control, bool mandatory)
        {
            // Hay que habilitarlo
            if (control.ReadOnly)
            {
                control.ReadOnly = false;
            }
            Color color = Colors.DefaultBackColor;
            if (mandatory && string.IsNullOrEmpty(control.Text))
            {
                color = Colors.MandatoryBackColor;
            }
            if (control.BackColor != color)
            {
                control.BackColor = color;
            }
        }

        /// <summary>
        /// Only Enabled is changed; the background colour is left as it is.
        /// </summary>
        public static void Enable(this System.Windows.Forms.DateTimePicker control, bool mandatory)
        {
            if (!control.Enabled)
            {
                control.Enabled = true;
            }
        }

        public static void Enable(this System.Windows.Forms.Button control)
        {
            if (!control.Enabled)
            {
                control.Enabled = true;
            }
        }

        public static void Enable(this System.Windows.Forms.CheckBox control)
        {
            if (!control.Enabled)
            {
                control.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the combo's Text, so a selected item with non-empty display text counts as filled.
        /// </summary>
        public static void Enable(this System.Windows.Forms.ComboBox control, bool mandatory)
        {
            // Hay que habilitarlo
            if (!control.Enabled)
            {
                control.Enabled = true;
            }
            Color color = Colors.DefaultBackColor;
            if (mandatory && string.IsNullOrEmpty(control.Text))
            {
                color = Colors.MandatoryBackColor;
            }
            if (control.BackColor != color)
            {
                control.BackColor = color;
            }
        }

        /// <summary>
        /// Sets ReadOnly instead of disabling the box, and always ends with the read-only colour
        /// whether or not the field is mandatory.
        /// </summary>
        public static void Disable(this System.Windows.Forms.TextBox control)
        {
            // Hay que deshabilitarlo
            if (!control.ReadOnly)
            {
                control.ReadOnly = true;
            }
            if (control.BackColor != Colors.ReadOnlyBackColor)
            {
                control.BackColor = Colors.ReadOnlyBackColor;
            }
        }

        public static void Disable(this System.Windows.Forms.DateTimePicker control)
        {
            if (control.Enabled)
            {
                control.Enabled = false;
            }
        }

        public static void Disable(this System.Windows.Forms.Button control)
        {
            if (control.Enabled)
            {
                control.Enabled = false;
            }
        }

        public static void Disable(this System.Windows.Forms.CheckBox control)
        {
            if (control.Enabled)
            {
                control.Enabled = false;
            }
        }

        /// <summary>
        /// The read-only colour is applied explicitly, so the mandatory shading set by Enable is
        /// always replaced.
        /// </summary>
        public static void Disable(this System.Windows.Forms.ComboBox control)
        {
            // Hay que deshabilitarlo
            if (control.Enabled)
            {
                control.Enabled = false;
            }
            if (control.BackColor != Colors.ReadOnlyBackColor)
            {
                control.BackColor = Colors.ReadOnlyBackColor;
            }
        }
    }
}

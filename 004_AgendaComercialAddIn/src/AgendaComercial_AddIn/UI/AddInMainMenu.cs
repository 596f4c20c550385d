/*
 * Builds the add-in's popup menu on the explorer's active menu bar: a top popup captioned with the
 * current office, nine command buttons, and a nested popup with one button per office of the user.
 * The controls sit in public fields so other code can attach click handlers and read them later.
 * The constructor only creates controls and wires no events.
 */
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Menú "&amp;PYME - oficina" de la barra de menús del explorador, con sus botones y un botón
    /// de cambio de oficina por cada oficina del usuario.
    /// </summary>
    internal class AddInMainMenu
    {
        #region Controles

        public CommandBarPopup PYMEPopup;
        public CommandBarButton ShowInitPageButton;
        public CommandBarButton CreateAppointmentButton;
        public CommandBarButton CreateStandardAppointmentButton;
        public CommandBarButton ShowCalendarTodayViewButton;
        public CommandBarButton ShowMyOutdatedAppointmentsViewButton;
        public CommandBarButton ShowMyUnassignedAppointmentsViewButton;
        public CommandBarButton ShowUnassignedAppointmentsViewButton;
        public CommandBarButton ShowAppointmentSearchButton;
        public CommandBarButton AssignSelectedAppointmentsButton;
        public CommandBarPopup ChangeOfficePopup;
        /// <summary>
        /// Filled in the same order as the offices array passed to the constructor.
        /// </summary>
        public List<CommandBarButton> ChangeOfficeButtons = new List<CommandBarButton>();

        #endregion

        public AddInMainMenu(CommandBars commandBars, Entities.Office[] offices, Entities.Office currentOffice)
        {
            object missing = System.Type.Missing;

            // The last Add argument is Temporary, so Office drops the control when the application
            // closes and the menu must be built again on each start.
            PYMEPopup = (CommandBarPopup)commandBars.ActiveMenuBar.Controls.Add(MsoControlType.msoControlPopup, missing, missing, missing, true);
            // The ampersand makes P the keyboard access key of the menu. currentOffice must not be
            // null, because its Name is read here.
            PYMEPopup.Caption = string.Format("&PYME - {0}", currentOffice.Name);
            PYMEPopup.Tag = "PYMEMenu";

            // The bool passed to AddButton draws a separator above the button. This splits the
            // menu into blocks starting at "Nueva cita comercial", "Hoy" and "Búsqueda de citas".
            ShowInitPageButton = AddButton(PYMEPopup, "Página de inicio", false);
            CreateAppointmentButton = AddButton(PYMEPopup, "Nueva cita comercial", true);
            CreateStandardAppointmentButton = AddButton(PYMEPopup, "Nueva cita estándar", false);
            ShowCalendarTodayViewButton = AddButton(PYMEPopup, "Hoy", true);
            ShowMyOutdatedAppointmentsViewButton = AddButton(PYMEPopup, "Mis citas atrasadas", false);
            ShowMyUnassignedAppointmentsViewButton = AddButton(PYMEPopup, "Mis citas sin hora", false);
            ShowUnassignedAppointmentsViewButton = AddButton(PYMEPopup, "Citas sin asignar de la oficina", false);
            ShowAppointmentSearchButton = AddButton(PYMEPopup, "Búsqueda de citas", true);
            AssignSelectedAppointmentsButton = AddButton(PYMEPopup, "Asignar citas", false);

            ChangeOfficePopup = (CommandBarPopup)PYMEPopup.Controls.Add(MsoControlType.msoControlPopup, missing, missing, missing, true);
            ChangeOfficePopup.Caption = "Cambiar de oficina";
            ChangeOfficePopup.BeginGroup = true;
            foreach (Entities.Office office in offices)
            {
                CommandBarButton button = AddButton(ChangeOfficePopup, office.Name, false);
                // The office code in Tag is what tells a click handler which office the button
                // stands for.
                button.Tag = office.Code;
                // The button of the office that Equals currentOffice is shown pressed; every other
                // button is shown up.
                button.State = office.Equals(currentOffice) ? MsoButtonState.msoButtonDown : MsoButtonState.msoButtonUp;
                ChangeOfficeButtons.Add(button);
            }
        }

        private static CommandBarButton AddButton(CommandBarPopup popup, string caption, bool beginGroup)
        {
            object missing = System.Type.Missing;
            // Added as temporary, like the popups. The caption-only style shows the text with no
            // icon.
            CommandBarButton button = (CommandBarButton)popup.Controls.Add(MsoControlType.msoControlButton, missing, missing, missing, true);
            button.Caption = caption;
            button.Style = MsoButtonStyle.msoButtonCaption;
            button.BeginGroup = beginGroup;
            return button;
        }
    }
}

using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AgendaComercial_AddIn
{
    /// <summary>
    /// Configura las barras y menús propios de Outlook según la carpeta y la vista actuales: en un
    /// calendario comercial los botones integrados de nueva cita crean citas comerciales.
    /// </summary>
    internal static class MenuManager
    {
        #region Constantes

        // Identificadores de los controles integrados de Outlook
        private const int NewAppointmentId = 1106;
        private const int ActionsMenuId = 30131;

        private const string StandardToolBar = "Standard";
        private const string AdvancedToolBar = "Advanced";

        private const string NewAppointmentCaption = "&Cita";
        private const string NewCommercialAppointmentCaption = "&Cita comercial";
        private const string NewAppointmentActionCaption = "&Nueva cita";
        private const string NewCommercialAppointmentActionCaption = "&Nueva cita comercial";

        #endregion

        #region Barras de herramientas

        /// <summary>
        /// Botón "Nuevo - Cita" de la barra estándar: en un calendario comercial crea citas comerciales.
        /// </summary>
        public static void ConfigureToolBarNew(Microsoft.Office.Core.CommandBars commandBars, Outlook.Folder currentFolder)
        {
            Microsoft.Office.Core.CommandBarControl newButton = commandBars[StandardToolBar].FindControl(Type.Missing, NewAppointmentId, Type.Missing, Type.Missing, true);
            if (newButton != null)
            {
                newButton.Caption = MAPI.FolderProperties.IsCommercial(currentFolder) ? NewCommercialAppointmentCaption : NewAppointmentCaption;
            }
        }

        /// <summary>
        /// Muestra la barra de herramientas avanzada (la lista de vistas del calendario).
        /// </summary>
        public static void ConfigureAdvancedToolBar(Microsoft.Office.Core.CommandBars commandBars)
        {
            commandBars[AdvancedToolBar].Visible = true;
        }

        #endregion

        #region Menús

        /// <summary>
        /// Opción "Nueva cita" del menú Acciones: en un calendario comercial crea citas comerciales.
        /// </summary>
        public static void ConfigureMenuActions(Microsoft.Office.Core.CommandBars commandBars, Outlook.Folder currentFolder)
        {
            Microsoft.Office.Core.CommandBarPopup actionsMenu = commandBars.ActiveMenuBar.FindControl(Type.Missing, ActionsMenuId, Type.Missing, Type.Missing, false) as Microsoft.Office.Core.CommandBarPopup;
            if (actionsMenu != null)
            {
                foreach (Microsoft.Office.Core.CommandBarControl control in actionsMenu.Controls)
                {
                    if (control.Id == NewAppointmentId)
                    {
                        control.Caption = MAPI.FolderProperties.IsCommercial(currentFolder) ? NewCommercialAppointmentActionCaption : NewAppointmentActionCaption;
                    }
                }
            }
        }

        /// <summary>
        /// Menú contextual de un calendario comercial: en las vistas de tabla (listas filtradas de citas) no
        /// se crean citas; en la vista de calendario la nueva cita es comercial.
        /// </summary>
        public static void ConfigureContextMenuDefault(Microsoft.Office.Core.CommandBar commandBar, Outlook.OlViewType viewType)
        {
            foreach (Microsoft.Office.Core.CommandBarControl control in commandBar.Controls)
            {
                if (control.Id == NewAppointmentId)
                {
                    if (viewType == Outlook.OlViewType.olTableView)
                    {
                        control.Visible = false;
                    }
                    else
                    {
                        control.Caption = NewCommercialAppointmentActionCaption;
                    }
                }
            }
        }

        /// <summary>
        /// Botón integrado de Outlook que crea una cita nueva con el formulario de la carpeta actual.
        /// </summary>
        public static Microsoft.Office.Core.CommandBarControl GetBuiltInCreateAppointmentButton(Outlook.Explorer explorer)
        {
            return explorer.CommandBars.FindControl(Type.Missing, NewAppointmentId, Type.Missing, Type.Missing);
        }

        #endregion
    }
}

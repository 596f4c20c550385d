using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AgendaComercial_AddIn
{
    /// <summary>
    /// Configura las barras y menús propios de Outlook según la carpeta y la vista actuales.
    /// Las llamadas están conectadas en ThisAddIn; sus acciones son del issue 11.
    /// </summary>
    internal static class MenuManager
    {
        public static void ConfigureToolBarNew(Microsoft.Office.Core.CommandBars commandBars, Outlook.Folder currentFolder)
        {
            throw new NotImplementedException("MenuManager.ConfigureToolBarNew");
        }

        public static void ConfigureAdvancedToolBar(Microsoft.Office.Core.CommandBars commandBars)
        {
            throw new NotImplementedException("MenuManager.ConfigureAdvancedToolBar");
        }

        public static void ConfigureMenuActions(Microsoft.Office.Core.CommandBars commandBars, Outlook.Folder currentFolder)
        {
            throw new NotImplementedException("MenuManager.ConfigureMenuActions");
        }

        public static void ConfigureContextMenuDefault(Microsoft.Office.Core.CommandBar commandBar, Outlook.OlViewType viewType)
        {
            throw new NotImplementedException("MenuManager.ConfigureContextMenuDefault");
        }

        public static Microsoft.Office.Core.CommandBarControl GetBuiltInCreateAppointmentButton(Outlook.Explorer explorer)
        {
            throw new NotImplementedException("MenuManager.GetBuiltInCreateAppointmentButton");
        }
    }
}

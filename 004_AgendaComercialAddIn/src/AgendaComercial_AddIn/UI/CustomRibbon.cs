namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Cinta del complemento para la ventana de las citas comerciales.
    /// Los comandos de la ventana de cita (copiar, próximas citas del cliente, selectores,
    /// impresión del detalle) son del issue 13; hasta entonces no personaliza ninguna cinta.
    /// </summary>
    public class CustomRibbon : Microsoft.Office.Core.IRibbonExtensibility
    {
        public string GetCustomUI(string RibbonID)
        {
            return null;
        }
    }
}

namespace AgendaComercial_AddIn
{
    /// <summary>
    /// Acceso global al complemento (lo genera VSTO junto a ThisAddIn.Designer.cs).
    /// </summary>
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }
    }
}

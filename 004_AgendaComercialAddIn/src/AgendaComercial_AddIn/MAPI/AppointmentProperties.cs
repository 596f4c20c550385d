/*
 * Holds the DASL names used to read and write a commercial appointment through Outlook's property
 * accessor and table APIs. Built-in Outlook properties use their own schema names, and each of the
 * appointment's own fields is UserField followed by the field name. GetSchemaList bundles most of
 * these names into one array so they can be read in a single call. Names are matched as written,
 * so each field name here, accents and spaces included, has to equal exactly the name of the field
 * stored on the item.
 */
namespace AgendaComercial_AddIn.MAPI
{
    /// <summary>
    /// Nombres DASL de las propiedades de una cita comercial: las propiedades propias de
    /// Outlook y los campos definidos por el usuario (PS_PUBLIC_STRINGS) que crea ViewManager.
    /// </summary>
    internal static class AppointmentProperties
    {
        /// <summary>
        /// Namespace prefix shared by every custom field below. It is a const so it can be joined
        /// into the static readonly names when the type initializes. The trailing slash is
        /// required, because the field name is appended directly after it.
        /// </summary>
        internal const string UserField = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/";

        #region Propiedades de Outlook

        public static readonly string DefaultMessageClass = "http://schemas.microsoft.com/mapi/proptag/0x001A001E";
        public static readonly string Start = "urn:schemas:calendar:dtstart";
        public static readonly string End = "urn:schemas:calendar:dtend";
        public static readonly string Importance = "urn:schemas:httpmail:importance";
        public static readonly string ReminderIsSet = "http://schemas.microsoft.com/mapi/id/{00062008-0000-0000-C000-000000000046}/8503000B";
        public static readonly string ReminderMinutesBeforeStart = "http://schemas.microsoft.com/mapi/id/{00062008-0000-0000-C000-000000000046}/85010003";
        public static readonly string Categories = "urn:schemas-microsoft-com:office:office#Keywords";

        #endregion

        #region Campos de la cita comercial

        /// <summary>
        /// Each name is the prefix plus a Spanish field name that keeps its accents and spaces, for
        /// example UserField + "Resultado Cita". Changing the text here points every read and write
        /// at a different field.
        /// </summary>
        public static readonly string Ready = UserField + "Validada";
        public static readonly string Description = UserField + "Descripción";
        public static readonly string ClientCode = UserField + "DNI";
        public static readonly string ClientName = UserField + "Cliente";
        public static readonly string Aproximation = UserField + "Aproximación";
        public static readonly string Action = UserField + "Acción";
        public static readonly string Objective = UserField + "Motivo";
        public static readonly string Reference = UserField + "Referencia";
        public static readonly string Result = UserField + "Resultado Cita";
        public static readonly string ResultCause = UserField + "Causa Resultado Cita";
        public static readonly string Comments = UserField + "Comentarios Cita";
        public static readonly string Appendix = UserField + "Informe";
        public static readonly string Source = UserField + "Origen";
        public static readonly string SourceOffice = UserField + "Oficina Origen";
        public static readonly string SourceUser = UserField + "Empleado Origen";
        public static readonly string TargetOffice = UserField + "Oficina Destino";
        public static readonly string TargetUser = UserField + "Empleado Destino";
        public static readonly string StartAssigned = UserField + "Hora Asignada";
        public static readonly string ExpirationDate = UserField + "Fecha Caducidad";

        /// <summary>
        /// The five product slots are declared by kind: first the codes, then the results, then the
        /// causes. Slot N of each group belongs to the same product, and GetSchemaList lists them
        /// in that per-product order.
        /// </summary>
        public static readonly string ProductCode1 = UserField + "Producto 1";
        public static readonly string ProductCode2 = UserField + "Producto 2";
        public static readonly string ProductCode3 = UserField + "Producto 3";
        public static readonly string ProductCode4 = UserField + "Producto 4";
        public static readonly string ProductCode5 = UserField + "Producto 5";
        public static readonly string ProductResult1 = UserField + "Resultado Producto 1";
        public static readonly string ProductResult2 = UserField + "Resultado Producto 2";
        public static readonly string ProductResult3 = UserField + "Resultado Producto 3";
        public static readonly string ProductResult4 = UserField + "Resultado Producto 4";
        public static readonly string ProductResult5 = UserField + "Resultado Producto 5";
        public static readonly string ProductResultCause1 = UserField + "Causa Resultado Producto 1";
        public static readonly string ProductResultCause2 = UserField + "Causa Resultado Producto 2";
        public static readonly string ProductResultCause3 = UserField + "Causa Resultado Producto 3";
        public static readonly string ProductResultCause4 = UserField + "Causa Resultado Producto 4";
        public static readonly string ProductResultCause5 = UserField + "Causa Resultado Producto 5";

        #endregion

        /// <summary>
        /// Lista de las propiedades que se leen de una vez con PropertyAccessor.GetProperties.
        /// </summary>
        public static string[] GetSchemaList()
        {
            // A new array is built on each call, so a caller can change it without affecting other
            // callers. PropertyAccessor.GetProperties returns values in the same order as the
            // names it is given, so reordering this list moves values to other indexes. The list
            // holds 38 names. DefaultMessageClass, TargetOffice and TargetUser are not among them,
            // so they are not part of that single read.
            return new string[]
            {
                Start, End, Importance, ReminderIsSet, ReminderMinutesBeforeStart, Categories,
                Ready, Description, ClientCode, ClientName, Aproximation, Action, Objective, Reference,
                Result, ResultCause, Comments, Appendix, Source, SourceOffice, SourceUser, StartAssigned, ExpirationDate,
                ProductCode1, ProductResult1, ProductResultCause1,
                ProductCode2, ProductResult2, ProductResultCause2,
                ProductCode3, ProductResult3, ProductResultCause3,
                ProductCode4, ProductResult4, ProductResultCause4,
                ProductCode5, ProductResult5, ProductResultCause5
            };
        }
    }
}

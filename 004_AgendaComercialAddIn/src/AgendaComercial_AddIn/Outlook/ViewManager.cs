/*
 * Prepares an Outlook folder for commercial appointments by registering user-defined fields and
 * building a fixed set of table views from XML layouts embedded in the assembly. It then shows
 * those views in the active explorer, optionally with a filter string built from search criteria
 * through MAPIQueries. Initialize adds text, formula and combination fields first, then removes
 * and re-adds four named views, choosing multi-office layouts when the current user has more than
 * one office. Each Show method finds a view by name, rebuilds the custom views once if that view
 * is missing, applies it and may save a filter onto it. Formula fields turn stored codes into
 * readable descriptions using nested Switch and IIF expressions built from a master table. The
 * class keeps no state of its own; everything it creates is stored in the folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AgendaComercial_AddIn
{
    /// <summary>
    /// A static-only helper: every method receives the folder or view it acts on. The public
    /// methods that take a folder have no effect on the folder when it is null.
    /// </summary>
    class ViewManager
    {

        #region "Constantes"

        /// <summary>
        /// Manifest resource names of the view layouts, read by GetResourceText with a
        /// case-insensitive comparison. If a name matches no embedded resource, AddView silently
        /// skips creating that view.
        /// </summary>
        private const string DefaultAppointmentViewFile = "AgendaComercial_AddIn.Views.DefaultAppointmentView.xml";
        private const string MultiOfficeAppointmentViewFile = "AgendaComercial_AddIn.Views.MultiOfficeAppointmentView.xml";

        /// <summary>
        /// These search layouts are used for both AppointmentsView and AppointmentsSearchView, in
        /// their single-office and multi-office variants.
        /// </summary>
        private const string SearchAppointmentViewFile = "AgendaComercial_AddIn.Views.SearchAppointmentView.xml";
        private const string MultiOfficeSearchAppointmentViewFile = "AgendaComercial_AddIn.Views.MultiOfficeSearchAppointmentView.xml";

        /// <summary>
        /// View names also serve as lookup keys in GetViewIndex, which compares them
        /// case-insensitively. AddCustomViews removes only the names listed here, so if a constant
        /// is renamed, a view saved under the old name stays in existing folders.
        /// </summary>
        private const string AppointmentsView = "Citas Comerciales";
        /// <summary>
        /// This view is never created or removed by this class. If the folder does not already have
        /// it, ShowView still returns null after rebuilding the custom views, and
        /// ShowCalendarTodayView does nothing.
        /// </summary>
        private const string CalendarTodayView = "Día, Semana y Mes";
        private const string OutDatedAppointmentsView = "Citas Comerciales Atrasadas";
        private const string UnassignedAppointmentsView = "Citas Comerciales sin Hora";
        private const string AppointmentsSearchView = "Vista Búsqueda Cita";

        #endregion "Constantes"

        /// <summary>
        /// Fields are registered before the views are rebuilt. Both steps are no-ops for a null
        /// folder.
        /// </summary>
        public static void Initialize(Outlook.Folder folder)
        {
            AddAppointmentCustomFields(folder);
            AddCustomViews(folder);
        }

        /// <summary>
        /// Can be re-run on a folder that is already set up. Text and combination fields are only
        /// added when missing, and each formula field is recreated only when its master-table
        /// formula has changed.
        /// </summary>
        private static void AddAppointmentCustomFields(Outlook.Folder folder)
        {
            if (folder != null)
            {
                AddCustomTextField(folder, "Descripción");
                AddCustomTextField(folder, "DNI");
                AddCustomTextField(folder, "Cliente");
                // AddCustomFormulaField creates two fields: a text field with this name holding
                // the raw code, and a formula field named "<name> Descripción" that shows the
                // matching description from the given master table.
                AddCustomFormulaField(folder, "Aproximación", Properties.Settings.Default.MasterTableNameAproximation);
                AddCustomTextField(folder, "Acción");
                AddCustomFormulaField(folder, "Motivo", Properties.Settings.Default.MasterTableNameObjective);
                AddCustomTextField(folder, "Referencia");
                AddCustomTextField(folder, "Origen");
                AddCustomTextField(folder, "Oficina Origen");
                AddCustomTextField(folder, "Empleado Origen");
                AddCustomTextField(folder, "Oficina Destino");
                AddCustomTextField(folder, "Empleado Destino");
                AddCustomTextField(folder, "Producto 1");
                AddCustomTextField(folder, "Producto 2");
                AddCustomTextField(folder, "Producto 3");
                AddCustomTextField(folder, "Producto 4");
                AddCustomTextField(folder, "Producto 5");
                // The returned properties are the "... Descripción" formula fields, not the raw
                // text fields. Their names are kept so the combination fields below can refer to
                // them.
                Outlook.UserDefinedProperty product1ResultField = AddCustomFormulaField(folder, "Resultado Producto 1", Properties.Settings.Default.MasterTableNameProductResult);
                Outlook.UserDefinedProperty causeResult1Field = AddCustomFormulaField(folder, "Causa Resultado Producto 1", Properties.Settings.Default.MasterTableNameResultCause);
                AddCustomFormulaField(folder, "Resultado Producto 2", Properties.Settings.Default.MasterTableNameProductResult);
                AddCustomFormulaField(folder, "Causa Resultado Producto 2", Properties.Settings.Default.MasterTableNameResultCause);
                AddCustomFormulaField(folder, "Resultado Producto 3", Properties.Settings.Default.MasterTableNameProductResult);
                AddCustomFormulaField(folder, "Causa Resultado Producto 3", Properties.Settings.Default.MasterTableNameResultCause);
                AddCustomFormulaField(folder, "Resultado Producto 4", Properties.Settings.Default.MasterTableNameProductResult);
                AddCustomFormulaField(folder, "Causa Resultado Producto 4", Properties.Settings.Default.MasterTableNameResultCause);
                AddCustomFormulaField(folder, "Resultado Producto 5", Properties.Settings.Default.MasterTableNameProductResult);
                AddCustomFormulaField(folder, "Causa Resultado Producto 5", Properties.Settings.Default.MasterTableNameResultCause);
                // The appointment result and its cause are captured for the same reason as the
                // product 1 fields: they feed the two global combination fields.
                Outlook.UserDefinedProperty appointmentResultField = AddCustomFormulaField(folder, "Resultado Cita", Properties.Settings.Default.MasterTableNameAppointmentResult);
                Outlook.UserDefinedProperty appointmentCauseResultField = AddCustomFormulaField(folder, "Causa Resultado Cita", Properties.Settings.Default.MasterTableNameResultCause);
                AddCustomTextField(folder, "Comentarios Cita");
                AddCustomTextField(folder, "Informe");
                AddCustomTextField(folder, "Hora Asignada");
                // Combines the description fields. For example, this formula becomes "[Resultado
                // Cita Descripción] [Resultado Producto 1 Descripción] ". The formula fields must
                // already exist at this point, because their Name is read here.
                AddCustomCombinationField(folder, "Resultado Global Cita", appointmentResultField.Name, product1ResultField.Name);
                AddCustomCombinationField(folder, "Causa Resultado Global Cita", appointmentCauseResultField.Name, causeResult1Field.Name);
                AddCustomTextField(folder, "Fecha Caducidad");
            }
        }

        /// <summary>
        /// Always removes all four views before adding them again, so each run re-applies the
        /// current XML layouts and filters, not just whatever was saved earlier.
        /// </summary>
        private static void AddCustomViews(Outlook.Folder folder)
        {
            if (folder != null)
            {
                RemoveView(folder, AppointmentsView);
                RemoveView(folder, OutDatedAppointmentsView);
                RemoveView(folder, UnassignedAppointmentsView);
                RemoveView(folder, AppointmentsSearchView);
                // With more than one office the MultiOffice layouts are used. With exactly one
                // office, or none, the plain layouts are used. Every view gets the same filter in
                // both branches.
                if (OutlookManager.CurrentUserOffices.Length > 1)
                {
                    AddView(folder, AppointmentsView, BuildAllAppointmensFilter(), MultiOfficeSearchAppointmentViewFile);
                    AddView(folder, OutDatedAppointmentsView, BuildCustomOutDatedAppointments(), MultiOfficeAppointmentViewFile);
                    AddView(folder, UnassignedAppointmentsView, BuildCustomUnassignedAppointments(), MultiOfficeAppointmentViewFile);
                    AddView(folder, AppointmentsSearchView, BuildAllAppointmensFilter(), MultiOfficeSearchAppointmentViewFile);
                }
                else
                {
                    AddView(folder, AppointmentsView, BuildAllAppointmensFilter(), SearchAppointmentViewFile);
                    AddView(folder, OutDatedAppointmentsView, BuildCustomOutDatedAppointments(), DefaultAppointmentViewFile);
                    AddView(folder, UnassignedAppointmentsView, BuildCustomUnassignedAppointments(), DefaultAppointmentViewFile);
                    AddView(folder, AppointmentsSearchView, BuildAllAppointmensFilter(), SearchAppointmentViewFile);
                }
            }
        }

        /// <summary>
        /// Each builder starts with a null string and lets MAPIQueries append conditions through
        /// the ref parameter. Every filter begins by limiting items to the "IPM.Appointment.PYME"
        /// message class.
        /// </summary>
        public static string BuildAllAppointmensFilter()
        {
            string filter = null;
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.DefaultMessageClass, "IPM.Appointment.PYME");
            return filter;
        }

        /// <summary>
        /// Adds a second AND condition that requires the StartAssigned property to equal the string
        /// "false".
        /// </summary>
        public static string BuildCustomUnassignedAppointments()
        {
            string filter = null;
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.DefaultMessageClass, "IPM.Appointment.PYME");
            // The value is passed as the string "false", not a boolean; the match is made against
            // that text.
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.StartAssigned, "false");

            return filter;
        }

        /// <summary>
        /// Builds the view filter for appointments whose Start is at or before the value passed as
        /// "hoy", and where the appointment result and all five product results are null.
        /// </summary>
        public static string BuildCustomOutDatedAppointments()
        {
            string filter = null;
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.DefaultMessageClass, "IPM.Appointment.PYME");
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddMinorEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Start, "hoy");
            // Passing null as the value is how these builders ask for a property with no value.
            // The "CR" branches further down use AddNotEqualFilter with null for the opposite
            // test.
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Result, null);
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult1, null);
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult2, null);
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult3, null);
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult4, null);
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult5, null);

            return filter;
        }

        /// <summary>
        /// Turns the search form criteria into a single filter string. The message class and the
        /// date range are always included. Every other criterion is added only when it is non-null
        /// and its ID or Code is non-empty. For the grouped conditions, an opening "(" is passed
        /// along with the leading connector and the matching ")" is appended right after the call,
        /// so the brackets must stay in pairs.
        /// </summary>
        public static string BuildAllAppointmensFieldsFilter(SearchFilter filterFields)
        {
            string filter = null;
            DateTime dateFrom = filterFields.DateFrom;
            DateTime dateTo = filterFields.DateTo;
            Entities.Duple aproximation = filterFields.Aproximation;
            Entities.Duple category = filterFields.Category;
            Entities.Duple objective = filterFields.Objective;
            Entities.Duple result = filterFields.Result;
            Entities.AppointmentAction action = filterFields.Action;
            Entities.Client client = filterFields.Client;
            Entities.Product product = filterFields.Product;
            Entities.Duple productResult = filterFields.ProductResult;

            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.DefaultMessageClass, "IPM.Appointment.PYME");
            // Only the date part is used, so any time on DateFrom becomes midnight. The "/" in the
            // custom format is replaced by the current culture's date separator.
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddGreaterEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Start, dateFrom.Date.ToString("dd/MM/yyyy H:mm"));
            // The upper bound is midnight at the start of the day after DateTo. For example, a
            // DateTo of any day at 14:30 becomes the next day formatted as "dd/MM/yyyy 0:00", so
            // the whole DateTo day is included.
            AgendaComercial_AddIn.MAPI.MAPIQueries.AddMinorEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Start, dateTo.Date.AddDays(1).ToString("dd/MM/yyyy H:mm"));
            if ((aproximation != null) && (aproximation.ID.Length > 0))
            {
                AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Aproximation, aproximation.ID);
            }
            if ((category != null) && (category.ID.Length > 0))
            {
                // The category is compared with the Categories property using the ID of the
                // selected entry.
                AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Categories, category.ID);
            }
            if ((objective != null) && (objective.ID.Length > 0))
            {
                AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Objective, objective.ID);
            }
            if ((result != null) && (result.ID.Length > 0))
            {
                // Two IDs are handled specially: "SR" matches appointments with no Result, and
                // "CR" matches appointments with any Result. Any other ID is compared directly
                // with Result.
                switch (result.ID)
                {
                    case "SR":
                        AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Result, null);
                        break;
                    case "CR":
                        AgendaComercial_AddIn.MAPI.MAPIQueries.AddNotEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Result, null);
                        break;
                    default:
                        AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Result, result.ID);
                        break;
                }
            }
            if ((productResult != null) && (productResult.ID.Length > 0))
            {
                // Same special IDs as the appointment result, applied to the five product slots.
                // "SR" requires all five product results to be null, combined with AND. "CR"
                // requires at least one to be set, grouped with OR. Any other ID matches if any
                // slot holds that ID.
                switch (productResult.ID)
                {
                    case "SR":
                        AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult1, null);
                        AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult2, null);
                        AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult3, null);
                        AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult4, null);
                        AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult5, null);
                        break;

                    case "CR":
                        // Passes And plus "(" as the leading connector and Or as the joiner, so
                        // the five tests are joined inside one bracket. The closing bracket is
                        // appended on the next line.
                        AgendaComercial_AddIn.MAPI.MAPIQueries.AddNotEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And + "(", AgendaComercial_AddIn.MAPI.MAPIQueries.Or,
                                                                                                       AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult1, null,
                                                                                                       AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult2, null,
                                                                                                       AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult3, null,
                                                                                                       AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult4, null,
                                                                                                       AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult5, null);
                        filter += ")";
                        break;

                    default:
                        AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And + "(", AgendaComercial_AddIn.MAPI.MAPIQueries.Or,
                                                                                                       AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult1, productResult.ID,
                                                                                                       AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult2, productResult.ID,
                                                                                                       AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult3, productResult.ID,
                                                                                                       AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult4, productResult.ID,
                                                                                                       AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult5, productResult.ID);
                        filter += ")";
                        break;
                }
            }
            if ((action != null) && (action.Code.Length > 0))
            {
                AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.Action, action.Code);
            }
            if ((client != null) && (client.Code.Length > 0))
            {
                AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And, null, AgendaComercial_AddIn.MAPI.AppointmentProperties.ClientCode, client.Code);
            }
            // When a product is selected, its code is compared as a five-digit zero-padded string;
            // for example, code 42 becomes "00042".
            if ((product != null) && product.Code.HasValue)
            {
                if ((productResult != null) && (productResult.ID.Length > 0))
                {
                    // For "SR" and "CR" the product result condition has already been added above,
                    // so here it is enough that any of the five product code slots holds the
                    // product.
                    switch (productResult.ID)
                    {
                        case "SR":
                        case "CR":
                            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And + "(", AgendaComercial_AddIn.MAPI.MAPIQueries.Or,
                                                                                                           AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode1, product.Code.Value.ToString("00000"),
                                                                                                           AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode2, product.Code.Value.ToString("00000"),
                                                                                                           AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode3, product.Code.Value.ToString("00000"),
                                                                                                           AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode4, product.Code.Value.ToString("00000"),
                                                                                                           AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode5, product.Code.Value.ToString("00000"));
                            filter += ")";
                            break;

                        default:
                            // For a specific result, the product code and the product result must
                            // match in the same slot. The brackets open as "((" here, each ")"
                            // closes one slot group, each Or plus "(" opens the next one, and the
                            // final "))" closes slot 5 and the outer group. The result has the
                            // shape ((code1 AND result1) OR ... OR (code5 AND result5)).
                            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And + "((", AgendaComercial_AddIn.MAPI.MAPIQueries.And, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode1, product.Code.Value.ToString("00000"), AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult1, productResult.ID);
                            filter += ")";
                            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.Or + "(", AgendaComercial_AddIn.MAPI.MAPIQueries.And, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode2, product.Code.Value.ToString("00000"), AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult2, productResult.ID);
                            filter += ")";
                            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.Or + "(", AgendaComercial_AddIn.MAPI.MAPIQueries.And, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode3, product.Code.Value.ToString("00000"), AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult3, productResult.ID);
                            filter += ")";
                            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.Or + "(", AgendaComercial_AddIn.MAPI.MAPIQueries.And, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode4, product.Code.Value.ToString("00000"), AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult4, productResult.ID);
                            filter += ")";
                            AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.Or + "(", AgendaComercial_AddIn.MAPI.MAPIQueries.And, AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode5, product.Code.Value.ToString("00000"), AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductResult5, productResult.ID);
                            filter += "))";
                            break;
                    }
                }
                else
                {
                    // Without a product result criterion, the product may be in any of the five
                    // code slots.
                    AgendaComercial_AddIn.MAPI.MAPIQueries.AddEqualFilter(ref filter, AgendaComercial_AddIn.MAPI.MAPIQueries.And + "(", AgendaComercial_AddIn.MAPI.MAPIQueries.Or,
                                                                                                   AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode1, product.Code.Value.ToString("00000"),
                                                                                                   AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode2, product.Code.Value.ToString("00000"),
                                                                                                   AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode3, product.Code.Value.ToString("00000"),
                                                                                                   AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode4, product.Code.Value.ToString("00000"),
                                                                                                   AgendaComercial_AddIn.MAPI.AppointmentProperties.ProductCode5, product.Code.Value.ToString("00000"));
                    filter += ")";
                }
            }

            return filter;
        }

        /// <summary>
        /// Returns the existing property when one with this name is already on the folder, so
        /// calling it again neither duplicates nor changes the field.
        /// </summary>
        private static Outlook.UserDefinedProperty AddCustomTextField(Outlook.Folder folder, string fieldName)
        {
            Outlook.UserDefinedProperty field = folder.UserDefinedProperties.Find(fieldName);
            if (field == null)
            {
                field = folder.UserDefinedProperties.Add(fieldName, Outlook.OlUserPropertyType.olText, Outlook.OlFormatText.olFormatTextText, Missing.Value);
            }

            return field;
        }

        /// <summary>
        /// Always makes sure the raw text field exists first. The description formula is rebuilt
        /// from the master table on every call, whether the description field is new or already
        /// there.
        /// </summary>
        private static Outlook.UserDefinedProperty AddCustomFormulaField(Outlook.Folder folder, string fieldName, string masterTableName)
        {
            AddCustomTextField(folder, fieldName);
            string fieldDescriptionName = fieldName + " Descripción";
            Outlook.UserDefinedProperty field = folder.UserDefinedProperties.Find(fieldDescriptionName);
            if (field == null)
            {
                AgendaComercial_AddIn.Masters.MasterTable master = OutlookManager.MasterTableList.GetTable(masterTableName, null, null);
                string formula = BuildFormula(fieldName, master);
                field = folder.UserDefinedProperties.Add(fieldDescriptionName, Outlook.OlUserPropertyType.olFormula, Missing.Value, formula);
            }
            else
            {
                AgendaComercial_AddIn.Masters.MasterTable master = OutlookManager.MasterTableList.GetTable(masterTableName, null, null);
                string formula = BuildFormula(fieldName, master);
                // The formulas are compared without regard to case. Only when they differ is the
                // old field removed and a new one added under the same name with the new formula,
                // so the descriptions follow changes in the master table.
                if (String.Compare(field.Formula, formula, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    RemoveCustomField(folder, fieldDescriptionName);
                    field = folder.UserDefinedProperties.Add(fieldDescriptionName, Outlook.OlUserPropertyType.olFormula, Missing.Value, formula);
                }
            }

            return field;
        }

        /// <summary>
        /// The formula is a space-separated list of bracketed field names, each followed by one
        /// space. An existing field is returned as it is, even if the list passed in has changed.
        /// </summary>
        private static Outlook.UserDefinedProperty AddCustomCombinationField(Outlook.Folder folder, string fieldName, params string[] combinationList)
        {
            Outlook.UserDefinedProperty field = folder.UserDefinedProperties.Find(fieldName);
            if (field == null)
            {
                string formula = null;
                foreach (string combinationField in combinationList)
                {
                    formula += String.Format(CultureInfo.InvariantCulture, "[{0}] ", combinationField);
                }

                field = folder.UserDefinedProperties.Add(fieldName, Outlook.OlUserPropertyType.olCombination, Missing.Value, formula);
            }

            return field;
        }

        /// <summary>
        /// Removes the first property whose name matches case-insensitively. Nothing happens if no
        /// property matches or the folder is null.
        /// </summary>
        private static void RemoveCustomField(Outlook.Folder folder, string name)
        {
            if (folder != null)
            {
                Outlook.UserDefinedProperties properties = folder.UserDefinedProperties;
                int index = GetCustomFieldIndex(properties, name);
                if (index > 0)
                {
                    properties.Remove(index);
                }
            }
        }

        /// <summary>
        /// Outlook collections are 1-based, so the loop runs from 1 to Count. It returns -1 when no
        /// name matches, and callers treat any value of 0 or less as "not found".
        /// </summary>
        private static int GetCustomFieldIndex(Outlook.UserDefinedProperties properties, string name)
        {
            for (int i = 1; i <= properties.Count; i++)
            {
                if (String.Compare(properties[i].Name, name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private static Outlook.View ShowView(Outlook.Folder folder, string viewName)
        {
            return ShowView(folder, viewName, null);
        }

        /// <summary>
        /// A non-null filter is written onto the view and saved, so it stays on that view until it
        /// is replaced or the view is rebuilt. A null filter keeps whatever filter the view already
        /// has.
        /// </summary>
        private static Outlook.View ShowView(Outlook.Folder folder, string viewName, string filter)
        {
            if (folder != null)
            {
                Outlook.View customView = GetView(folder, viewName);
                if (customView == null)
                {
                    // A missing view makes this method remove and re-add all four custom views,
                    // not just the one requested, and then try the lookup once more.
                    AddCustomViews(folder);
                    customView = GetView(folder, viewName);
                }
                if (customView != null)
                {
                    // The view is applied, then the active explorer is switched to the folder and
                    // to the view. The returned object is the explorer's current view, not the
                    // customView found by name.
                    customView.Apply();
                    Outlook.Explorer explorer = folder.Application.ActiveExplorer();
                    explorer.CurrentFolder = folder;
                    explorer.CurrentView = customView;
                    if (filter != null)
                    {
                        ((Outlook.View)explorer.CurrentView).Filter = filter;
                        ((Outlook.View)explorer.CurrentView).Save();
                    }
                    return (Outlook.View)explorer.CurrentView;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first view whose name matches case-insensitively, or null when there is none
        /// or the folder is null.
        /// </summary>
        private static Outlook.View GetView(Outlook.Folder folder, string name)
        {
            if (folder != null)
            {
                Outlook.Views views = folder.Views;
                int index = GetViewIndex(views, name);
                if (index > 0)
                {
                    return views[index];
                }
            }

            return null;
        }

        /// <summary>
        /// Creates a table view from an embedded XML layout. If the resource is missing or empty,
        /// no view is added at all.
        /// </summary>
        private static void AddView(Outlook.Folder folder, string name, string filter, string xmlFile)
        {
            if (folder != null)
            {
                string xmlDefault = GetResourceText(xmlFile);
                if (!String.IsNullOrEmpty(xmlDefault))
                {
                    // The save option stores the view for all folders of this type, not just this
                    // folder. The XML is assigned before the filter, so the filter set afterwards
                    // is the one that is saved.
                    Outlook.TableView view = (Outlook.TableView)folder.Views.Add(name, Outlook.OlViewType.olTableView, Outlook.OlViewSaveOption.olViewSaveOptionAllFoldersOfType);
                    view.XML = xmlDefault;
                    if (!String.IsNullOrEmpty(filter))
                    {
                        view.Filter = filter;
                    }
                    // Turns off in-cell editing and the new-item row, and locks the view against
                    // user changes, before the single Save call at the end.
                    view.AllowInCellEditing = false;
                    view.LockUserChanges = true;
                    view.ShowNewItemRow = false;
                    view.Save();
                }
            }
        }

        /// <summary>
        /// Replaces the view's filter, saves it, then applies it. A null view is ignored.
        /// </summary>
        private static void UpdateView(Outlook.View view, string filter)
        {
            if (view != null)
            {
                view.Filter = filter;
                view.Save();
                view.Apply(); 
            }
        }

        /// <summary>
        /// Removes only the first view with a case-insensitive name match. The names added by
        /// AddCustomViews are distinct, so a single removal per name is expected.
        /// </summary>
        private static void RemoveView(Outlook.Folder folder, string name)
        {
            if (folder != null)
            {
                Outlook.Views views = folder.Views;
                int index = GetViewIndex(views, name);
                if (index > 0)
                {
                    views.Remove(index);
                }
            }
        }

        /// <summary>
        /// Same 1-based, case-insensitive search as GetCustomFieldIndex, here over the folder's
        /// views; -1 means no match.
        /// </summary>
        private static int GetViewIndex(Outlook.Views views, string name)
        {
            for (int i = 1; i <= views.Count; i++)
            {
                if (String.Compare(views[i].Name, name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Looks up the resource name case-insensitively, using the exact name found in the
        /// manifest list to open the stream. Returns the whole text of the first match, or null if
        /// nothing matches.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourceNames = assembly.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; i++)
            {
                if (String.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(assembly.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (reader != null)
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// If the folder has no view with this name, or the view is not a calendar view, the cast
        /// gives null and nothing else happens. Otherwise the view is set to single-day mode on
        /// today's date and saved, so this layout is kept.
        /// </summary>
        public static void ShowCalendarTodayView(Outlook.Folder folder)
        {
            Outlook.CalendarView view = ShowView(folder, CalendarTodayView) as Outlook.CalendarView;
            if (view != null)
            {
                view.CalendarViewMode = Outlook.OlCalendarViewMode.olCalendarViewDay;
                view.GoToDate(DateTime.Today);
                view.Save();
            }
        }

        /// <summary>
        /// Shows the outdated appointments view with its saved filter; ShowOutDatedAppointmentsView
        /// below does exactly the same.
        /// </summary>
        public static void ShowMyOutDatedAppointmentsView(Outlook.Folder folder)
        {
            ShowView(folder, ViewManager.OutDatedAppointmentsView);
        }

        public static void ShowOutDatedAppointmentsView(Outlook.Folder folder)
        {
            ShowView(folder, ViewManager.OutDatedAppointmentsView);
        }

        /// <summary>
        /// Shows the unassigned appointments view; ShowUnassignedAppointmentsView below does
        /// exactly the same.
        /// </summary>
        public static void ShowMyUnassignedAppointmentsView(Outlook.Folder folder)
        {
            ShowView(folder, ViewManager.UnassignedAppointmentsView);
        }

        public static void ShowUnassignedAppointmentsView(Outlook.Folder folder)
        {
            ShowView(folder, ViewManager.UnassignedAppointmentsView);
        }

        /// <summary>
        /// Despite its name, this shows AppointmentsView, whose filter limits items only by message
        /// class.
        /// </summary>
        public static void ShowOfficeUnassignedAppointmentsView(Outlook.Folder folder)
        {
            ShowView(folder, ViewManager.AppointmentsView);
        }

        /// <summary>
        /// Builds the filter from the search criteria and saves it onto the search view through
        /// ShowView. The search view therefore keeps these criteria until the next search or
        /// rebuild.
        /// </summary>
        public static void ShowAppointmentsCustomView(Outlook.Folder folder, SearchFilter filterFields)
        {
            string filter = ViewManager.BuildAllAppointmensFieldsFilter(filterFields);
            ShowView(folder, ViewManager.AppointmentsSearchView, filter);
        }

        /// <summary>
        /// Builds an expression that maps the code stored in the field called name to its
        /// description. The entries are sorted by ID and split into chunks of up to ten. Each chunk
        /// becomes a nested Switch, and the chunks are chained with IIF comparisons on the ID so
        /// each Switch stays small. When the master table has no entries array, the result is an
        /// empty string.
        /// </summary>
        private static string BuildFormula(string name, AgendaComercial_AddIn.Masters.MasterTable master)
        {
            string result = string.Empty;

            Entities.Duple[] duples = master.Result;
            if (duples != null)
            {
                // The entries are sorted by ID so that each chunk covers a continuous range of
                // IDs. The IIF tests on the first or last ID of a chunk depend on this order.
                duples = duples.OrderBy(duple => duple.ID).ToArray();
                int maxSwitches = 10;
                int totalSwitches = 1;
                // The number of chunks is rounded up. For example, 23 entries give 2 with a
                // remainder of 3, so 3 chunks. Ten or fewer entries always give one chunk.
                if (duples.Length > maxSwitches)
                {
                    int remainder;
                    totalSwitches = Math.DivRem(duples.Length, maxSwitches, out remainder);
                    if (remainder != 0)
                    {
                        totalSwitches += 1;
                    }
                }
                for (int i = 0; i < totalSwitches; i++)
                {
                    string switches = string.Empty;
                    Entities.Duple firstDuple = null;
                    Entities.Duple lastDuple = null;

                    for (int j = 0; j < maxSwitches; j++)
                    {
                        // Entries are taken in order: chunk i covers indexes from i*10 up to
                        // i*10+9. The loop stops early when the last chunk is partly filled, as in
                        // indexes 20 to 22 out of 23.
                        int index = j + (i * maxSwitches);
                        if (index >= duples.Length)
                        {
                            break;
                        }
                        Entities.Duple duple = duples[index];

                        if (firstDuple == null)
                        {
                            firstDuple = duple;
                        }

                        // The first entry of a chunk starts a new Switch; every later entry wraps
                        // the Switch built so far.
                        if (switches.Length == 0)
                        {
                            switches = AddSwitch(name, duple, String.Empty);
                        }
                        else
                        {
                            switches = AddSwitch(name, duple, switches);
                        }

                        lastDuple = duple;
                    }

                    if (i < (totalSwitches - 1))
                    {
                        // Every chunk except the last becomes "IIF([name]<='lastID', switches,"
                        // with the else branch left open. The next chunk continues that else
                        // branch, so the chunks are tried in ID order.
                        result += "IIF([" + name + "]<='" + lastDuple.ID + "'," + switches + ",";
                    }
                    else
                    {
                        // The last chunk tests against its first ID and closes every open IIF.
                        // PadRight pads ")" to totalSwitches characters; for example, 3 chunks
                        // give ")))", which closes this IIF and the two before it.
                        result += "IIF([" + name + "]>='" + firstDuple.ID + "'," + switches + ")".PadRight(totalSwitches, ')');
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps one entry around the previous expression. The result is
        /// Switch([name]='id','description',[name]&lt;&gt;'id',previous), so a match returns this
        /// entry's description and anything else falls through to the Switch built before.
        /// </summary>
        private static string AddSwitch(string name, Entities.Duple duple, string lastSwitch)
        {
            string result = "Switch(";
            
            if (lastSwitch.Length > 0)
            {
                // The ID and the description are inserted between single quotes exactly as stored,
                // with no escaping.
                result += string.Format("[{0}]='{1}','{2}',[{3}]<>'{4}',{5})", name, duple.ID, duple.Description, name, duple.ID, lastSwitch);
            }
            else
            {
                // The innermost Switch falls back to an empty string when no entry in its chunk
                // matches.
                result += string.Format("[{0}]='{1}','{2}',[{3}]<>'{4}','')", name, duple.ID, duple.Description, name, duple.ID);
            }

            return result;
        }
    }
}

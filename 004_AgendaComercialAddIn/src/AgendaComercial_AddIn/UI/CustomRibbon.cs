/*
 * Supplies the ribbon for Outlook appointment inspectors and handles its callbacks. Office calls
 * GetCustomUI for the embedded ribbon XML, then Ribbon_Load with the ribbon object. That object is
 * kept so Invalidate can later make Office query the control state callbacks again. Each click
 * handler gets the appointment of the inspector the control belongs to and works on it through
 * extension methods, dialogs and OutlookManager. Every handler catches and logs its own
 * exceptions. Printing builds a report object from the appointment and the master tables cached by
 * OutlookManager, then hands it to PrintManager.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.Logs;
using AgendaComercial_AddIn.Masters;
using Entities;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Cinta del complemento para la ventana de las citas comerciales: copiar la cita,
    /// próximas citas del cliente, selección de cliente y producto e impresión del detalle.
    /// </summary>
    public class CustomRibbon : Office.IRibbonExtensibility
    {
        #region Constantes

        /// <summary>
        /// Office passes this ribbon ID when it loads the ribbon of an appointment inspector.
        /// </summary>
        private const string AppointmentRibbonId = "Microsoft.Outlook.Appointment";
        /// <summary>
        /// A manifest resource name is the default namespace plus the folder and file name. Moving
        /// or renaming the XML file changes the name it must be looked up by.
        /// </summary>
        private const string RibbonResourceName = "AgendaComercial_AddIn.UI.CustomRibbon.xml";

        #endregion

        private Office.IRibbonUI ribbon;

        #region IRibbonExtensibility

        public string GetCustomUI(string RibbonID)
        {
            // The comparison ignores case. Any other ribbon ID gets null, which tells Office there
            // is no custom UI for that window type.
            if (string.Compare(RibbonID, AppointmentRibbonId, StringComparison.OrdinalIgnoreCase) == 0)
            {
                // If the resource is not found, GetManifestResourceStream returns null and the
                // StreamReader constructor throws.
                using (StreamReader reader = new StreamReader(typeof(CustomRibbon).Assembly.GetManifestResourceStream(RibbonResourceName)))
                {
                    return reader.ReadToEnd();
                }
            }
            return null;
        }

        #endregion

        #region Funciones de devolución de llamada de la cinta

        public void Ribbon_Load(Office.IRibbonUI ribbonUI)
        {
            // Kept for Invalidate. Until Office calls this, the field is null and Invalidate does
            // nothing.
            this.ribbon = ribbonUI;
        }

        /// <summary>
        /// Los comandos solo se muestran en la ventana de una cita comercial.
        /// </summary>
        public bool IsCommercialAppointment(Office.IRibbonControl control)
        {
            // Office calls this per control and reuses the answer until the ribbon is invalidated.
            return GetAppointment(control).IsCommercial();
        }

        /// <summary>
        /// Las próximas citas del cliente solo se pueden ver si la cita tiene cliente.
        /// </summary>
        public bool HasClientSelected(Office.IRibbonControl control)
        {
            // Evaluated again after SelectClient_Click calls Invalidate, so choosing a client
            // updates the control without reopening the window.
            return GetAppointment(control).HasClientSelected();
        }

        public void CopyAppointment_Click(Office.IRibbonControl control)
        {
            LoggerProxy.WriteDebug("CopyAppointment_Click Comienzo");
            try
            {
                // false makes a plain copy; CopyProductCase_Click passes true for a product-case
                // copy.
                CopyAppointment(GetAppointment(control), false);
            }
            catch (Exception ex)
            {
                // Exceptions are logged by message and not rethrown, so a failure ends the click
                // quietly and never reaches Office.
                LoggerProxy.WriteError("ERROR: CopyAppointment_Click - " + ex.Message);
            }
            finally
            {
                LoggerProxy.WriteDebug("CopyAppointment_Click Fin");
            }
        }

        public void CopyProductCase_Click(Office.IRibbonControl control)
        {
            LoggerProxy.WriteDebug("CopyProductCase_Click Comienzo");
            try
            {
                CopyAppointment(GetAppointment(control), true);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: CopyProductCase_Click - " + ex.Message);
            }
            finally
            {
                LoggerProxy.WriteDebug("CopyProductCase_Click Fin");
            }
        }

        public void NextClientAppointments_Click(Office.IRibbonControl control)
        {
            LoggerProxy.WriteDebug("NextClientAppointments_Click Comienzo");
            try
            {
                Outlook.AppointmentItem appointment = GetAppointment(control);
                using (frmNextClientAppointments form = new frmNextClientAppointments())
                {
                    LoggerProxy.WriteDebug("Mostrar las próximas citas del cliente");
                    // The dialog receives the client code and the current appointment's EntryID. A
                    // selected appointment is opened only when the dialog returns OK and
                    // CurrentAppointment is set.
                    if (form.ShowDialog(appointment.GetClientCode(), appointment.EntryID) == DialogResult.OK && form.CurrentAppointment != null)
                    {
                        LoggerProxy.WriteDebug("Abrir la cita seleccionada");
                        OutlookManager.DisplayAppointmentItem(form.CurrentAppointment.EntryID);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: NextClientAppointments_Click - " + ex.Message);
            }
            finally
            {
                LoggerProxy.WriteDebug("NextClientAppointments_Click Fin");
            }
        }

        public void SelectClient_Click(Office.IRibbonControl control)
        {
            LoggerProxy.WriteDebug("SelectClient_Click Comienzo");
            try
            {
                // The client is chosen before the appointment is touched, so cancelling the dialog
                // (null) leaves the appointment unchanged.
                Client client = ShowDialogs.SelectClient();
                if (client != null)
                {
                    LoggerProxy.WriteDebug("Asignar el cliente a la cita");
                    Outlook.AppointmentItem appointment = GetAppointment(control);
                    // The client is saved in two user properties: DNI holds its code and Cliente
                    // its full name.
                    appointment.SetUserPropertyValue("DNI", client.Code);
                    appointment.SetUserPropertyValue("Cliente", client.CompleteName);
                    // Makes Office call HasClientSelected and IsCommercialAppointment again, so
                    // the controls reflect the new client.
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: SelectClient_Click - " + ex.Message);
            }
            finally
            {
                LoggerProxy.WriteDebug("SelectClient_Click Fin");
            }
        }

        public void SelectProduct_Click(Office.IRibbonControl control)
        {
            LoggerProxy.WriteDebug("SelectProduct_Click Comienzo");
            try
            {
                Outlook.AppointmentItem appointment = GetAppointment(control);
                // The appointment's current "Producto 1" value is passed to the dialog.
                Product product = ShowDialogs.SelectProduct(appointment.GetStringProperty("Producto 1"));
                if (product != null)
                {
                    LoggerProxy.WriteDebug("Asignar el producto a la cita");
                    // The product code is saved zero-padded to five digits; for example, code 42
                    // is stored as "00042".
                    appointment.SetUserPropertyValue("Producto 1", product.Code.Value.ToString("00000"));
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: SelectProduct_Click - " + ex.Message);
            }
            finally
            {
                LoggerProxy.WriteDebug("SelectProduct_Click Fin");
            }
        }

        public void PrintAppointment_Click(Office.IRibbonControl control)
        {
            LoggerProxy.WriteDebug("PrintAppointment_Click Comienzo");
            try
            {
                // PrintManager takes its input through the static Data property, so Data must be
                // set before PrintReport runs.
                PrintManager.Data = MakeReport(GetAppointment(control));
                PrintManager.PrintReport(PrintManager.PrintType.AppointmentDetail);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: PrintAppointment_Click - " + ex.Message);
            }
            finally
            {
                LoggerProxy.WriteDebug("PrintAppointment_Click Fin");
            }
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Cita de la ventana (inspector) en la que está la cinta.
        /// </summary>
        private static Outlook.AppointmentItem GetAppointment(Office.IRibbonControl control)
        {
            // In an inspector ribbon, the control's Context is that Inspector. The as cast gives
            // null when the open item is not an AppointmentItem.
            return ((Outlook.Inspector)control.Context).CurrentItem as Outlook.AppointmentItem;
        }

        /// <summary>
        /// Vuelve a pedir el estado de los controles (p.ej. al cambiar el cliente de la cita).
        /// </summary>
        private void Invalidate()
        {
            // Guards against a call before Ribbon_Load has stored the ribbon.
            if (this.ribbon != null)
            {
                this.ribbon.Invalidate();
            }
        }

        /// <summary>
        /// Copia la cita a la fecha y horas que elige el usuario; con caso de producto
        /// solo se mantienen los productos que no tienen resultado.
        /// </summary>
        private static void CopyAppointment(Outlook.AppointmentItem appointment, bool productCase)
        {
            // Unless the dialog returns OK, nothing is copied.
            using (frmCopyAppointment form = new frmCopyAppointment())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (productCase)
                    {
                        appointment.CopyProductCase(form.Date, form.InitTime, form.EndTime);
                    }
                    else
                    {
                        appointment.Copy(form.Date, form.InitTime, form.EndTime);
                    }
                }
            }
        }

        /// <summary>
        /// Datos de la cita para imprimir su detalle, con las descripciones de las tablas maestras.
        /// </summary>
        private static ExtendedAppointmentReports MakeReport(Outlook.AppointmentItem appointment)
        {
            // Map gives an Entities.Appointment with typed values such as nullable int codes. The
            // subject is still read from the Outlook item.
            Appointment current = appointment.Map();
            AppointmentResult[] results = current.GetResults();
            // Descriptions come from master tables already held by OutlookManager. The only
            // service call made while printing is the source office lookup.
            MasterTableList masters = OutlookManager.MasterTableList;

            ExtendedAppointmentReports report = new ExtendedAppointmentReports();
            report.Subject = appointment.Subject;
            report.Start = current.Start;
            report.End = current.End;
            report.ClientCode = current.ClientCode;
            report.ClientName = current.ClientName;
            report.Description = current.Description;
            report.Reference = current.Reference;
            report.Action = current.Action;
            report.SourceOfficeCode = current.SourceOfficeCode;
            // Comments is never null in the report; every other text field is copied as it is,
            // null included.
            report.Comments = current.Comments ?? string.Empty;
            // Code turns each nullable int code into the string key the lookups take, and Describe
            // takes the Description of the entry found. When a lookup returns no entry, the
            // description prints as null.
            report.AproximationDescription = Describe(masters.GetAproximationByCode(Code(current.Aproximation)));
            report.ObjectiveDescription = Describe(masters.GetObjectiveByCode(Code(current.Objective)));
            report.AppointmentResultDescription = Describe(masters.GetResultByCode(Code(current.Result)));
            report.AppointmentResultCauseDescription = Describe(masters.GetResultCauseByCode(Code(current.ResultCause)));
            // The office name is fetched from the masters service only when a source office code
            // exists. A null office from the service leaves the description null.
            if (!string.IsNullOrEmpty(current.SourceOfficeCode))
            {
                Entities.Office office = Masters.MastersProxy.GetOfficeByCode(current.SourceOfficeCode);
                report.SourceOfficeDescription = office == null ? null : office.Name;
            }

            // One slot per result. The report has fixed fields for five products, filled below
            // from indices 0 to 4.
            string[] productCodes = new string[results.Length];
            string[] productDescriptions = new string[results.Length];
            string[] resultDescriptions = new string[results.Length];
            string[] causeDescriptions = new string[results.Length];
            for (int i = 0; i < results.Length; i++)
            {
                productCodes[i] = Code(results[i].ProductCode);
                // The lookup key is the plain string form of the code; for example, ProductCode 42
                // is looked up as "42".
                Product product = masters.GetProductByCode(productCodes[i]);
                productDescriptions[i] = product == null ? null : product.Description;
                resultDescriptions[i] = Describe(masters.GetProductResultByCode(Code(results[i].ResultCode)));
                causeDescriptions[i] = Describe(masters.GetProductResultCauseByCode(Code(results[i].ResultCauseCode)));
            }
            // These lines read indices 0 to 4 of each array, so results must hold at least five
            // entries. With fewer, the indexing throws, and PrintAppointment_Click catches and
            // logs it.
            report.ProductCode1 = productCodes[0]; report.Product1Description = productDescriptions[0];
            report.ProductCode2 = productCodes[1]; report.Product2Description = productDescriptions[1];
            report.ProductCode3 = productCodes[2]; report.Product3Description = productDescriptions[2];
            report.ProductCode4 = productCodes[3]; report.Product4Description = productDescriptions[3];
            report.ProductCode5 = productCodes[4]; report.Product5Description = productDescriptions[4];
            report.ResultProduct1Description = resultDescriptions[0]; report.ResultCauseProduct1Description = causeDescriptions[0];
            report.ResultProduct2Description = resultDescriptions[1]; report.ResultCauseProduct2Description = causeDescriptions[1];
            report.ResultProduct3Description = resultDescriptions[2]; report.ResultCauseProduct3Description = causeDescriptions[2];
            report.ResultProduct4Description = resultDescriptions[3]; report.ResultCauseProduct4Description = causeDescriptions[3];
            report.ResultProduct5Description = resultDescriptions[4]; report.ResultCauseProduct5Description = causeDescriptions[4];
            return report;
        }

        private static string Code(int? code)
        {
            // For example, 7 becomes "7", and null stays null, so a missing code passes null to
            // the lookup.
            return code.HasValue ? code.Value.ToString() : null;
        }

        private static string Describe(Duple duple)
        {
            // Gives null when the lookup found no entry, so a missing master value never throws
            // here.
            return duple == null ? null : duple.Description;
        }

        #endregion
    }
}

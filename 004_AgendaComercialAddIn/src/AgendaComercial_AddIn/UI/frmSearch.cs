/*
 * Shows the appointments found by a search in a read-only grid, with sortable column headers, a
 * double-click that opens an appointment in Outlook, and a print button that builds a report. The
 * search does not run at load: when the form is activated while the active flag is false,
 * LaunchSearchForm opens a modal loader with Filter, and the loader's completion event binds the
 * resulting ExtendedAppointment array to the grid's BindingSource. Sorting, formatting, opening
 * and printing all read that array back from the BindingSource. Each column's Tag holds its sort
 * state between header clicks. Code values are turned into display text through
 * OutlookManager.MasterTableList and MastersProxy lookups.
 */
#region Using

using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.Logs;
using Microsoft.Office.Tools.Outlook;
using System.Collections.Generic;
using AgendaComercial_AddIn.Masters;
using Entities;
using System.Net.Mail;
using System.Drawing.Printing;
using AgendaComercial_AddIn.Properties;
using Outlook = Microsoft.Office.Interop.Outlook;
using MessageBox = System.Windows.Forms.MessageBox;

#endregion

namespace AgendaComercial_AddIn.UI
{
    internal partial class frmSearch : Form
    {
        #region Fields

        /// <summary>
        /// Search criteria handed to the loader dialog on every search launch; it is public so
        /// whoever opens the form can fill it in first.
        /// </summary>
        public SearchFilter Filter = new SearchFilter();
        /// <summary>
        /// False until a search has been launched, and reset to false by Deactivate, so it decides
        /// whether the next activation starts a new search.
        /// </summary>
        bool active;
        /// <summary>
        /// Holds the row last double-clicked; starts as an empty instance, not null.
        /// </summary>
        private ExtendedAppointment SelectedExtendedAppointment = new ExtendedAppointment();

        #endregion

        #region Constructors

        public frmSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs one search through a modal loader and returns only when the loader closes. Results
        /// arrive through WaitPlease_OnSearchCompleted while the dialog is still open.
        /// </summary>
        private void LaunchSearchForm()
        {
            frmSearchLoader form = new frmSearchLoader();
            try
            {
                // The handler has to be attached before ShowDialog, because the completion event
                // can only be raised while the modal loop is running.
                form.OnSearchCompleted += WaitPlease_OnSearchCompleted;
                form.ShowDialog(this, Filter);
            }
            finally
            {
                //Unsubscribe the event
                form.OnSearchCompleted -= WaitPlease_OnSearchCompleted;
                // The finally block detaches, closes and disposes the loader even if ShowDialog
                // throws, so the loader keeps no reference to this form's handler.
                form.Close();
                form.Dispose();
                form = null;
            }
        }

        /// <summary>
        /// Ordernar una lista de citas por cualquier columna
        /// </summary>
        /// <param name="source">Lista de citas que queremos ordenar</param>
        /// <param name="column">Columna de la lista por la que queremos ordenar</param>
        /// <returns>The new sorted list</returns>
        private ExtendedAppointment[] OrderAppointmentsByColumn(ExtendedAppointment[] source, DataGridViewColumn column)
        {
            // Stays null if the column matches none of the branches below.
            IEnumerable<ExtendedAppointment> result = null;

            // Tag encodes the direction set by the header-click handler: boxed int 0 means
            // ascending, and anything else (1, -1 or null) means descending. 0.Equals(Tag) is true
            // only for a boxed Int32 zero, so a Tag of 0L or "0" would sort descending.
            if (column == dgvAppointmentsAllOfficeImportance)
            {
                if (0.Equals(column.Tag))
                {
                    result = source.OrderBy(appointment => appointment.Importance);
                }
                else
                {
                    result = source.OrderByDescending(appointment => appointment.Importance);
                }
            }
            else if (column == dgvAppointmentsAllOfficeStart)
            {
                if (0.Equals(column.Tag))
                {
                    result = source.OrderBy(appointment => appointment.Start);
                }
                else
                {
                    result = source.OrderByDescending(appointment => appointment.Start);
                }
            }
            else if (column == dgvAppointmentsAllOfficeTargetUserCode)
            {
                if (0.Equals(column.Tag))
                {
                    result = source.OrderBy(appointment => appointment.TargetUserCode);
                }
                else
                {
                    result = source.OrderByDescending(appointment => appointment.TargetUserCode);
                }
            }
            else if (column == dgvAppointmentsAllOfficeClientName)
            {
                if (0.Equals(column.Tag))
                {
                    result = source.OrderBy(appointment => appointment.ClientName);
                }
                else
                {
                    result = source.OrderByDescending(appointment => appointment.ClientName);
                }
            }
            else if (column == dgvAppointmentsAllOfficeAction)
            {
                if (0.Equals(column.Tag))
                {
                    // The explicit type arguments pin the key type to string; the ordering is the
                    // same as in the other branches.
                    result = source.OrderBy<ExtendedAppointment, string>(appointment => appointment.Action);
                }
                else
                {
                    result = source.OrderByDescending<ExtendedAppointment, string>(appointment => appointment.Action);
                }
            }
            else if (column == dgvAppointmentsAllOfficeAproximation)
            {
                if (0.Equals(column.Tag))
                {
                    result = source.OrderBy(appointment => appointment.Aproximation);
                }
                else
                {
                    result = source.OrderByDescending(appointment => appointment.Aproximation);
                }
            }
            else if (column == dgvAppointmentsAllOfficeObjective)
            {
                if (0.Equals(column.Tag))
                {
                    result = source.OrderBy(appointment => appointment.Objective);
                }
                else
                {
                    result = source.OrderByDescending(appointment => appointment.Objective);
                }
            }
            else if (column == dgvAppointmentsAllOfficeProduct1)
            {
                if (0.Equals(column.Tag))
                {
                    result = source.OrderBy(appointment => appointment.Product1);
                }
                else
                {
                    result = source.OrderByDescending(appointment => appointment.Product1);
                }
            }
            else if (column == dgvAppointmentsAllOfficeGlobalResult)
            {
                if (0.Equals(column.Tag))
                {
                    result = source.OrderBy(appointment => appointment.GlobalResult);
                }
                else
                {
                    result = source.OrderByDescending(appointment => appointment.GlobalResult);
                }
            }
            else if (column == dgvAppointmentsAllOfficeCategoriesToDisplay)
            {
                if (0.Equals(column.Tag))
                {
                    result = source.OrderBy(appointment => appointment.CategoriesToDisplay);
                }
                else
                {
                    result = source.OrderByDescending(appointment => appointment.CategoriesToDisplay);
                }
            }
            else if (column == dgvAppointmentsAllOfficeTargetOfficeCode)
            {
                if (0.Equals(column.Tag))
                {
                    result = source.OrderBy(appointment => appointment.TargetOfficeCode);
                }
                else
                {
                    result = source.OrderByDescending(appointment => appointment.TargetOfficeCode);
                }
            }

            // Materialises the lazy LINQ ordering into a new array so the BindingSource gets an
            // independent ExtendedAppointment[] that later handlers can cast back.
            return result.ToArray<ExtendedAppointment>();
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Maps an Outlook importance value to its icon resource for the image column. A null
        /// value, or a number matching none of the three OlImportance members, falls back to the
        /// normal-importance icon.
        /// </summary>
        private static object FormatImportanceColumn(object obj)
        {
            if (obj != null)
            {
                // The unboxing cast needs a boxed Int32; a value boxed as any other type throws
                // here, and the exception is logged by the CellFormatting handler.
                if ((Int32)obj == (Int32)Outlook.OlImportance.olImportanceLow)
                {
                    return Resources.ImportanceLow;
                }
                else if ((Int32)obj == (Int32)Outlook.OlImportance.olImportanceNormal)
                {
                    return Resources.ImportanceNormal;
                }
                else if ((Int32)obj == (Int32)Outlook.OlImportance.olImportanceHigh)
                {
                    return Resources.ImportanceHigh;
                }
            }
            return Resources.ImportanceNormal;
        }

        /// <summary>
        /// The Format helpers share one pattern: the cell value is turned into a string code, and a
        /// null or empty code returns null (an empty cell). Otherwise the code is looked up in the
        /// master tables and the lookup result is returned as the displayed value.
        /// </summary>
        private static object FormatObjectiveColumn(object obj)
        {
            string strCode = obj != null ? Convert.ToString(obj) : null;
            if (!string.IsNullOrEmpty(strCode))
            {
                return OutlookManager.MasterTableList.GetObjectiveByCode(strCode);
            }
            return null;
        }
        private static object FormatAproximationColumn(object obj)
        {
            string strCode = obj != null ? Convert.ToString(obj) : null;
            if (!string.IsNullOrEmpty(strCode))
            {
                return OutlookManager.MasterTableList.GetAproximationByCode(strCode);
            }
            return null;
        }

        /// <summary>
        /// Shows the user's initials instead of the raw code. Both an unknown code (lookup returns
        /// null) and an empty code produce an empty cell.
        /// </summary>
        private static object FormatTargetUserColumn(object obj)
        {
            string strCode = obj != null ? Convert.ToString(obj) : null;
            if (!string.IsNullOrEmpty(strCode))
            {
                User user = MastersProxy.GetUserByCode(strCode);
                if (user != null)
                {
                    return user.Initials;
                }
            }
            return null;
        }

        /// <summary>
        /// Used for the GlobalResult column when the appointment carries no product, as chosen in
        /// CellFormatting.
        /// </summary>
        private static object FormatResultColumn(object obj)
        {
            string strCode = obj != null ? Convert.ToString(obj) : null;
            if (!string.IsNullOrEmpty(strCode))
            {
                return OutlookManager.MasterTableList.GetResultByCode(strCode);
            }
            return null;
        }

        private static object FormatResultCauseColumn(object obj)
        {
            string strCode = obj != null ? Convert.ToString(obj) : null;
            if (!string.IsNullOrEmpty(strCode))
            {
                return OutlookManager.MasterTableList.GetResultCauseByCode(strCode);
            }
            return null;
        }

        private static object FormatProductResultColumn(object obj)
        {
            string strCode = obj != null ? Convert.ToString(obj) : null;
            if (!string.IsNullOrEmpty(strCode))
            {
                return OutlookManager.MasterTableList.GetProductResultByCode(strCode);
            }
            return null;
        }

        private static object FormatProductResultCauseColumn(object obj)
        {
            string strCode = obj != null ? Convert.ToString(obj) : null;
            if (!string.IsNullOrEmpty(strCode))
            {
                return OutlookManager.MasterTableList.GetProductResultCauseByCode(strCode);
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Flattens every loaded appointment into a report record, resolving each code into its
        /// description. A lookup that returns null leaves that description unset rather than
        /// failing. The output is always sorted by Start, whatever order the grid is currently
        /// showing.
        /// </summary>
        private ExtendedAppointmentReports[] MakeReport()
        {
            // Reads the whole bound array, so the report includes every search result, not only
            // the visible or selected rows.
            ExtendedAppointment[] fullRes = (ExtendedAppointment[])extendedAppointmentAllOffice.DataSource;

            List<ExtendedAppointmentReports> result = new List<ExtendedAppointmentReports>();
            foreach (ExtendedAppointment current in fullRes)
            {
                ExtendedAppointmentReports app = new ExtendedAppointmentReports();
                app.Subject = current.Subject;
                app.Action = current.Action;
                Entities.AppointmentAction appAction = OutlookManager.MasterTableList.GetActionByCode(current.Action);
                if (appAction != null)
                {
                    app.ActionDescription = appAction.Description;
                }
                // Nullable numeric codes become strings for the lookup; a missing value passes
                // null. For example, Aproximation = 3 is looked up as "3".
                Entities.Duple appAprox = OutlookManager.MasterTableList.GetAproximationByCode(current.Aproximation.HasValue ? current.Aproximation.ToString() : null);
                if (appAprox != null)
                {
                    app.AproximationDescription = appAprox.Description;
                }
                app.ClientCode = current.ClientCode;
                app.ClientName = current.ClientName;
                app.Comments = current.Comments;
                app.Description = current.Description;
                app.Start = current.Start;
                app.End = current.End;
                app.Reference = current.Reference;
                Entities.Duple appObj = OutlookManager.MasterTableList.GetObjectiveByCode(current.Objective.HasValue ? current.Objective.ToString() : null);
                if (appObj != null)
                {
                    app.ObjectiveDescription = appObj.Description;
                }
                app.SourceOfficeCode = current.SourceOfficeCode;
                // Only a non-empty user code is resolved. An unknown user leaves TargetUserCode
                // unset in the report, instead of copying the raw code.
                if (!string.IsNullOrEmpty(current.TargetUserCode))
                {
                    User targetUser = MastersProxy.GetUserByCode(current.TargetUserCode);
                    if (targetUser != null)
                    {
                        app.TargetUserCode = targetUser.Initials;
                    }
                }

                app.ProductCode1 = current.Product1;
                app.ProductCode2 = current.Product2;
                app.ProductCode3 = current.Product3;
                app.ProductCode4 = current.Product4;
                app.ProductCode5 = current.Product5;

                // Product codes are copied as they are above, and each of the five is also
                // resolved to a description independently; any empty slot just leaves its
                // description unset.
                Entities.Product productApp = OutlookManager.MasterTableList.GetProductByCode(current.Product1);
                if (productApp != null) { app.Product1Description = productApp.Description; }
                productApp = OutlookManager.MasterTableList.GetProductByCode(current.Product2);
                if (productApp != null) { app.Product2Description = productApp.Description; }
                productApp = OutlookManager.MasterTableList.GetProductByCode(current.Product3);
                if (productApp != null) { app.Product3Description = productApp.Description; }
                productApp = OutlookManager.MasterTableList.GetProductByCode(current.Product4);
                if (productApp != null) { app.Product4Description = productApp.Description; }
                productApp = OutlookManager.MasterTableList.GetProductByCode(current.Product5);
                if (productApp != null) { app.Product5Description = productApp.Description; }

                // productResult1 is kept in its own variable because it is reused further down as
                // the fallback for the global result. Results 2 to 5 share productResult.
                Entities.Duple productResult1 = OutlookManager.MasterTableList.GetProductResultByCode(current.ProductResult1.HasValue ? current.ProductResult1.ToString() : null);
                if (productResult1 != null) { app.ResultProduct1Description = productResult1.Description; }
                Entities.Duple productResult = OutlookManager.MasterTableList.GetProductResultByCode(current.ProductResult2.HasValue ? current.ProductResult2.ToString() : null);
                if (productResult != null) { app.ResultProduct2Description = productResult.Description; }
                productResult = OutlookManager.MasterTableList.GetProductResultByCode(current.ProductResult3.HasValue ? current.ProductResult3.ToString() : null);
                if (productResult != null) { app.ResultProduct3Description = productResult.Description; }
                productResult = OutlookManager.MasterTableList.GetProductResultByCode(current.ProductResult4.HasValue ? current.ProductResult4.ToString() : null);
                if (productResult != null) { app.ResultProduct4Description = productResult.Description; }
                productResult = OutlookManager.MasterTableList.GetProductResultByCode(current.ProductResult5.HasValue ? current.ProductResult5.ToString() : null);
                if (productResult != null) { app.ResultProduct5Description = productResult.Description; }

                // A global result is chosen by priority: the appointment result when it resolves,
                // otherwise the first product's result. For example, Result = null and
                // ProductResult1 = 2 (resolving) gives GlobalResultDescription from product result
                // 2.
                Entities.Duple appResult = OutlookManager.MasterTableList.GetResultByCode(current.Result.HasValue ? current.Result.ToString() : null);
                if (appResult != null) { app.AppointmentResultDescription = appResult.Description; }
                if (appResult != null){ app.GlobalResultDescription = appResult.Description; }
                else if (productResult1 != null){ app.GlobalResultDescription = productResult1.Description; }

                Entities.Duple appResultCause = OutlookManager.MasterTableList.GetResultCauseByCode(current.ResultCause.HasValue ? current.ResultCause.ToString() : null);
                if (appResultCause != null) { app.AppointmentResultCauseDescription = appResultCause.Description; }

                result.Add(app);
            }

            // Sorts by Start ascending, so the printed order is the same whichever column the grid
            // was sorted by.
            return result.OrderBy(app => app.Start).ToArray<ExtendedAppointmentReports>();
        }

        #region EventHandlers

        /// <summary>
        /// Hides the office column for users attached to a single office; it is shown only when
        /// CurrentUserOffices holds two or more entries.
        /// </summary>
        private void frmSearch_Load(object sender, EventArgs e)
        {
            try
            {
                dgvAppointmentsAllOfficeTargetOfficeCode.Visible = (OutlookManager.CurrentUserOffices.Count() > 1);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: frmSearch_Load - " + ex.Message);
            }
        }

        /// <summary>
        /// Receives the loader's outcome. Success rebinds the grid and enables printing only when
        /// rows came back. Failure keeps the previous data and only logs the loader's message.
        /// </summary>
        private void WaitPlease_OnSearchCompleted(SearchCompletedEventArgs e)
        {
            try
            {
                // Setting active here matters because the modal loader deactivated this form
                // (which set active to false). When the loader closes and this form is activated
                // again, a true flag stops a second search from starting.
                active = true;
                if (e.Result)
                {
                    extendedAppointmentAllOffice.DataSource = e.Appointments;
                    // A search that found nothing disables the print button; since MakeReport
                    // reads this same data source, printing is only possible when there are rows.
                    butPrint.Enabled = (extendedAppointmentAllOffice != null && extendedAppointmentAllOffice.Count > 0);
                }
                else
                {
                    LoggerProxy.WriteError("ERROR: WaitPlease_OnSearchCompleted - " + e.Message);
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: WaitPlease_OnSearchCompleted - " + ex.Message);
            }
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: butClose_Click - " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces raw codes with display text at paint time while the bound data keeps its codes,
        /// so sorting still works on the codes. If a lookup throws, the exception is logged and the
        /// cell shows whatever value it had at that point.
        /// </summary>
        private void dgvAppointmentsAllOffice_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The column is matched by its object reference, so this stays correct when
                // columns are reordered or hidden.
                if (dgvAppointmentsAllOffice.Columns[e.ColumnIndex] == dgvAppointmentsAllOfficeImportance)
                {
                    e.Value = FormatImportanceColumn(e.Value);
                }
                else if (dgvAppointmentsAllOffice.Columns[e.ColumnIndex] == dgvAppointmentsAllOfficeObjective)
                {
                    e.Value = FormatObjectiveColumn(e.Value);
                }
                else if (dgvAppointmentsAllOffice.Columns[e.ColumnIndex] == dgvAppointmentsAllOfficeAproximation)
                {
                    e.Value = FormatAproximationColumn(e.Value);
                }
                else if (dgvAppointmentsAllOffice.Columns[e.ColumnIndex] == dgvAppointmentsAllOfficeTargetUserCode)
                {
                    e.Value = FormatTargetUserColumn(e.Value);
                }
                else if (dgvAppointmentsAllOffice.Columns[e.ColumnIndex] == dgvAppointmentsAllOfficeGlobalResult)
                {
                    // DataBoundItem is the ExtendedAppointment behind the row; the direct cast
                    // assumes the grid is bound to that type, as the designer binding and the
                    // search result do.
                    ExtendedAppointment appointment = (ExtendedAppointment)(dgvAppointmentsAllOffice.Rows[e.RowIndex].DataBoundItem);
                    // The meaning of the GlobalResult code depends on the row: with a first
                    // product, the value is read as a product result code; without one, it is read
                    // as an appointment result code. If neither a product nor a Result is present,
                    // the raw value is shown unchanged.
                    if (!string.IsNullOrEmpty(appointment.Product1))
                    {
                        e.Value = FormatProductResultColumn(e.Value);
                    }
                    else if (appointment.Result.HasValue)
                    {
                        e.Value = FormatResultColumn(e.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointmentsAllOffice_CellFormatting - " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the appointment behind the double-clicked row in Outlook, using its EntryID.
        /// </summary>
        private void dgvAppointmentsAllOffice_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 is the header row, so double-clicks on headers are ignored here
                // and handled as sorting instead.
                if (e.RowIndex >= 0)
                {
                    if (extendedAppointmentAllOffice.Current != null)
                    {
                        // Current is the selected row; with FullRowSelect and MultiSelect off, the
                        // double-click has already made the clicked row current.
                        SelectedExtendedAppointment = (extendedAppointmentAllOffice.Current as ExtendedAppointment);
                        try
                        {
                            OutlookManager.DisplayAppointmentItem(SelectedExtendedAppointment.EntryID);
                        }
                        catch (System.Exception)
                        {
                            // A failure to display the item is reported to the user as a missing
                            // appointment, not logged, since the item may have been removed after
                            // the search ran.
                            MessageBox.Show("No se encuentra la cita seleccionada, ha podido ser eliminada por otro Usuario.", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        SelectedExtendedAppointment = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointmentsAllOffice_CellDoubleClick - " + ex.Message);
            }
        }

        /// <summary>
        /// Each click on a header flips that column between ascending and descending and re-binds a
        /// freshly sorted array. Example: the first click finds a null Tag and sets 0 (ascending),
        /// the second sets 1 (descending), and the third sets 0 again.
        /// </summary>
        private void dgvAppointmentsAllOffice_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                // Assumes the grid's DataSource is the designer's BindingSource; before any search
                // its inner DataSource is null, and clicking a header then does nothing.
                BindingSource bindingSource = (BindingSource)dgv.DataSource;
                if (bindingSource.DataSource != null)
                {
                    // A Tag other than 0 (including null and the -1 set below) becomes 0, so a
                    // column that was not sorted last always starts ascending.
                    if (0.Equals(dgv.Columns[e.ColumnIndex].Tag))
                    {
                        dgv.Columns[e.ColumnIndex].Tag = 1;
                    }
                    else
                    {
                        dgv.Columns[e.ColumnIndex].Tag = 0;
                    }
                    // Every other column is set to -1, so the previously sorted column starts
                    // again from ascending when it is clicked later.
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        if (i != e.ColumnIndex)
                        {
                            dgv.Columns[i].Tag = -1;
                        }
                    }
                    // Replacing DataSource rebinds the grid with the new order; the cast requires
                    // the bound list to still be an array, which both the search result and
                    // OrderAppointmentsByColumn provide.
                    ExtendedAppointment[] source = (ExtendedAppointment[])bindingSource.DataSource;
                    bindingSource.DataSource = OrderAppointmentsByColumn(source, dgv.Columns[e.ColumnIndex]);
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointmentsAllOffice_ColumnHeaderMouseClick - " + ex.Message);
            }
        }

        /// <summary>
        /// Starts a search on the first activation and again after every Deactivate. Switching to
        /// another window and back therefore runs the loader again with the same Filter.
        /// </summary>
        private void frmSearch_Activated(object sender, EventArgs e)
        {
            try
            {
                if (!active)
                {
                    LaunchSearchForm();
                    // Set again after the dialog returns, covering searches whose completion
                    // handler did not run.
                    active = true;
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: frmSearch_Activated - " + ex.Message);
            }
        }

        /// <summary>
        /// Clearing the flag is what allows the next activation to launch a new search.
        /// </summary>
        private void frmSearch_Deactivate(object sender, EventArgs e)
        {
            active = false;
        }
        #endregion

        /// <summary>
        /// Asks the user for a report type first; the report is built only when that dialog returns
        /// OK, and it is built from the whole current result set.
        /// </summary>
        private void butPrint_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmPrintReportSelectType formPrint = new frmPrintReportSelectType())
                {
                    // DialogResult is read after ShowDialog returns but before the using block
                    // disposes the dialog, so SelectedDecision is still available.
                    formPrint.ShowDialog();
                    if (formPrint.DialogResult == DialogResult.OK)
                    {
                        //Poner los elementos en el manager de print
                        PrintManager.SearchResult = MakeReport();
                        // SearchResult is assigned just before this call, so it already holds the
                        // freshly built, Start-sorted rows when PrintReport runs with the chosen
                        // type.
                        PrintManager.PrintReport(formPrint.SelectedDecision);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: butPrint_Click - " + ex.Message);
            }
        }
    }
}

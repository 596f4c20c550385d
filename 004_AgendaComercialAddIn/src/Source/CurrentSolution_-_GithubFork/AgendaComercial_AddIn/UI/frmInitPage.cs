#region references
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Office.Interop.Outlook;
using AgendaComercial_AddIn.Logs;
using AgendaComercial_AddIn.Masters;
using Entities;
using AgendaComercial_AddIn.Properties;
using Entities.Component;
using System.Globalization;
using System.Windows;
using System.Linq.Expressions;
using AgendaComercial_AddIn.ExtendedEntities;
using Exception = System.Exception;
#endregion

namespace AgendaComercial_AddIn.UI
{
    internal partial class frmInitPage : Form
    {
        private static readonly DateTime MaximumDateTime = DateTime.Parse("01/01/4501 0:00:00");
        private Boolean myTabLoaded, allOfficeTabLoaded, officeLoaded;
        private Entities.User SelectedUser { get { if (cbEmployees.SelectedItem != null) return cbEmployees.SelectedItem as Entities.User; else return null; } }

        #region constructor
        public frmInitPage()
        {
            this.InitializeComponent();
        }
        #endregion        

        #region methods
        #region Format dgv methods
        private static Object FormatImportanceColumn(Object obj)
        {
            if (obj != null && obj is int)
            {
                if (((int)obj) == (int)Entities.Enumerations.EnumMeetingUrgency.Low)
                    return Properties.Resources.ImportanceLow;
                else if (((int)obj) == (int)Entities.Enumerations.EnumMeetingUrgency.Normal)
                    return Properties.Resources.ImportanceNormal;
                else if (((int)obj) == (int)Entities.Enumerations.EnumMeetingUrgency.High)
                    return Properties.Resources.ImportanceHigh;
            }
            return Properties.Resources.ImportanceNormal;
        }

        private static Object FormatObjectiveColumn(Object obj)
        {
            String value = obj != null ? Convert.ToString(obj) : null;
            if (!String.IsNullOrEmpty(value))
                return OutlookManager.MasterTableList.GetObjectiveByCode(value);
            else
                return null;
        }

        private static Object FormatAproximationColumn(Object obj)
        {
            String value = obj != null ? Convert.ToString(obj) : null;
            if (!String.IsNullOrEmpty(value))
                return OutlookManager.MasterTableList.GetAproximationByCode(value);
            else
                return null;
        }

        private static Object FormatTargetUserColumn(Object obj)
        {
            String key = obj != null ? Convert.ToString(obj) : null;
            if (!String.IsNullOrEmpty(key))
            {
                Entities.User user = MastersProxy.GetUserByCode(key);
                if (user != null)
                    return user.Initials;
            }
            return null;
        }

        private static Object FormatDueDateColumn(Object obj)
        {
            if (obj != null)
            {
                var date = (DateTime)obj;
                if (date == MaximumDateTime)
                    return "Ninguno";
                return date;
            }
            return null;
        }
        #endregion

        #region Order appointment method
        private static ExtendedAppointment[] OrderAppointmentByColumn(ExtendedAppointment[] source, DataGridViewColumn column)
        {
            IEnumerable<ExtendedAppointment> result = null;
            if (column.DataPropertyName == "Importance")
            {
                if (0.Equals(column.Tag))
                    result = source.OrderBy(appointment => appointment.Importance);
                else
                    result = source.OrderByDescending(appointment => appointment.Importance);
            }
            else if (column.DataPropertyName == "Start")
            {
                if (0.Equals(column.Tag))
                    result = source.OrderBy(appointment => appointment.Start);
                else
                    result = source.OrderByDescending(appointment => appointment.Start);
            }
            else if (column.DataPropertyName == "Subject")
            {
                if (0.Equals(column.Tag))
                    result = source.OrderBy(appointment => appointment.Subject);
                else
                    result = source.OrderByDescending(appointment => appointment.Subject);
            }
            else if (column.DataPropertyName == "Objective")
            {
                if (0.Equals(column.Tag))
                    result = source.OrderBy(appointment => appointment.Objective);
                else
                    result = source.OrderByDescending(appointment => appointment.Objective);
            }
            else if (column.DataPropertyName == "Product1")
            {
                if (0.Equals(column.Tag))
                    result = source.OrderBy(appointment => appointment.Product1);
                else
                    result = source.OrderByDescending(appointment => appointment.Product1);
            }
            else if (column.DataPropertyName == "Aproximation")
            {
                if (0.Equals(column.Tag))
                    result = source.OrderBy(appointment => appointment.Aproximation);
                else
                    result = source.OrderByDescending(appointment => appointment.Aproximation);
            }
            else if (column.DataPropertyName == "TargetUserCode")
            {
                if (0.Equals(column.Tag))
                    result = source.OrderBy(appointment => appointment.TargetUserCode);
                else
                    result = source.OrderByDescending(appointment => appointment.TargetUserCode);
            }
            return result.ToArray();
        }
        #endregion

        #region Methods

        private void LoadInitialData()
        {
            lbOffice.Text = OutlookManager.CurrentOffice.Name;
            lbEmployee.Text = OutlookManager.CurrentUser.Name;

            var usersInOffice = OutlookManager.OfficeUsers;
            List<Entities.User> _users = new List<Entities.User>();
            _users.Add(Entities.User.Empty);
            _users.AddRange(OutlookManager.CurrentOfficeUsers);
            cbEmployees.DataSource = _users;

            LoadSelectedTabData();
        }

        private void LoadSelectedTabData()
        {
            frmInitPageLoader waitPlease = new frmInitPageLoader();
            try
            {
                waitPlease.OnLoadCompleted += new frmInitPageLoader.InitPageLoadCompletedHandler(WaitPlease_OnLoadCompleted);
                if (this.tcMain.SelectedTab == this.tpMyAppointmentsTasks)
                {
                    //My appointments
                    if (!myTabLoaded)
                    {
                        waitPlease.ShowDialog(this, InitPageFilterType.MyAppointments, SelectedUser);
                        myTabLoaded = true;
                    }
                }
                else if (this.tcMain.SelectedTab == this.tpOfficeAppointmentsTasks)
                {
                    //AllUserInOfficeAppointments
                    if (!allOfficeTabLoaded)
                    {
                        waitPlease.ShowDialog(this, InitPageFilterType.UsersInOfficeAppointments, SelectedUser);
                        allOfficeTabLoaded = true;
                    }
                }
                if (!officeLoaded)
                {
                    waitPlease.ShowDialog(this, InitPageFilterType.OfficeAppointments, SelectedUser);
                    officeLoaded = true;
                }
            }
            finally
            {
                waitPlease.OnLoadCompleted -= new frmInitPageLoader.InitPageLoadCompletedHandler(WaitPlease_OnLoadCompleted);
                waitPlease.Close();
                waitPlease.Dispose();
                waitPlease = null;
            }
            cbEmployees.Visible = this.tcMain.SelectedTab == this.tpEmployeeAppointmentsTasks;
        }

        private void LoadSelectedUserData()
        {
            if (this.SelectedUser != null && !String.IsNullOrEmpty(this.SelectedUser.Code))
            {
                frmInitPageLoader waitPlease = new frmInitPageLoader();
                try
                {
                    waitPlease.OnLoadCompleted += new frmInitPageLoader.InitPageLoadCompletedHandler(WaitPlease_OnLoadCompleted);
                    waitPlease.ShowDialog(this, InitPageFilterType.UserAppointments, SelectedUser);
                    if (!officeLoaded)
                    {
                        waitPlease.ShowDialog(this, InitPageFilterType.OfficeAppointments, SelectedUser);
                        officeLoaded = true;
                    }
                }
                finally
                {
                    waitPlease.OnLoadCompleted -= new frmInitPageLoader.InitPageLoadCompletedHandler(WaitPlease_OnLoadCompleted);
                    waitPlease.Close();
                    waitPlease.Dispose();
                    waitPlease = null;
                }
                this.tcMain.SelectTab(this.tpEmployeeAppointmentsTasks);
            }
            else
                this.ClearUserTabData();
        }

        private void ClearUserTabData()
        {
            gbAppointmentsToAssignHourEmployee.Text = "Citas Comerciales sin Hora (0)";
            appointmentsToAssignHourEmployee.DataSource = new ExtendedAppointment[0];
            gbAppointmentsOutDatedEmployee.Text = "Citas Comerciales Atrasadas (0)";
            appointmentsOutDatedEmployee.DataSource = new ExtendedAppointment[0];
        }

        private void LoadMyData(ExtendedAppointment[] appointmentsToAssignHour, ExtendedAppointment[] appointmentsOutDated)
        {
            appointmentsToAssignHour = appointmentsToAssignHour.OrderBy(app => app.Start).ToArray();
            appointmentsOutDated = appointmentsOutDated.OrderBy(app => app.Start).ToArray();

            gbAppointmentsToAssignHour.Text = String.Format(CultureInfo.CurrentCulture, "Citas Comerciales sin Hora ({0})", appointmentsToAssignHour.Length);
            this.appointmentsToAssignHour.DataSource = appointmentsToAssignHour;

            gbAppointmentsOutDated.Text = String.Format(CultureInfo.CurrentCulture, "Citas Comerciales Atrasadas ({0})", appointmentsOutDated.Length);
            this.appointmentsOutDated.DataSource = appointmentsOutDated;
        }

        private void LoadDataByUser(ExtendedAppointment[] appointmentsToAssignHour, ExtendedAppointment[] appointmentsOutDated)
        {
            appointmentsToAssignHour = appointmentsToAssignHour.OrderBy(app => app.Start).ToArray();
            appointmentsOutDated = appointmentsOutDated.OrderBy(app => app.Start).ToArray();

            gbAppointmentsToAssignHourEmployee.Text = String.Format(CultureInfo.CurrentCulture, "Citas Comerciales sin Hora ({0})", appointmentsToAssignHour.Length);
            this.appointmentsToAssignHourEmployee.DataSource = appointmentsToAssignHour;
            
            gbAppointmentsOutDatedEmployee.Text = String.Format(CultureInfo.CurrentCulture, "Citas Comerciales Atrasadas ({0})", appointmentsOutDated.Length);
            this.appointmentsOutDatedEmployee.DataSource = appointmentsOutDated;
        }

        private void LoadDataByOffice(ExtendedAppointment[] appointmentsToAssignHour, ExtendedAppointment[] appointmentsOutDated)
        {
            appointmentsToAssignHour = appointmentsToAssignHour.OrderBy(app => app.Start).ToArray();
            appointmentsOutDated = appointmentsOutDated.OrderBy(app => app.Start).ToArray();

            gbAppointmentsToAssignHourOffice.Text = String.Format(CultureInfo.CurrentCulture, "Citas Comerciales sin Hora ({0})", appointmentsToAssignHour.Length);
            this.appointmentsToAssignHourOffice.DataSource = appointmentsToAssignHour;
            
            gbAppointmentsOutDatedOffice.Text = String.Format(CultureInfo.CurrentCulture, "Citas Comerciales Atrasadas ({0})", appointmentsOutDated.Length);
            this.appointmentsOutDatedOffice.DataSource = appointmentsOutDated;
        }

        private void LoadDataUnassigned(ExtendedAppointment[] appointmentsToAssignUser)
        {
            appointmentsToAssignUser = appointmentsToAssignUser.OrderBy(app => app.Start).ToArray();

            gbAppointmentsToAssignEmployee.Text = String.Format(CultureInfo.CurrentCulture, "Citas Comerciales sin Asignar ({0})", appointmentsToAssignUser.Length);
            this.appointmentsToAssignEmployee.DataSource = appointmentsToAssignUser;
        }
        #endregion
        #endregion

        #region handlers events
        private void frmInitPage_Load(object sender, EventArgs e)
        {
            try
            {
                LoadInitialData();
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: frmInitPage_Load - " + ex.Message);
            }
        }

        private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoadSelectedTabData();
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: tcMain_SelectedIndexChanged - " + ex.Message);
            }
        }

        private void cbEmployees_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoadSelectedUserData();
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: cbEmployees_SelectedIndexChanged - " + ex.Message);
            }
        }

        private void WaitPlease_OnLoadCompleted(InitPageLoadCompletedEventArgs e)
        {
            try
            {
                if (e.Filter == InitPageFilterType.MyAppointments)
                    this.LoadMyData(e.AppointmentsToAssignHour, e.AppointmentsOutDated);
                else if (e.Filter == InitPageFilterType.UserAppointments)
                    this.LoadDataByUser(e.AppointmentsToAssignHour, e.AppointmentsOutDated);
                else if (e.Filter == InitPageFilterType.UsersInOfficeAppointments)
                    this.LoadDataByOffice(e.AppointmentsToAssignHour, e.AppointmentsOutDated);
                else if (e.Filter == InitPageFilterType.OfficeAppointments)
                    this.LoadDataUnassigned(e.AppointmentsOutDated);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: WaitPlease_OnLoadCompleted - " + ex.Message);
            }
        }

        #region Format grids handlers
        private void dgvAppointmentsOutDated_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (this.dgvAppointmentsOutDated.Columns[e.ColumnIndex] == dgvAppointmentsOutDatedImportance)
                    e.Value = FormatImportanceColumn(e.Value);
                else if (this.dgvAppointmentsOutDated.Columns[e.ColumnIndex] == dgvAppointmentsOutDatedObjective)
                    e.Value = FormatObjectiveColumn(e.Value);
                else if (this.dgvAppointmentsOutDated.Columns[e.ColumnIndex] == dgvAppointmentsOutDatedAproximation)
                    e.Value = FormatAproximationColumn(e.Value);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointmentsOutDated_CellFormatting - " + ex.Message);
            }
        }

        private void dgvAppointmentsToAssignHour_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (this.dgvAppointmentsToAssignHour.Columns[e.ColumnIndex] == dgvAppointmentsToAssignHourImportance)
                    e.Value = FormatImportanceColumn(e.Value);
                else if (this.dgvAppointmentsToAssignHour.Columns[e.ColumnIndex] == dgvAppointmentsToAssignHourObjective)
                    e.Value = FormatObjectiveColumn(e.Value);
                else if (this.dgvAppointmentsToAssignHour.Columns[e.ColumnIndex] == dgvAppointmentsToAssignHourAproximation)
                    e.Value = FormatAproximationColumn(e.Value);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointmentsToAssignHour_CellFormatting - " + ex.Message);
            }
        }

        private void dgvAppointmentsOutDatedOffice_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (this.dgvAppointmentsOutDatedOffice.Columns[e.ColumnIndex] == dgvAppointmentsOutDatedOfficeImportance)
                    e.Value = FormatImportanceColumn(e.Value);
                else if (this.dgvAppointmentsOutDatedOffice.Columns[e.ColumnIndex] == dgvAppointmentsOutDatedOfficeObjective)
                    e.Value = FormatObjectiveColumn(e.Value);
                else if (this.dgvAppointmentsOutDatedOffice.Columns[e.ColumnIndex] == dgvAppointmentsOutDatedOfficeAproximation)
                    e.Value = FormatAproximationColumn(e.Value);
                else if (this.dgvAppointmentsOutDatedOffice.Columns[e.ColumnIndex] == dgvAppointmentsOutDatedOfficeTargetEmployeeCode)
                    e.Value = FormatTargetUserColumn(e.Value);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointmentsOutDatedOffice_CellFormatting - " + ex.Message);
            }
        }

        private void dgvAppointmentsToAssignHourOffice_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (this.dgvAppointmentsToAssignHourOffice.Columns[e.ColumnIndex] == dgvAppointmentsToAssignHourOfficeImportance)
                    e.Value = FormatImportanceColumn(e.Value);
                else if (this.dgvAppointmentsToAssignHourOffice.Columns[e.ColumnIndex] == dgvAppointmentsToAssignHourOfficeObjective)
                    e.Value = FormatObjectiveColumn(e.Value);
                else if (this.dgvAppointmentsToAssignHourOffice.Columns[e.ColumnIndex] == dgvAppointmentsToAssignHourOfficeAproximation)
                    e.Value = FormatAproximationColumn(e.Value);
                else if (this.dgvAppointmentsToAssignHourOffice.Columns[e.ColumnIndex] == dgvAppointmentsToAssignHourOfficeTargetEmployeeCode)
                    e.Value = FormatTargetUserColumn(e.Value);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointmentsToAssignHourOffice_CellFormatting - " + ex.Message);
            }
        }

        private void dgvAppointmentsOutDatedEmployee_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (this.dgvAppointmentsOutDatedEmployee.Columns[e.ColumnIndex] == dgvAppointmentsOutDatedEmployeeImportance)
                    e.Value = FormatImportanceColumn(e.Value);
                else if (this.dgvAppointmentsOutDatedEmployee.Columns[e.ColumnIndex] == dgvAppointmentsOutDatedEmployeeObjective)
                    e.Value = FormatObjectiveColumn(e.Value);
                else if (this.dgvAppointmentsOutDatedEmployee.Columns[e.ColumnIndex] == dgvAppointmentsOutDatedEmployeeAproximation)
                    e.Value = FormatAproximationColumn(e.Value);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointmentsOutDatedEmployee_CellFormatting - " + ex.Message);
            }
        }

        private void dgvAppointmentsToAssignHourEmployee_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (this.dgvAppointmentsToAssignHourEmployee.Columns[e.ColumnIndex] == dgvAppointmentsToAssignHourEmployeeImportance)
                    e.Value = FormatImportanceColumn(e.Value);
                else if (this.dgvAppointmentsToAssignHourEmployee.Columns[e.ColumnIndex] == dgvAppointmentsToAssignHourEmployeeObjective)
                    e.Value = FormatObjectiveColumn(e.Value);
                else if (this.dgvAppointmentsToAssignHourEmployee.Columns[e.ColumnIndex] == dgvAppointmentsToAssignHourEmployeeAproximation)
                    e.Value = FormatAproximationColumn(e.Value);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointmentsToAssignHourEmployee_CellFormatting - " + ex.Message);
            }
        }

        private void dgvAppointmentsToAssignEmployee_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (this.dgvAppointmentsToAssignEmployee.Columns[e.ColumnIndex] == dgvAppointmentsToAssignEmployeeImportance)
                    e.Value = FormatImportanceColumn(e.Value);
                else if (this.dgvAppointmentsToAssignEmployee.Columns[e.ColumnIndex] == dgvAppointmentsToAssignEmployeeObjective)
                    e.Value = FormatObjectiveColumn(e.Value);
                else if (this.dgvAppointmentsToAssignEmployee.Columns[e.ColumnIndex] == dgvAppointmentsToAssignEmployeeAproximation)
                    e.Value = FormatAproximationColumn(e.Value);
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointmentsToAssignEmployee_CellFormatting - " + ex.Message);
            }
        }
        #endregion

        #region Order appointments handlers
        private void dgvAppointments_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                var dgv = sender as DataGridView;
                if (((BindingSource)dgv.DataSource).DataSource != null)
                {
                    if (0.Equals(dgv.Columns[e.ColumnIndex].Tag))
                        dgv.Columns[e.ColumnIndex].Tag = 1;
                    else
                        dgv.Columns[e.ColumnIndex].Tag = 0;
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        if (i != e.ColumnIndex)
                            dgv.Columns[i].Tag = -1;
                    }                   
                    var source = (ExtendedAppointment[])((BindingSource)dgv.DataSource).DataSource;
                    ((BindingSource)dgv.DataSource).DataSource = OrderAppointmentByColumn(source, dgv.Columns[e.ColumnIndex]);
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: dgvAppointments_ColumnHeaderMouseClick - " + ex.Message);
            }
        }
        #endregion

        #region Manage Appointments handlers
        private void lkManageAppointmentsOutDated_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ViewManager.ShowOutDatedAppointmentsView(OutlookManager.GetDefaultCalendarFolder());
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: lkManageAppointmentsOutDated_LinkClicked - " + ex.Message);
            }
        }

        private void lkManageAppointmentsToAssignHour_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ViewManager.ShowMyUnassignedAppointmentsView(OutlookManager.GetDefaultCalendarFolder());
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: lkManageAppointmentsToAssignHour_LinkClicked - " + ex.Message);
            }
        }

        private void lkManageAppointmentsToAssignEmployee_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Folder folder = null;
                string error = null;
                if (OutlookManager.GetSharedCalendarByAccount(OutlookManager.CurrentOffice.SmtpAddress, out folder, out error))
                {
                    ViewManager.ShowOfficeUnassignedAppointmentsView(folder);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: lkManageAppointmentsToAssignEmployee_LinkClicked - " + ex.Message);
            }
        }

        private void lkManageAppointmentsOutDatedEmployee_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Entities.User employee = (Entities.User)cbEmployees.SelectedItem;
                if (employee != null)
                {
                    Folder folder = null;
                    string error = null;
                    if (OutlookManager.GetSharedCalendarByAccount(employee.SmtpAddress, out folder, out error))
                    {
                        ViewManager.ShowOutDatedAppointmentsView(folder);
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: lkManageAppointmentsOutDatedEmployee_LinkClicked - " + ex.Message);
            }
        }

        private void lkManageAppointmentsToAssignHourUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Entities.User employee = (Entities.User)cbEmployees.SelectedItem;
                if (employee != null)
                {
                    Folder folder = null;
                    string error = null;
                    if (OutlookManager.GetSharedCalendarByAccount(employee.SmtpAddress, out folder, out error))
                    {
                        ViewManager.ShowUnassignedAppointmentsView(folder);
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerProxy.WriteError("ERROR: lkManageAppointmentsToAssignHourUser_LinkClicked - " + ex.Message);
            }
        }
        #endregion

        #endregion
    }
}

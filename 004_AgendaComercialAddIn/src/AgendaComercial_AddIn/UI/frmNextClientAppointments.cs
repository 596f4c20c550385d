/*
 * Shows a client's upcoming appointments in a read-only grid and lets the user pick one. Each
 * ShowDialog overload first calls LoadData, which runs a modal loader dialog; its completion event
 * puts the appointment array into the binding source before this form appears. While cells are
 * drawn, three columns replace stored codes with lookup values. Header clicks re-sort the bound
 * array, using each column's Tag as its sort-direction state. A double-click or the detail button
 * sets DialogResult to OK only when a row is current, and callers then read CurrentAppointment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using AgendaComercial_AddIn.Logs;

namespace AgendaComercial_AddIn.UI
{

	public partial class frmNextClientAppointments : Form
	{

		/// <summary>
		/// Turns a stored objective code into the master-table lookup result; a null or empty code
		/// gives null, so the cell shows nothing.
		/// </summary>
		private static object FormatObjectiveColumn(object obj)
		{
			string code = obj == null ? null : Convert.ToString(obj);
			if (!String.IsNullOrEmpty(code))
			{
				return OutlookManager.MasterTableList.GetObjectiveByCode(code);
			}
			return null;
		}

		private static object FormatAproximationColumn(object obj)
		{
			string code = obj == null ? null : Convert.ToString(obj);
			if (!String.IsNullOrEmpty(code))
			{
				return OutlookManager.MasterTableList.GetAproximationByCode(code);
			}
			return null;
		}

		/// <summary>
		/// Returns the initials of the user with this code, or null when the code is empty or no
		/// user matches.
		/// </summary>
		private static object FormatTargetUserColumn(object obj)
		{
			string code = obj == null ? null : Convert.ToString(obj);
			if (!String.IsNullOrEmpty(code))
			{
				Entities.User user = Masters.MastersProxy.GetUserByCode(code);
				if (user != null)
				{
					return user.Initials;
				}
			}
			return null;
		}


		public frmNextClientAppointments()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hides Form.ShowDialog so the data loads synchronously before base.ShowDialog runs,
		/// leaving the grid filled when the form appears.
		/// </summary>
		public new DialogResult ShowDialog(string cif, string entryID)
		{
			LoadData(cif, entryID);
			return base.ShowDialog();
		}

		public new DialogResult ShowDialog(IWin32Window owner, string cif, string entryID)
		{
			LoadData(cif, entryID);
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// The loader is shown modally, so this blocks until it closes. The finally block detaches
		/// the handler and disposes the loader even if ShowDialog throws.
		/// </summary>
		private void LoadData(string cif, string entryID)
		{
			frmNextClientAppointmentsLoader loader = new frmNextClientAppointmentsLoader();
			try
			{
				loader.OnLoadCompleted += WaitPlease_OnLoadCompleted;
				loader.ShowDialog(this, cif, entryID);
			}
			finally
			{
				loader.OnLoadCompleted -= WaitPlease_OnLoadCompleted;
				loader.Close();
				loader.Dispose();
				loader = null;
			}
		}

		/// <summary>
		/// A Tag of 0 sorts ascending; any other Tag, including 1, -1 or null, sorts descending.
		/// Only the seven columns tested below have a sort key. Sorting uses the raw property
		/// values, not the text produced in CellFormatting.
		/// </summary>
		private ExtendedEntities.ExtendedAppointment[] OrderAppointmentsByColumn(ExtendedEntities.ExtendedAppointment[] source, DataGridViewColumn column)
		{
			IEnumerable<ExtendedEntities.ExtendedAppointment> target = null;
			if (column == this.dgvNextClientAppointmentsStart)
			{
				if (0.Equals(column.Tag))
				{
					target = source.OrderBy(appointment => appointment.Start);
				}
				else
				{
					target = source.OrderByDescending(appointment => appointment.Start);
				}
			}
			else if (column == this.dgvNextClientAppointmentsTargetUserCode)
			{
				if (0.Equals(column.Tag))
				{
					target = source.OrderBy(appointment => appointment.TargetUserCode);
				}
				else
				{
					target = source.OrderByDescending(appointment => appointment.TargetUserCode);
				}
			}
			else if (column == this.dgvNextClientAppointmentsAction)
			{
				if (0.Equals(column.Tag))
				{
					target = source.OrderBy(appointment => appointment.Action);
				}
				else
				{
					target = source.OrderByDescending(appointment => appointment.Action);
				}
			}
			else if (column == this.dgvNextClientAppointmentsObjective)
			{
				if (0.Equals(column.Tag))
				{
					target = source.OrderBy(appointment => appointment.Objective);
				}
				else
				{
					target = source.OrderByDescending(appointment => appointment.Objective);
				}
			}
			else if (column == this.dgvNextClientAppointmentsProduct1)
			{
				if (0.Equals(column.Tag))
				{
					target = source.OrderBy(appointment => appointment.Product1);
				}
				else
				{
					target = source.OrderByDescending(appointment => appointment.Product1);
				}
			}
			else if (column == this.dgvNextClientAppointmentsAproximation)
			{
				if (0.Equals(column.Tag))
				{
					target = source.OrderBy(appointment => appointment.Aproximation);
				}
				else
				{
					target = source.OrderByDescending(appointment => appointment.Aproximation);
				}
			}
			else if (column == this.dgvNextClientAppointmentsDescription)
			{
				if (0.Equals(column.Tag))
				{
					target = source.OrderBy(appointment => appointment.Description);
				}
				else
				{
					target = source.OrderByDescending(appointment => appointment.Description);
				}
			}
			return target.ToArray();
		}

		/// <summary>
		/// On success the loaded array becomes the grid's data. On failure the loader's message is
		/// logged and the binding source keeps whatever it held before.
		/// </summary>
		private void WaitPlease_OnLoadCompleted(NextClientAppointmentsLoadEventArgs e)
		{
			try
			{
				if (e.Result)
				{
					this.extendedAppointmentBindingSource.DataSource = e.Appointments;
				}
				else
				{
					LoggerProxy.WriteError(e.Message);
				}
			}
			catch (Exception ex)
			{
				LoggerProxy.WriteError("ERROR: WaitPlease_OnLoadCompleted - " + ex.Message);
			}
		}

		private void frmNextClientAppointments_Load(object sender, EventArgs e)
		{
		}

		private void btClose_Click(object sender, EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch (Exception ex)
			{
				LoggerProxy.WriteError("ERROR: btClose_Click - " + ex.Message);
			}
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it with OK. With no current row the form
		/// stays open.
		/// </summary>
		private void butDetail_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.CurrentAppointment != null)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				LoggerProxy.WriteError("ERROR: butDetail_Click - " + ex.Message);
			}
		}

		private void dgvNextClientAppointments_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.CurrentAppointment != null)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				LoggerProxy.WriteError("ERROR: dgvNextClientAppointments_CellDoubleClick - " + ex.Message);
			}
		}

		/// <summary>
		/// Only three columns are rewritten here. Any exception is logged instead of being raised,
		/// so the cell keeps whatever value it had before the exception.
		/// </summary>
		private void dgvNextClientAppointments_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				if (this.dgvNextClientAppointments.Columns[e.ColumnIndex] == this.dgvNextClientAppointmentsTargetUserCode)
				{
					e.Value = FormatTargetUserColumn(e.Value);
				}
				else if (this.dgvNextClientAppointments.Columns[e.ColumnIndex] == this.dgvNextClientAppointmentsObjective)
				{
					e.Value = FormatObjectiveColumn(e.Value);
				}
				else if (this.dgvNextClientAppointments.Columns[e.ColumnIndex] == this.dgvNextClientAppointmentsAproximation)
				{
					e.Value = FormatAproximationColumn(e.Value);
				}
			}
			catch (Exception ex)
			{
				LoggerProxy.WriteError("ERROR: dgvNextClientAppointments_CellFormatting - " + ex.Message);
			}
		}

		private void dgvNextClientAppointments_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				DataGridView grid = sender as DataGridView;
				// Sorting only runs once data has been bound; before that the binding source holds
				// only the type set by the designer.
				if (((BindingSource)grid.DataSource).DataSource != null)
				{
					// Toggles the clicked column's direction. A first click finds Tag null, stores
					// 0 and sorts ascending; a second click finds 0, stores 1 and sorts
					// descending.
					if (0.Equals(grid.Columns[e.ColumnIndex].Tag))
					{
						grid.Columns[e.ColumnIndex].Tag = 1;
					}
					else
					{
						grid.Columns[e.ColumnIndex].Tag = 0;
					}
					// Sets every other column to -1, so clicking a different header later stores 0
					// and starts that column ascending.
					for (Int32 i = 0; i < grid.Columns.Count; i++)
					{
						if (i != e.ColumnIndex)
						{
							grid.Columns[i].Tag = -1;
						}
					}
					// Assumes the source is the array set by the load handler; assigning the
					// sorted copy rebinds the grid in its new order.
					ExtendedEntities.ExtendedAppointment[] source = (ExtendedEntities.ExtendedAppointment[])((BindingSource)grid.DataSource).DataSource;
					((BindingSource)grid.DataSource).DataSource = OrderAppointmentsByColumn(source, grid.Columns[e.ColumnIndex]);
				}
			}
			catch (Exception ex)
			{
				LoggerProxy.WriteError("ERROR: dgvNextClientAppointments_ColumnHeaderMouseClick - " + ex.Message);
			}
		}


	}

}

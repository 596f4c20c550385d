using System;
using System.Globalization;
using System.Windows.Forms;
using Entities;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Clase que permite realizar la copia de los elementos comerciales que tiene 
    /// el usuario.
    /// </summary>
    public partial class frmCopyAppointment : Form
    {
        #region Constructors

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public frmCopyAppointment()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Duration of the appointment, end minus start. It is null while either time fails to
        /// parse, because subtracting nullable TimeSpans gives null.
        /// </summary>
        private TimeSpan? interval;

        /// <summary>
        /// Obtiene la fecha seleccionada.
        /// </summary>
        public DateTime Date
        {
            // Only the date part is returned; the times come from InitTime and EndTime.
            get { return this.dtInit.Value.Date; }
        }

        /// <summary>
        /// Obtiene la hora de inicio seleccionada.
        /// </summary>
        public TimeSpan InitTime
        {
            get
            {
                // "H:mm" accepts one or two hour digits, such as "9:05" or "14:30"; any other text
                // throws FormatException. It is read after OK, once butAccept has checked that the
                // start parses.
                return DateTime.ParseExact(this.cmbInit.Text, "H:mm", CultureInfo.InvariantCulture).TimeOfDay;
            }
        }

        /// <summary>
        /// Obtiene la hora de finalización seleccionada.
        /// </summary>
        public TimeSpan EndTime
        {
            get
            {
                return DateTime.ParseExact(this.cmbFinish.Text, "H:mm", CultureInfo.InvariantCulture).TimeOfDay;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Rellenamos la combo de Hora de Fin con los valores de hora especificados.
        /// </summary>
        private void SetDateEndValues()
        {
            // Example with a start of 9:00: 9:00, 9:15, 9:30, 10:00 and so on up to 20:00. The
            // quarter-hour entry is added only once, when the list holds its first item. With no
            // parseable start, or a start after 20:00, the list stays empty.
            TimeSpan? timeStart = this.GetTimeStart();
            TimeSpan timeMax = new TimeSpan(20, 0, 0);
            TimeSpan timeStep = new TimeSpan(0, 30, 0);
            TimeSpan timeMin = new TimeSpan(0, 15, 0);

            this.cmbFinish.Items.Clear();

            if (timeStart.HasValue)
            {
                TimeSpan time = timeStart.Value;

                while (time <= timeMax)
                {
                    TimeItem item = new TimeItem(time, timeStart.Value);

                    if (this.cmbFinish.Items.Count == 1)
                    {
                        this.cmbFinish.Items.Add(new TimeItem(time.Subtract(timeMin), timeStart.Value));
                    }

                    this.cmbFinish.Items.Add(item);
                    time = time.Add(timeStep);
                }
            }
        }

        /// <summary>
        /// Obtiene la hora de inicio de la cita
        /// </summary>
        private TimeSpan? GetTimeStart()
        {
            // Empty or unparseable text gives null instead of throwing, so callers can test
            // HasValue.
            TimeSpan? time;

            try
            {
                time = DateTime.ParseExact(this.cmbInit.Text, "H:mm", CultureInfo.InvariantCulture).TimeOfDay;
            }
            catch (FormatException)
            {
                time = null;
            }

            return time;
        }

        /// <summary>
        /// Obtiene la hora de finalización de la cita
        /// </summary>
        private TimeSpan? GetTimeEnd()
        {
            // An item picked from the list gives its time directly; typed text is parsed instead.
            if (this.cmbFinish.SelectedItem is TimeItem)
            {
                return ((TimeItem)this.cmbFinish.SelectedItem).Time;
            }
            else
            {
                string timeText = this.cmbFinish.Text;

                // Truncamos el texto por si nos viene con el formato largo con fecha incluto
                if (!string.IsNullOrEmpty(timeText) && timeText.Length >= 5)
                {
                    // Only the first five characters are parsed, so "10:30" is taken out of longer
                    // text. Shorter text such as "9:30" is parsed whole.
                    timeText = timeText.Substring(0, 5);
                }

                TimeSpan? time;

                try
                {
                    time = DateTime.ParseExact(timeText, "H:mm", CultureInfo.InvariantCulture).TimeOfDay;
                }
                catch (FormatException)
                {
                    time = null;
                }

                return time;
            }
        }

        /// <summary>
        /// Establece la hora de finalización de la cita manteniendo su duración.
        /// </summary>
        private void SetDateEnd()
        {
            TimeSpan? timeStart = this.GetTimeStart();

            if (timeStart.HasValue && this.interval.HasValue)
            {
                // Example: a start of 10:00 with a 1:30 interval sets the end to 11:30.
                TimeSpan timeEnd = timeStart.Value + this.interval.Value;

                // Past midnight the day is dropped, so 23:00 plus 2:00 gives 1.01:00, which
                // becomes 01:00.
                if (timeEnd.Days != 0)
                {
                    timeEnd = new TimeSpan(0, timeEnd.Hours, timeEnd.Minutes, timeEnd.Seconds);
                }

                // An end that wrapped to before the start is clamped to 23:59, which keeps the
                // appointment within the day.
                if (timeEnd < timeStart)
                {
                    timeEnd = new TimeSpan(23, 59, 0);
                }

                // Setting the text raises cmbFinish_TextChanged, which recomputes interval from
                // the new end. Because the end is the start plus the old interval, the duration
                // stays the same.
                this.cmbFinish.Text = string.Format(CultureInfo.CurrentCulture, "{0}:{1:00}", timeEnd.Hours, timeEnd.Minutes);
            }
        }

        /// <summary>
        /// Actualiza el tiempo que durará la cita.
        /// </summary>
        private void UpdateInterval()
        {
            TimeSpan? timeStart = this.GetTimeStart();
            TimeSpan? timeEnd = this.GetTimeEnd();

            this.interval = (timeEnd - timeStart);
        }

        #endregion

        #region Events

        /// <summary>
        /// Manejador que se lanza al presionarse el botón Salir.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento.</param>
        /// <param name="e">Datos del evento.</param>
        private void butExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, "Error no controlado. {0}", ex.Message);

                MessageBox.Show(errorMessage, "butExit_Click", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Manejador que se lanza al cargarse la pantalla.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento.</param>
        /// <param name="e">Datos del evento.</param>
        private void frmCopyAppointment_Load(object sender, EventArgs e)
        {
            try
            {
                // Mantenemos el color de los controles obligatorios de la pantalla
                this.cmbInit.BackColor = Colors.MandatoryBackColor;
                this.cmbFinish.BackColor = Colors.MandatoryBackColor;
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, "Error no controlado. {0}", ex.Message);

                MessageBox.Show(errorMessage, "frmCopyAppointment_Load", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Manejador que se lanza al cambiar el valor del cuadro de edición de la Hora de Inicio.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento.</param>
        /// <param name="e">Datos del evento.</param>
        private void cmbInit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The end list is rebuilt from the new start before the end is moved, and the end
                // keeps the duration of the previous start and end pair.
                this.SetDateEndValues();
                this.SetDateEnd();
                this.cmbInit.Enable(!string.IsNullOrEmpty(this.cmbInit.Text));
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, "Error no controlado. {0}", ex.Message);

                MessageBox.Show(errorMessage, "cmbInit_TextChanged", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Manejador que se lanza al cambiar el valor del cuadro de edición de la Hora de Fin.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento.</param>
        /// <param name="e">Datos del evento.</param>
        private void cmbFinish_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change to the end, whether typed or set by SetDateEnd, becomes the duration
                // used on the next change of start.
                this.UpdateInterval();
                this.cmbFinish.Enable(!string.IsNullOrEmpty(this.cmbFinish.Text));
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, "Error no controlado. {0}", ex.Message);

                MessageBox.Show(errorMessage, "cmbFinish_TextChanged", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Manejador que se lanza al pulsar el botón de mostrar la combo de Hora de Fin.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento.</param>
        /// <param name="e">Datos del evento.</param>
        private void cmbFinish_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Items are formatted with "c" while the list is open; cmbFinish_DropDownClosed
                // switches back to "s".
                this.cmbFinish.FormatString = "c";
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, "Error no controlado. {0}", ex.Message);

                MessageBox.Show(errorMessage, "cmbFinish_DropDown", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Manejador que se lanza al cerrar la combo de Hora de Fin.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento.</param>
        /// <param name="e">Datos del evento.</param>
        private void cmbFinish_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                this.cmbFinish.FormatString = "s";
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, "Error no controlado. {0}", ex.Message);

                MessageBox.Show(errorMessage, "cmbFinish_DropDownClosed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Manejador que se lanza al pulsar el botón Aceptar.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento.</param>
        /// <param name="e">Datos del evento.</param>
        private void butAccept_Click(object sender, EventArgs e)
        {
            TimeSpan? timeInit = this.GetTimeStart();
            TimeSpan? timeEnd = this.GetTimeEnd();

            // Checks run in order: start, then end, then the order of the two times. Each failure
            // shows one message and keeps the dialog open.
            if (!timeInit.HasValue)
            {
                MessageBox.Show(
                    "Debe especificar la Hora de Inicio de la Cita.",
                    "Atención",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }
            else if (!timeEnd.HasValue)
            {
                MessageBox.Show(
                    "Debe especificar la Hora de Finalización de la Cita.",
                    "Atención",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }
            else if (timeInit > timeEnd)
            {
                // An end equal to the start passes this check, so a zero-length copy is accepted;
                // only an earlier end is rejected.
                MessageBox.Show(
                    "La Hora de Finalización especificada es anterior a la Hora de Inicio.",
                    "Atención",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            // OK closes the modal dialog, and the caller then reads Date, InitTime and EndTime.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}

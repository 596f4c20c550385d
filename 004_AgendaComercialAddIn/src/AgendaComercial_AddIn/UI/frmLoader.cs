using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AgendaComercial_AddIn.UI
{
    /// <summary>
    /// Ventana de espera: muestra el aviso y, ya dentro de su bucle de mensajes, hace la carga de la ventana derivada.
    /// </summary>
    public abstract class frmLoader : Form
    {
        #region Campos

        private IContainer components;
        private Label lbWait;
        private Timer tmrLoad;

        #endregion

        #region Constructor

        protected frmLoader(string title, string message)
        {
            InitializeComponent();
            this.Text = title;
            this.lbWait.Text = message;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbWait = new Label();
            this.tmrLoad = new Timer(this.components);
            this.SuspendLayout();
            // 
            // lbWait
            // 
            this.lbWait.Dock = DockStyle.Fill;
            this.lbWait.Font = new Font("Verdana", 9F);
            this.lbWait.Name = "lbWait";
            this.lbWait.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tmrLoad
            // 
            this.tmrLoad.Interval = 50;
            this.tmrLoad.Tick += new EventHandler(this.tmrLoad_Tick);
            // 
            // frmLoader
            // 
            this.ClientSize = new Size(340, 70);
            this.ControlBox = false;
            this.Controls.Add(this.lbWait);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Métodos protegidos

        /// <summary>
        /// Muestra la espera; la carga empieza cuando la ventana ya está en pantalla.
        /// </summary>
        protected DialogResult ShowLoader(IWin32Window owner)
        {
            // Start before ShowDialog, which blocks; the first tick, about 50 ms later, runs
            // inside the modal loop with the window already shown.
            this.tmrLoad.Start();
            return this.ShowDialog(owner);
        }

        /// <summary>
        /// Carga de la ventana derivada: avisa del resultado y cierra la espera (DialogResult).
        /// </summary>
        protected abstract void LoadData();

        #endregion

        #region Manejadores de eventos

        private void tmrLoad_Tick(object sender, EventArgs e)
        {
            // Stop first so the load runs only once, even if LoadData opens its own dialogs.
            this.tmrLoad.Stop();
            // With no control box, the wait only closes when LoadData sets DialogResult.
            this.LoadData();
        }

        #endregion
    }
}

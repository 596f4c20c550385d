/*
 * Lets an administrator create an appointment in a chosen mailbox, which is either a user or an
 * office, and send it to the repository. On load every appointment input is cleared and disabled.
 * Picking a user with an SMTP address, or any office, in cmbMailbox reloads the master combos and
 * enables the inputs; any other pick disables them again. The start-time combo drives the list of
 * end times. Each of five product slots turns a typed or searched code into a description, and
 * emptying a slot pulls the later ones up. Accept gathers the controls into one repository call
 * and, on success, resets the form for the next appointment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

using AgendaComercial_Administrator;

using Entities;
using RepositoryConnector;

using AgeComAdministrador.Properties;

namespace AgeComAdministrador
{
    public partial class frmAddAppointment : Form
    {
        #region Propiedades

        /// <summary>
        /// Code boxes in slot order, so array index 0 is slot 1; MoveProducts relies on this order.
        /// A new array is built on every access, so each read sees the current controls.
        /// </summary>
        private TextBox[] ProductControls
        {
            get
            {
                return new TextBox[]
                {
                    txtProductCode1, txtProductCode2, txtProductCode3, 
                    txtProductCode4, txtProductCode5
                };
            }
        }

        /// <summary>
        /// Description boxes in the same slot order as ProductControls, so one index names both a
        /// code box and its description box.
        /// </summary>
        private TextBox[] ProductDescriptionControls
        {
            get
            {
                return new TextBox[]
                {
                    txtProductDescription1, txtProductDescription2, txtProductDescription3, 
                    txtProductDescription4, txtProductDescription5
                };
            }
        }

        /// <summary>
        /// Search buttons in the same slot order as ProductControls.
        /// </summary>
        private Button[] ProductButtons
        {
            get
            {
                return new Button[]
                {
                    butSelectProduct1, butSelectProduct2, butSelectProduct3,
                    butSelectProduct4, butSelectProduct5
                };
            }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public frmAddAppointment()
        {
            // Creates the controls and attaches every event handler set in the designer; mailboxes
            // and masters are loaded later, by the Load handler.
            InitializeComponent();
        }

        #region Manejo de los productos

        /// <summary>
        /// True only while MoveProducts is rewriting slot texts. The code TextChanged handlers
        /// check it, so the shifted texts do not clear descriptions, start lookups or start another
        /// shift from inside the first one.
        /// </summary>
        private bool movingProducts;

        /// <summary>
        /// Shifts every slot after the emptied one up by one and clears the last slot, carrying the
        /// descriptions along; index is 1-based. Because index and c advance together, index - 1 is
        /// always c - 1, so each pass copies slot c + 1 into slot c. Example: index 2 with codes A,
        /// empty, C, D, E ends as A, C, D, E, empty. With index 5 the loop does not run, since no
        /// slot follows.
        /// </summary>
        private void MoveProducts(Int32 index)
        {
            movingProducts = true;
            for (Int32 c = index; c < ProductControls.Length; c++)
            {
                // The value is copied into the previous position before its own box is cleared;
                // doing these steps the other way round would lose it.
                ProductControls[index - 1].Text = ProductControls[c].Text;
                ProductDescriptionControls[index - 1].Text = ProductDescriptionControls[c].Text;
                ProductControls[c].Text = String.Empty;
                ProductDescriptionControls[c].Text = String.Empty;
                index++;
            }
            // The TextChanged logic resumes only after all slots are settled.
            movingProducts = false;
        }

        #endregion

        #region Métodos para obtener datos de los controles

        /// <summary>
        /// Returns the key of the selected item: ID for a Duple, Code for an AppointmentAction. It
        /// returns an empty string when nothing is selected or the item is of another type. Callers
        /// treat the empty string as no value and pass any other result through Convert.ToInt32 or
        /// on as a code string.
        /// </summary>
        private static String GetSelectedID(ComboBox ctrl)
        {
            if (ctrl.SelectedItem != null)
            {
                Duple d = ctrl.SelectedItem as Duple;
                if (d != null)
                {
                    return d.ID;
                }
                AppointmentAction a = ctrl.SelectedItem as AppointmentAction;
                if (a != null)
                {
                    return a.Code;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Works like GetSelectedID but returns the Description, and null rather than an empty
        /// string when there is nothing to describe. cmbAction_SelectedIndexChanged writes the
        /// result straight into txtActionDescription.
        /// </summary>
        private static String GetSelectedDescription(ComboBox ctrl)
        {
            if (ctrl.SelectedItem != null)
            {
                Duple d = ctrl.SelectedItem as Duple;
                if (d != null)
                {
                    return d.Description;
                }
                AppointmentAction a = ctrl.SelectedItem as AppointmentAction;
                if (a != null)
                {
                    return a.Description;
                }
            }
            return null;
        }

        /// <summary>
        /// Combines the day chosen in dtInit with the start time from cmbInit. If the start text
        /// cannot be parsed, the time part stays at midnight. So the selected day with 9:30 gives
        /// 9:30 on that day, and the same day with unreadable text gives 00:00.
        /// </summary>
        private DateTime GetDateStart()
        {
            DateTime d;
            d = dtInit.Value.Date;

            TimeSpan? time;
            time = GetTimeStart();

            if (time != null)
            {
                d += time.Value;
            }

            return d;
        }

        /// <summary>
        /// Parses the combo text as hour:minutes with the invariant culture, so entries such as
        /// "8:00" or "13:30" become 08:00 and 13:30. Empty or free-typed text that does not fit the
        /// pattern yields null instead of an exception.
        /// </summary>
        private TimeSpan? GetTimeStart()
        {
            try
            {
                return DateTime.ParseExact(cmbInit.Text, "H:mm", CultureInfo.InvariantCulture).TimeOfDay;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same dtInit day as GetDateStart, so start and end always fall on one calendar
        /// day; only the time part comes from cmbFinish.
        /// </summary>
        private DateTime GetDateEnd()
        {
            DateTime d;
            d = dtInit.Value.Date;

            TimeSpan? time;
            time = GetTimeEnd();

            if (time != null)
            {
                d += time.Value;
            }

            return d;
        }

        /// <summary>
        /// Prefers the selected TimeItem and uses its Time directly. With no selection it parses
        /// the typed text, cut to its first five characters when it has at least five, so "10:30"
        /// followed by any extra text still reads as 10:30. Shorter text such as "9:30" is parsed
        /// whole. Text that still does not match hour:minutes yields null.
        /// </summary>
        private TimeSpan? GetTimeEnd()
        {
            if (cmbFinish.SelectedItem != null)
            {
                // The cast holds because SetDateEndValues only ever adds TimeItem objects to
                // cmbFinish.
                return ((TimeItem)cmbFinish.SelectedItem).Time;
            }
            else
            {
                String s;
                s = cmbFinish.Text;

                if (!String.IsNullOrEmpty(s) && s.Length >= 5)
                {
                    s = s.Substring(0, 5);
                }

                try
                {
                    return DateTime.ParseExact(s, "H:mm", CultureInfo.InvariantCulture).TimeOfDay;
                }
                catch (FormatException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Only the day of dtExpiration is used; its time of day is dropped.
        /// </summary>
        private DateTime GetDateExpiration()
        {
            return dtExpiration.Value.Date;
        }

        #endregion

        #region Métodos para obtener dartos del repositorio

        /// <summary>
        /// Finds one product in the master table by exact string match on its ID. "00123" and "123"
        /// are therefore different keys, which is why the callers pad codes to five characters
        /// first. The whole table is fetched on every call. The first match becomes a Product with
        /// SubCode null and TreeCode taken from Data1. No match, an empty table or any error
        /// returns null. An error, including an ID that Convert.ToInt32 cannot read, is first shown
        /// in a message box.
        /// </summary>
        private static Product GetProductByCode(String code)
        {
            try
            {
                // Buscar el producto por código
                Duple[] products;
                products = RepositoryConnector.RepositoryManager.GetMasterTable(
                    Settings.Default.MasterTableNameProducts);

                if (products != null && products.Length > 0)
                {
                    IEnumerable<Duple> list;
                    list = from c in products
                           where c.ID == code
                           select c;

                    if (list != null && list.Count() > 0)
                    {
                        products = list.ToArray();

                        Duple d;
                        d = products[0];

                        // An empty ID gives a null Code; any other ID is read as an integer, so
                        // "00123" becomes 123.
                        return new Product()
                        {
                            Code = String.IsNullOrEmpty(d.ID) ? null : (Int32?)Convert.ToInt32(d.ID),
                            SubCode = null,
                            TreeCode = d.Data1,
                            Description = d.Description
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    String.Format(
                    "Error obteniendo producto con código [{0}]" + Environment.NewLine + "[{1}]",
                    code, ex.Message), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return null;
        }

        #endregion

        #region Carga e inicializacion de controles

        /// <summary>
        /// Fetches the approximation, action and objective master tables and fills the three
        /// combos, each with an Empty entry at index 0. All three fetches run before any combo is
        /// cleared, so a failed fetch leaves the previous contents in place. A failure once the
        /// clearing has started can leave later combos empty or partly filled. Errors are reported
        /// in a message box and not rethrown.
        /// </summary>
        private void LoadMasters()
        {
            try
            {
                // Obtener los maestros necesarios para las citas
                Duple[] listAproximation;
                listAproximation = RepositoryConnector.RepositoryManager.GetMasterTable(
                    Settings.Default.MasterTableNameAproximation);

                Duple[] listAction;
                listAction = RepositoryConnector.RepositoryManager.GetMasterTable(
                    Settings.Default.MasterTableNameActions);

                List<AppointmentAction> actions;
                actions = new List<AppointmentAction>();
                // Actions are wrapped as AppointmentAction so cmbAction can show Code while closed
                // and the helpers can read Code and Description from the selected item.
                foreach (Duple d in listAction)
                {
                    actions.Add(new AppointmentAction()
                    {
                        Code = d.ID,
                        Description = d.Description,
                    });
                }

                Duple[] listObjective;
                listObjective = RepositoryConnector.RepositoryManager.GetMasterTable(
                    Settings.Default.MasterTableNameObjective);

                // Cargar los maestros en los controles
                cmbAction.Items.Clear();
                cmbAction.Items.Add(AppointmentAction.Empty);
                cmbAction.Items.AddRange(actions.ToArray());

                cmbAprox.Items.Clear();
                cmbAprox.Items.Add(Duple.Empty);
                cmbAprox.Items.AddRange(listAproximation);

                cmbObjective.Items.Clear();
                cmbObjective.Items.Add(Duple.Empty);
                cmbObjective.Items.AddRange(listObjective);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    String.Format(
                    "Error obteniendo Maestros." + Environment.NewLine + "[{0}]",
                    ex.Message), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Rebuilds cmbFinish from the chosen start up to 20:00 in 30-minute steps, with one extra
        /// entry 15 minutes after the start placed second. Example: start 9:00 gives 9:00, 9:15,
        /// 9:30, 10:00 and so on up to 20:00; start 20:00 gives only 20:00. When the cmbInit text
        /// is empty, nothing is done and the earlier list stays. The parse has no try block here,
        /// so start text that does not read as hour:minutes throws to the caller.
        /// </summary>
        private void SetDateEndValues()
        {
            if (!String.IsNullOrEmpty(cmbInit.Text))
            {
                TimeSpan? start;
                start = DateTime.ParseExact(cmbInit.Text, "H:mm", CultureInfo.InvariantCulture).TimeOfDay;

                TimeSpan limit;
                limit = new TimeSpan(20, 00, 00);

                TimeSpan interval;
                interval = new TimeSpan(00, 30, 00);

                TimeSpan minor;
                minor = new TimeSpan(00, 15, 00);

                // Clearing also drops any previous end selection, so every change of start needs a
                // new end pick.
                cmbFinish.Items.Clear();

                if (start != null)
                {
                    for (TimeSpan time = start.Value; time <= limit; time = time.Add(interval))
                    {
                        TimeItem item;
                        item = new TimeItem(time, start.Value);

                        // Count is 1 only on the second pass, after the start itself was added. At
                        // that point time minus 15 minutes equals start plus 15 minutes, which
                        // lands between the first two half-hour entries.
                        if (cmbFinish.Items.Count == 1)
                        {
                            cmbFinish.Items.Add(new TimeItem(time.Subtract(minor), start.Value));
                        }

                        cmbFinish.Items.Add(item);
                    }
                }
            }
        }

        #endregion

        #region Acciones sobre el área de Citas

        /// <summary>
        /// Empties and disables every appointment input, including the three master combos, which
        /// is why EnableAppointment reloads them. Product slots are cleared from 5 down to 1. Each
        /// emptied code box raises TextChanged and its MoveProducts shift, and this order means
        /// each shift only moves slots that are already empty.
        /// </summary>
        private void DisableAppointment()
        {
            dtInit.Enabled = false;
            cmbInit.SelectedIndex = -1;
            cmbInit.Enabled = false;
            cmbFinish.SelectedIndex = -1;
            cmbFinish.Enabled = false;

            txtClientCode.Text = String.Empty;
            txtClientCode.Enabled = false;
            butSelectClient.Enabled = false;
            txtClientName.Text = String.Empty;

            cmbAprox.Items.Clear();
            cmbAprox.Enabled = false;
            dtExpiration.Enabled = false;

            cmbAction.Items.Clear();
            cmbAction.Enabled = false;
            txtActionDescription.Text = String.Empty;

            cmbObjective.Items.Clear();
            cmbObjective.Enabled = false;

            txtReference.Text = String.Empty;
            txtReference.Enabled = false;

            txtProductCode5.Text = String.Empty;
            txtProductCode5.Enabled = false;
            butSelectProduct5.Enabled = false;
            txtProductDescription5.Text = String.Empty;

            txtProductCode4.Text = String.Empty;
            txtProductCode4.Enabled = false;
            butSelectProduct4.Enabled = false;
            txtProductDescription4.Text = String.Empty;

            txtProductCode3.Text = String.Empty;
            txtProductCode3.Enabled = false;
            butSelectProduct3.Enabled = false;
            txtProductDescription3.Text = String.Empty;

            txtProductCode2.Text = String.Empty;
            txtProductCode2.Enabled = false;
            butSelectProduct2.Enabled = false;
            txtProductDescription2.Text = String.Empty;

            txtProductCode1.Text = String.Empty;
            txtProductCode1.Enabled = false;
            butSelectProduct1.Enabled = false;
            txtProductDescription1.Text = String.Empty;
        }

        /// <summary>
        /// Reloads the masters that DisableAppointment removed and enables the inputs; the times,
        /// client, reference and product codes keep whatever values they have.
        /// </summary>
        private void EnableAppointment()
        {
            LoadMasters();

            dtInit.Enabled = true;
            cmbInit.Enabled = true;
            cmbFinish.Enabled = true;

            txtClientCode.Enabled = true;
            butSelectClient.Enabled = true;

            cmbAprox.Enabled = true;
            dtExpiration.Enabled = true;

            cmbAction.Enabled = true;

            cmbObjective.Enabled = true;

            txtReference.Enabled = true;

            txtProductCode1.Enabled = true;
            butSelectProduct1.Enabled = true;

            txtProductCode2.Enabled = true;
            butSelectProduct2.Enabled = true;

            txtProductCode3.Enabled = true;
            butSelectProduct3.Enabled = true;

            txtProductCode4.Enabled = true;
            butSelectProduct4.Enabled = true;

            txtProductCode5.Enabled = true;
            butSelectProduct5.Enabled = true;
        }

        #endregion

        #region Eventos del formulario

        /// <summary>
        /// Starts with everything disabled, then fills cmbMailbox with a leading User.Empty entry
        /// followed by the users and then the offices. If loading the mailboxes fails, the error is
        /// reported and the form still goes on to load the masters and the end times.
        /// </summary>
        private void frmAddAppointment_Load(object sender, EventArgs e)
        {
            DisableAppointment();

            try
            {
                List<Object> mailboxes;
                mailboxes = new List<Object>();

                User[] users;
                users = RepositoryConnector.RepositoryManager.GetUserList();

                Office[] offices;
                offices = RepositoryConnector.RepositoryManager.GetOfficeList();

                mailboxes.AddRange(users);
                foreach (Office o in offices)
                {
                    // The office with code "99999" is left out of the mailbox list.
                    if (o.Code != "99999")
                    {
                        mailboxes.Add(o);
                    }
                }

                cmbMailbox.Items.Add(User.Empty);
                cmbMailbox.Items.AddRange(mailboxes.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    String.Format(
                    "Error obteniendo Buzones." + Environment.NewLine + "[{0}]",
                    ex.Message), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Masters are loaded here and again on each mailbox selection; the combos stay
            // disabled until a mailbox enables them.
            LoadMasters();
            SetDateEndValues();
        }

        /// <summary>
        /// Enables the appointment area for a user that has an SMTP address, or for any office
        /// whatever its address. Any other selection disables and clears it, including no selection
        /// after SelectedIndex is set to -1. Each enabling pick reloads the masters, which resets
        /// the approximation, action and objective choices.
        /// </summary>
        private void cmbMailbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                User user;
                user = cmbMailbox.SelectedItem as User;

                Office office;
                office = cmbMailbox.SelectedItem as Office;

                if (user != null && !String.IsNullOrEmpty(user.SmtpAddress))
                {
                    EnableAppointment();
                }
                else if (office != null)
                {
                    EnableAppointment();
                }
                else
                {
                    DisableAppointment();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    String.Format(
                    "Error al seleccionar el Buzón." + Environment.NewLine + "[{0}]",
                    ex.Message), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Any edit to the client code clears the shown name, so a name never stays next to a code
        /// it was not looked up for.
        /// </summary>
        private void txtClientCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(txtClientName.Text))
                {
                    txtClientName.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// On leaving the box, the client is looked up by DNI using the typed text, but only when
        /// the ClientTextBox reports NumberOk, is not empty and is editable. A hit stores the
        /// client's Code in Number and shows the full name. A miss only shows a notice and leaves
        /// the text as typed.
        /// </summary>
        private void txtClientCode_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtClientCode.NumberOk && !txtClientCode.IsEmpty && !txtClientCode.ReadOnly)
                {
                    Client client;
                    client = RepositoryConnector.RepositoryManager.GetClientByDNI(txtClientCode.Text);

                    if (client != null)
                    {
                        txtClientCode.Number = client.Code;
                        txtClientCode.NumberOk = true;
                        txtClientName.Text = client.CompleteName;
                    }
                    else
                    {
                        MessageBox.Show("Cliente no localizado", "Atención",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the client search modally and, on OK with a selection, copies the chosen client's
        /// code and name. The name is set after Number, so if assigning Number changes the text,
        /// the clearing done by txtClientCode_TextChanged runs before the name is written.
        /// </summary>
        private void butSelectClient_Click(object sender, EventArgs e)
        {
            using (AgendaComercial_Administrator.Search.frmClients f = new AgendaComercial_Administrator.Search.frmClients())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    if (f.SelectedClient != null)
                    {
                        txtClientCode.Number = f.SelectedClient.Code;
                        txtClientCode.NumberOk = true;
                        txtClientName.Text = f.SelectedClient.CompleteName;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the description of the selected action next to the combo.
        /// </summary>
        private void cmbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtActionDescription.Text = GetSelectedDescription(cmbAction);
        }

        /// <summary>
        /// With no DisplayMember, the open list shows each item's ToString, in the wider drop-down
        /// set by DropDownWidth.
        /// </summary>
        private void cmbAction_DropDown(object sender, EventArgs e)
        {
            cmbAction.DisplayMember = "";
        }

        /// <summary>
        /// Once closed, the narrow box shows only the action Code.
        /// </summary>
        private void cmbAction_DropDownClosed(object sender, EventArgs e)
        {
            cmbAction.DisplayMember = "Code";
        }

        /// <summary>
        /// Slot 1 reacts to edits unless MoveProducts is running. Any edit clears the description
        /// first. Once exactly five characters are present, the product is looked up and, if found,
        /// the code is rewritten in five-digit form and its description is shown. Fewer than five
        /// characters leave the description empty. Emptying the box pulls slots 2 to 5 up by one.
        /// </summary>
        private void txtProductCode1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!movingProducts)
                {
                    txtProductDescription1.Text = String.Empty;

                    String code;
                    code = txtProductCode1.Text;

                    // MaxLength is 5 in the designer, so five characters means the code is
                    // complete.
                    if (!String.IsNullOrEmpty(code) && code.Length == 5)
                    {
                        Product product;
                        product = GetProductByCode(code);

                        if (product != null)
                        {
                            txtProductCode1.Text = String.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                            txtProductDescription1.Text = product.Description;
                        }
                    }

                    // Tests the text captured before any reformatting to decide whether the slot
                    // has just become empty.
                    if (String.IsNullOrEmpty(code))
                    {
                        MoveProducts(1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// On leaving slot 1, a short code is padded with zeros, so "123" becomes "00123", and is
        /// then looked up. Writing the padded text raises TextChanged, which already does the same
        /// lookup for five characters, so the product table is read twice for one entry.
        /// </summary>
        private void txtProductCode1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!txtProductCode1.ReadOnly)
                {
                    String code;
                    code = txtProductCode1.Text;

                    if (!String.IsNullOrEmpty(code))
                    {
                        code = code.PadLeft(5, '0');
                        txtProductCode1.Text = code;

                        Product product;
                        product = GetProductByCode(code);

                        if (product != null)
                        {
                            txtProductCode1.Text = String.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                            txtProductDescription1.Text = product.Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same handling as slot 1, for slot 2; emptying it pulls slots 3 to 5 up.
        /// </summary>
        private void txtProductCode2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!movingProducts)
                {
                    txtProductDescription2.Text = String.Empty;

                    String code;
                    code = txtProductCode2.Text;

                    if (!String.IsNullOrEmpty(code) && code.Length == 5)
                    {
                        Product product;
                        product = GetProductByCode(code);

                        if (product != null)
                        {
                            txtProductCode2.Text = String.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                            txtProductDescription2.Text = product.Description;
                        }
                    }

                    if (String.IsNullOrEmpty(code))
                    {
                        MoveProducts(2);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Padding and lookup on leaving slot 2, as for slot 1.
        /// </summary>
        private void txtProductCode2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!txtProductCode2.ReadOnly)
                {
                    String code;
                    code = txtProductCode2.Text;

                    if (!String.IsNullOrEmpty(code))
                    {
                        code = code.PadLeft(5, '0');
                        txtProductCode2.Text = code;

                        Product product;
                        product = GetProductByCode(code);

                        if (product != null)
                        {
                            txtProductCode2.Text = String.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                            txtProductDescription2.Text = product.Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Slot 3 version; emptying it pulls slots 4 and 5 up.
        /// </summary>
        private void txtProductCode3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!movingProducts)
                {
                    txtProductDescription3.Text = String.Empty;

                    String code;
                    code = txtProductCode3.Text;

                    if (!String.IsNullOrEmpty(code) && code.Length == 5)
                    {
                        Product product;
                        product = GetProductByCode(code);

                        if (product != null)
                        {
                            txtProductCode3.Text = String.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                            txtProductDescription3.Text = product.Description;
                        }
                    }

                    if (String.IsNullOrEmpty(code))
                    {
                        MoveProducts(3);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Padding and lookup on leaving slot 3, as for slot 1.
        /// </summary>
        private void txtProductCode3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!txtProductCode3.ReadOnly)
                {
                    String code;
                    code = txtProductCode3.Text;

                    if (!String.IsNullOrEmpty(code))
                    {
                        code = code.PadLeft(5, '0');
                        txtProductCode3.Text = code;
                        Product product;
                        product = GetProductByCode(code);
                        if (product != null)
                        {
                            txtProductCode3.Text = String.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                            txtProductDescription3.Text = product.Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Slot 4 version; emptying it pulls slot 5 up into slot 4.
        /// </summary>
        private void txtProductCode4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!movingProducts)
                {
                    txtProductDescription4.Text = String.Empty;
                    String code;
                    code = txtProductCode4.Text;

                    if (!String.IsNullOrEmpty(code) && code.Length == 5)
                    {
                        Product product;
                        product = GetProductByCode(code);

                        if (product != null)
                        {
                            txtProductCode4.Text = String.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                            txtProductDescription4.Text = product.Description;
                        }
                    }

                    if (String.IsNullOrEmpty(code))
                    {
                        MoveProducts(4);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Padding and lookup on leaving slot 4, as for slot 1.
        /// </summary>
        private void txtProductCode4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!txtProductCode4.ReadOnly)
                {
                    String code;
                    code = txtProductCode4.Text;

                    if (!String.IsNullOrEmpty(code))
                    {
                        code = code.PadLeft(5, '0');
                        txtProductCode4.Text = code;
                        Product product;
                        product = GetProductByCode(code);
                        if (product != null)
                        {
                            txtProductCode4.Text = String.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                            txtProductDescription4.Text = product.Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Slot 5 version; as the last slot, MoveProducts(5) finds nothing after it to move.
        /// </summary>
        private void txtProductCode5_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!movingProducts)
                {
                    txtProductDescription5.Text = String.Empty;

                    String code;
                    code = txtProductCode5.Text;

                    if (!String.IsNullOrEmpty(code) && code.Length == 5)
                    {
                        Product product;
                        product = GetProductByCode(code);

                        if (product != null)
                        {
                            txtProductCode5.Text = String.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                            txtProductDescription5.Text = product.Description;
                        }
                    }

                    if (String.IsNullOrEmpty(code))
                    {
                        MoveProducts(5);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Padding and lookup on leaving slot 5, as for slot 1.
        /// </summary>
        private void txtProductCode5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!txtProductCode5.ReadOnly)
                {
                    String code;
                    code = txtProductCode5.Text;

                    if (!String.IsNullOrEmpty(code))
                    {
                        code = code.PadLeft(5, '0');
                        txtProductCode5.Text = code;

                        Product product;
                        product = GetProductByCode(code);

                        if (product != null)
                        {
                            txtProductCode5.Text = String.Format(CultureInfo.CurrentCulture, "{0:00000}", product.Code);
                            txtProductDescription5.Text = product.Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the product search and copies the chosen product into slot 1. The code is written
        /// first, because its TextChanged handler clears the description and may look the product
        /// up again. The description from the search is written last, so it is the one that stays.
        /// </summary>
        private void butSelectProduct1_Click(object sender, EventArgs e)
        {
            try
            {
                using (AgendaComercial_Administrator.Search.frmProducts f = new AgendaComercial_Administrator.Search.frmProducts())
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        if (f.SelectedProduct != null)
                        {
                            // The code is padded to five characters to match the keys
                            // GetProductByCode compares against.
                            txtProductCode1.Text = f.SelectedProduct.Code.ToString().PadLeft(5, '0');
                            txtProductDescription1.Text = f.SelectedProduct.Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Product search for slot 2, with the same code-then-description order as slot 1.
        /// </summary>
        private void butSelectProduct2_Click(object sender, EventArgs e)
        {
            try
            {
                using (AgendaComercial_Administrator.Search.frmProducts f = new AgendaComercial_Administrator.Search.frmProducts())
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        if (f.SelectedProduct != null)
                        {
                            txtProductCode2.Text = f.SelectedProduct.Code.ToString().PadLeft(5, '0');
                            txtProductDescription2.Text = f.SelectedProduct.Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Product search for slot 3, with the same code-then-description order as slot 1.
        /// </summary>
        private void butSelectProduct3_Click(object sender, EventArgs e)
        {
            try
            {
                using (AgendaComercial_Administrator.Search.frmProducts f = new AgendaComercial_Administrator.Search.frmProducts())
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        if (f.SelectedProduct != null)
                        {
                            txtProductCode3.Text = f.SelectedProduct.Code.ToString().PadLeft(5, '0');
                            txtProductDescription3.Text = f.SelectedProduct.Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Product search for slot 4, with the same code-then-description order as slot 1.
        /// </summary>
        private void butSelectProduct4_Click(object sender, EventArgs e)
        {
            try
            {
                using (AgendaComercial_Administrator.Search.frmProducts f = new AgendaComercial_Administrator.Search.frmProducts())
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        if (f.SelectedProduct != null)
                        {
                            txtProductCode4.Text = f.SelectedProduct.Code.ToString().PadLeft(5, '0');
                            txtProductDescription4.Text = f.SelectedProduct.Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Product search for slot 5, with the same code-then-description order as slot 1.
        /// </summary>
        private void butSelectProduct5_Click(object sender, EventArgs e)
        {
            try
            {
                using (AgendaComercial_Administrator.Search.frmProducts f = new AgendaComercial_Administrator.Search.frmProducts())
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        if (f.SelectedProduct != null)
                        {
                            txtProductCode5.Text = f.SelectedProduct.Code.ToString().PadLeft(5, '0');
                            txtProductDescription5.Text = f.SelectedProduct.Description;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Every start change rebuilds the end list and drops the current end pick.
        /// </summary>
        private void cmbInit_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDateEndValues();
        }

        /// <summary>
        /// The open list formats items with "c" and the closed box with "s", which is also set in
        /// the designer; the resulting text depends on how TimeItem formats itself.
        /// </summary>
        private void cmbFinish_DropDown(object sender, EventArgs e)
        {
            cmbFinish.FormatString = "c";
        }

        /// <summary>
        /// Restores the closed-box format.
        /// </summary>
        private void cmbFinish_DropDownClosed(object sender, EventArgs e)
        {
            cmbFinish.FormatString = "s";
        }

        /// <summary>
        /// Clears the form without closing it. If a mailbox was selected, deselecting it raises
        /// cmbMailbox_SelectedIndexChanged, which runs DisableAppointment a second time.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            DisableAppointment();
            cmbMailbox.SelectedIndex = -1;
        }

        /// <summary>
        /// Builds and submits a new appointment for the chosen mailbox. The address comes from the
        /// user when it has one, otherwise from the office; fromUserSMTP and fromPhone are always
        /// null. Submitting needs an address, a client with NumberOk and list picks in both time
        /// combos. The start, end, master IDs, reference, client, expiration and five product codes
        /// then go to AddAppointmentChangeAdministrator with ChangeType.New. Any exception is shown
        /// and nothing is reset.
        /// </summary>
        private void btAccept_Click(object sender, EventArgs e)
        {
            try
            {
                User user;
                user = cmbMailbox.SelectedItem as User;

                Office office;
                office = cmbMailbox.SelectedItem as Office;

                String userSMTP;
                userSMTP = null;

                String fromUserSMTP;
                fromUserSMTP = null;

                String fromPhone;
                fromPhone = null;

                if (user != null && !String.IsNullOrEmpty(user.SmtpAddress))
                {
                    userSMTP = user.SmtpAddress;
                }
                else if (office != null)
                {
                    userSMTP = office.SmtpAddress;
                }

                AppointmentResult[] products;

                // Always five entries, one per slot in order, with a null ProductCode for an empty
                // slot. The array is built before the validity check, so a code that
                // Convert.ToInt32 cannot read raises the error message even when other fields are
                // missing.
                products = new AppointmentResult[]
                {
                    new AppointmentResult()
                    {
                        // Five-digit text such as "00123" is sent as 123.
                        ProductCode = String.IsNullOrEmpty(txtProductCode1.Text) ? null : (Int32?)Convert.ToInt32(txtProductCode1.Text)
                    },
                    new AppointmentResult()
                    {
                        ProductCode = String.IsNullOrEmpty(txtProductCode2.Text) ? null : (Int32?)Convert.ToInt32(txtProductCode2.Text)
                    },
                    new AppointmentResult()
                    {
                        ProductCode = String.IsNullOrEmpty(txtProductCode3.Text) ? null : (Int32?)Convert.ToInt32(txtProductCode3.Text)
                    },
                    new AppointmentResult()
                    {
                        ProductCode = String.IsNullOrEmpty(txtProductCode4.Text) ? null : (Int32?)Convert.ToInt32(txtProductCode4.Text)
                    },
                    new AppointmentResult()
                    {
                        ProductCode = String.IsNullOrEmpty(txtProductCode5.Text) ? null : (Int32?)Convert.ToInt32(txtProductCode5.Text)
                    }
                };

                Boolean valid;
                valid = false;
                // Both time combos need a list item selected; if either has SelectedIndex -1, the
                // appointment is not submitted.
                if (cmbInit.SelectedIndex >= 0 && cmbFinish.SelectedIndex >= 0)
                {
                    valid = true;
                }
                
                // An office with an empty SmtpAddress passes the check at mailbox selection but is
                // stopped here.
                if (!String.IsNullOrEmpty(userSMTP) && txtClientCode.NumberOk && valid != false)
                {
                    String message;
                    message = null;

                    RepositoryResultTypes result;
                    // Approximation and objective IDs go as nullable integers, with an empty ID
                    // sent as null, while the action code goes as its string.
                    result = RepositoryConnector.RepositoryManager.AddAppointmentChangeAdministrator(
                        ChangeType.New,
                        userSMTP,
                        true,
                        GetDateStart(),
                        false,
                        GetDateEnd(),
                        String.IsNullOrEmpty(GetSelectedID(cmbAprox)) ? null : (Int32?)Convert.ToInt32(GetSelectedID(cmbAprox)),
                        String.IsNullOrEmpty(GetSelectedID(cmbObjective)) ? null : (Int32?)Convert.ToInt32(GetSelectedID(cmbObjective)),
                        GetSelectedID(cmbAction),
                        txtReference.Text,
                        "ADM",
                        Settings.Default.AdminUserCode,
                        fromUserSMTP,
                        Settings.Default.AdminOfficeCode,
                        fromPhone,
                        txtClientCode.Number,
                        txtClientName.Text,
                        GetDateExpiration(),
                        products,
                        out message);

                    // On success the form is reset for another entry rather than closed.
                    if (result == RepositoryResultTypes.NoError)
                    {
                        DisableAppointment();
                        cmbMailbox.SelectedIndex = -1;
                    }
                    else
                    {
                        // A repository error keeps all input, so the user can correct it and
                        // accept again.
                        MessageBox.Show(
                            String.Format(
                            "Error realizando el alta de cita." + Environment.NewLine + "[{0}]",
                            message), "Atención",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    // Shown when the mailbox address, the client or either time is missing.
                    MessageBox.Show("Es necesario informar un empleado, fecha y cliente para una cita",
                        "Atención", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    String.Format(
                    "Error realizando el alta de cita." + Environment.NewLine + "[{0}]",
                    ex.Message), "Atención",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion
    }
}

/*
 * Lets a user attach a software inventory entry to a license in a MySQL database, either by
 * picking an existing row from the license grid or by inserting a new license first. The caller
 * passes the software and machine context in through populateLicenseData. On load, the form binds
 * the grid through MainWindow.Bind and fills the contract list. The existing-license path checks
 * the row's OEM machine, warns about software mismatches and slot overuse, then updates the
 * inventory row and refreshes the main window's audit grid. Each database helper reads the
 * connection string from MainWindow's ini file and opens its own connection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace WindowsFormsApplication1
{
    public partial class LicenseManagementWindow : Form
    {
        /// <summary>
        /// Context for the inventory entry being licensed, set by populateLicenseData. The filter
        /// clauses, the warning messages and the inserted license row all read these fields.
        /// </summary>
        private string software;
        private string software_version;
        private string software_vendor;
        private string machine;
        private string licenseid;
        private string software_id;
        private string machine_id;
        private string inventory_id;
        /// <summary>
        /// Filled by MainWindow.Bind together with existing_data_grid, so the grid's column names
        /// come from the license table.
        /// </summary>
        private DataTable existing_data_table = new DataTable();
        private MainWindow main_window;

        public LicenseManagementWindow(MainWindow main_window)
        {
            this.main_window = main_window;

            InitializeComponent(); 
            
            // Setting the minimum to 1 means a new license is never inserted with zero slots. The
            // designer's starting value is already 1.
            slots_numericUpDown1.Minimum = 1;
        }

        /// <summary>
        /// Only stores values and sets the window title. For example, machine "PC01", software
        /// "Editor" and version "2.0" give "License PC01-Editor 2.0 license".
        /// </summary>
        internal void populateLicenseData(string software, string version, string vendor, string machine, string licenseid, string software_id, string machine_id, string inventory_id)
        {
            this.software = software;
            this.software_version = version;
            this.software_vendor = vendor;
            this.licenseid = licenseid;
            this.machine = machine;
            this.software_id = software_id;
            this.machine_id = machine_id;
            this.inventory_id = inventory_id;
            this.Text = "License "+machine+"-"+software+" "+version+" license";
        }


        /// <summary>
        /// The where text is passed on as raw SQL, so callers escape any value they embed in it, as
        /// the filter code does with MySqlHelper.EscapeString.
        /// </summary>
        private void bind(string where = "")
        {
            main_window.Bind(ref existing_data_grid, ref existing_data_table, "SELECT *", "license", where, true);
        }

        private void ActualiseAuditGrid()
        {
            main_window.apply_audit_filters();
        }


        private void LicenseManagementWindow_Load(object sender, EventArgs e)
        {
            // Setting the checkbox to false and then to true fires CheckedChanged with Checked
            // true, even if it was already checked. That rebinds the grid filtered to this
            // software instead of leaving the unfiltered bind from the line above.
            bind("");
            filter_checkBox.Checked = false;
            filter_checkBox.Checked = true;
            slots_numericUpDown1.Value = 1;
            key_textBox.Text = "";
            comment_textBox.Text = "";
            InitialiseContractComboBox();
            // Sets the picker's text format to the one ok_new_button_Click sends to the database
            // as the expiration date string.
            expiration_dateTimePicker.Format = DateTimePickerFormat.Custom;
            expiration_dateTimePicker.CustomFormat = "yyyy'-'MM'-'dd HH':'mm':'ss";
        }


        private void InitialiseContractComboBox()
        {
            // Clearing first lets the list be rebuilt on every load without duplicate entries.
            contract_comboBox.Items.Clear();

            //Database access
            String connectionstring = main_window.iniFile.IniReadValue("softwareauditdatabase", "connectionstring");
            MySqlConnection con = new MySqlConnection(connectionstring);
            
            try
            {
                con.Open();

                //Read from contract table
                String sqlselect = "SELECT * FROM license_contract_type;";
                MySqlCommand selectsh = new MySqlCommand(sqlselect, con);
                MySqlDataReader reader = selectsh.ExecuteReader();

                while (reader.Read())
                {
                    // Only the first column of each contract type row is shown. The combo box is
                    // sorted, so items appear alphabetically rather than in table order.
                    contract_comboBox.Items.Add(reader[0].ToString());

                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            // Runs whether or not the query failed, so the connection is closed after an error
            // too.
            con.Close();
            // Picks the third contract in sorted order when there is one. With 5 items the index
            // is 2, with 1 item it is 0, and with no items it is -1, which leaves nothing
            // selected.
            contract_comboBox.SelectedIndex = Math.Min(2, contract_comboBox.Items.Count - 1);
        }


        private void current_software_filter_CheckedChanged(object sender, EventArgs e)
        {
            if (filter_checkBox.Checked)
            {
                string filter = "where license.software_name = '"+MySqlHelper.EscapeString(software ?? "")+"'";
                bind(filter);
            }
            else
            {
                bind("");
            }
        }


        /// <summary>
        /// Returns 0 through ret after the inventory update succeeds and 1 on any exception. That
        /// includes a missing selected row or column, because the cell reads are inside the try.
        /// </summary>
        private void update_inventory(ref int ret)
        {
            int nb_slots_used = -1;
            int nb_slots_available;
            
            //Database access
            String connectionstring = main_window.iniFile.IniReadValue("softwareauditdatabase", "connectionstring");
            MySqlConnection con = new MySqlConnection(connectionstring);

            //Create request string
            try
            {
                con.Open();
                string license_id = existing_data_grid.SelectedRows[0].Cells["id"].Value.ToString();
                string nb_slot = existing_data_grid.SelectedRows[0].Cells["nb_slots"].Value.ToString();
                string soft_id = existing_data_grid.SelectedRows[0].Cells["software_id"].Value.ToString();
                string soft_name = existing_data_grid.SelectedRows[0].Cells["software_name"].Value.ToString();
                string soft_version = existing_data_grid.SelectedRows[0].Cells["version"].Value.ToString();
                string oem_machine = existing_data_grid.SelectedRows[0].Cells["oem_machine"].Value.ToString(); 
                nb_slots_available = int.Parse(nb_slot);
                // Counts how many inventory rows already use this license before the update. If
                // the count fails, nb_slots_used stays at -1 and the slot warning below does not
                // fire.
                VerifyNbSlots(license_id, ref nb_slots_used);

                // Warns when both the software id and the name differ. The case where only the id
                // differs gets its own softer warning below. None of these warnings stops the
                // update.
                if ((soft_id != software_id) && (soft_name != software))
                {
                    MessageBox.Show("WARNING : WRONG LICENSE " +
                    "\n\rInventory entry '"+inventory_id+"' : software ID '"+software_id+"' ("+software+" version : "+software_version+
                    "\n\ris not the same as software associated to license '"+license_id+"' related to software ID '"+soft_id+"' ("+soft_name+" version : "+soft_version+") on machine "+oem_machine);
                }
                if ((soft_id != software_id) && (soft_name == software))
                {
                    MessageBox.Show(" WARNING : SOFTWARE" +
                        "\n\rInventory entry '"+inventory_id+"' : software ID '"+software_id+"' ("+software+" version : "+software_version +
                        "\n\ris not exactly the same as software associated to license '"+license_id+"' related to software ID '"+soft_id+"' ("+soft_name+" version : "+soft_version+") on machine " + oem_machine);
                }
                // The count is taken before this entry is assigned. With 3 slots and 3 rows
                // already using the license, the warning shows and the assignment still goes
                // ahead.
                if (nb_slots_used >= nb_slots_available)
                {
                     MessageBox.Show("WARNING : TOO MANY INSTALATION " +
                    "\n\rLicense_id '"+licenseid+"' related to software_id '"+software_id+"' ("+software+", "+software_version+"),"+
                    "\n\ris installed on more machine than the "+nb_slots_available+" slots available");
                }
                
                // Links every inventory row for this software on this machine to the chosen
                // license, not just the row behind inventory_id.
                string sqlstring = "UPDATE inventory SET license_id=@license_id WHERE software_id=@software_id AND machine_id=@machine_id;";
                MySqlCommand updatesh = new MySqlCommand(sqlstring, con);
                updatesh.Parameters.AddWithValue("@license_id", license_id);
                updatesh.Parameters.AddWithValue("@software_id", software_id);
                updatesh.Parameters.AddWithValue("@machine_id", machine_id);
                updatesh.ExecuteNonQuery();
                ret = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                ret = 1;
            }
            con.Close();
        }


        /// <summary>
        /// Stores the number of inventory rows that reference license_id in utilised_slots. On
        /// error it shows the exception and leaves the value the caller passed in unchanged.
        /// </summary>
        internal void VerifyNbSlots(string license_id, ref int utilised_slots)
        {
            //Database access
            String connectionstring = main_window.iniFile.IniReadValue("softwareauditdatabase", "connectionstring");
            MySqlConnection con = new MySqlConnection(connectionstring);

            try
            {
                con.Open();

                //Read from inventory table
                String sqlselect = "SELECT COUNT(*) FROM inventory WHERE license_id = @license_id ;";
                MySqlCommand selectsh = new MySqlCommand(sqlselect, con);
                selectsh.Parameters.AddWithValue("@license_id", license_id);
                MySqlDataReader reader_slot = selectsh.ExecuteReader();

                // COUNT(*) returns a single row, so this loop runs once.
                while (reader_slot.Read())
                {
                    utilised_slots = int.Parse(reader_slot[0].ToString());
                }

                reader_slot.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            con.Close();
        }

        private void ok_existing_button_Click(object sender, EventArgs e)
        {
            int ret_update = -1;
            
            if (existing_data_grid.SelectedRows.Count == 0)
            {
                MessageBox.Show("An existing license must be selected");
            }
            else
            {
                string oem_machine = existing_data_grid.CurrentRow.Cells["oem_machine"].Value.ToString();
                // An empty oem_machine means the license is not tied to a machine, which is how
                // non-OEM licenses are inserted by update_license. Otherwise the license may only
                // be used on its own OEM machine.
                if ((oem_machine == "") || (machine == oem_machine))
                {
                    update_inventory(ref ret_update);
                    // The window is hidden rather than closed, and only after a successful update.
                    // After a database error it stays open so the user can try again.
                    if (ret_update == 0) { ActualiseAuditGrid(); this.Hide(); }
                }
                else
                {
                    MessageBox.Show("ERROR : WRONG OEM MACHINE " +
                     "\n\rInventory entry '"+inventory_id+"' : machine " + oem_machine + " is not the OEM machine for license '" +
                        licenseid+"'\n\rrelated to software ID '"+software_id+"' ("+software+", "+software_version+") on machine " + machine);
                }
            }
        }

        private void existing_data_grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a row works the same as selecting it and pressing Ok.
            this.ok_existing_button_Click(sender, e);
        }

        private void ok_new_button_Click(object sender, EventArgs e)
        {
            int ret_new_license;
            string contract = contract_comboBox.SelectedItem.ToString();
            string nb_slots = slots_numericUpDown1.Value.ToString();
            string expir_date = null;
            if (hasExpirationDateCheckbox.Checked)
            {
                // The text already uses the custom format set in Load. If the box is unchecked,
                // expir_date stays null and is stored as NULL.
                expir_date = expiration_dateTimePicker.Text;
            }
            string license_key = key_textBox.Text;
            string license_comments = comment_textBox.Text;

            // Only "oem" contracts record the current machine as oem_machine. Other contracts get
            // an empty string by default, so any machine can later use them.
            if (contract == "oem")
            {
                ret_new_license = update_license(contract, nb_slots, expir_date, license_key, license_comments, machine);
            }
            else
            {
                ret_new_license = update_license(contract, nb_slots, expir_date, license_key, license_comments);
            }

            // After a successful insert, the grid is rebound with the same filter as the checkbox
            // handler so the new license appears. The window stays open so it can be picked from
            // the grid.
            if (ret_new_license == 0)
            {
                if (filter_checkBox.Checked)
                {
                    string filter = "where license.software_name = '" + MySqlHelper.EscapeString(software ?? "") + "'";
                    bind(filter);
                }
                else
                {
                    bind("");
                }
            }
            
        }

        private void cancel_button_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Inserts a license row built from the stored software context plus the form values.
        /// Returns 0 on success and 1 after showing the exception.
        /// </summary>
        private int update_license(string contract, string slots, string date = null, string key="", string comments="", string name= "")
        {
            int ret;
            //Database access
            String connectionstring = main_window.iniFile.IniReadValue("softwareauditdatabase", "connectionstring");
            MySqlConnection con = new MySqlConnection(connectionstring);

            try
            {
                con.Open();

                string sqlstring = "INSERT INTO license (software_id, software_name, version, vendor, contract_type, expiration_date, oem_machine, license_key, nb_slots, comments)" +
                    "VALUE (@software_id,@software_name,@version,@vendor,@contract_type,@expiration_date,@oem_machine,@license_key,@nb_slots,@comments)";
                MySqlCommand updatesh = new MySqlCommand(sqlstring, con);
                updatesh.Parameters.AddWithValue("@software_id", software_id);
                updatesh.Parameters.AddWithValue("@software_name", software);
                updatesh.Parameters.AddWithValue("@version", software_version);
                updatesh.Parameters.AddWithValue("@vendor", software_vendor);
                updatesh.Parameters.AddWithValue("@contract_type", contract);
                // A null date becomes DBNull, so expiration_date is stored as SQL NULL instead of
                // a string.
                updatesh.Parameters.AddWithValue("@expiration_date", date != null ? (object)date : DBNull.Value);
                updatesh.Parameters.AddWithValue("@oem_machine", name);
                updatesh.Parameters.AddWithValue("@license_key", key);
                updatesh.Parameters.AddWithValue("@nb_slots", slots);
                updatesh.Parameters.AddWithValue("@comments", comments);
                updatesh.ExecuteNonQuery();
                ret =0;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                ret =1;
            }
            con.Close();
            return ret;
        }

        /// <summary>
        /// While the pointer is over the existing-license area, the new-license panel is disabled.
        /// Leaving the area enables it again.
        /// </summary>
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            panel1.Enabled = false;
        }

        private void panel2_MouseLeave(object sender, EventArgs e)
        {
            panel1.Enabled = true;
        }

        /// <summary>
        /// The grid is a child of panel2, so moving into it raises panel2's MouseLeave. These
        /// handlers disable the new-license panel again while the pointer is over the grid.
        /// </summary>
        private void existing_data_grid_MouseMove(object sender, MouseEventArgs e)
        {
            panel1.Enabled = false;
        }

        private void existing_data_grid_MouseLeave(object sender, EventArgs e)
        {
            panel1.Enabled = true;
        }

        /// <summary>
        /// The picker stays usable only while the box is checked, which matches whether
        /// ok_new_button_Click sends a date.
        /// </summary>
        private void hasExpirationDateCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (hasExpirationDateCheckbox.Checked)
            {
                expiration_dateTimePicker.Enabled = true;
            }
            else
            {
                expiration_dateTimePicker.Enabled = false;
            }
        }

    }
}

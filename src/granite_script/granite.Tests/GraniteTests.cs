/*
 * Integration tests that insert inventory and licence rows tagged with a random software name and
 * id, then drive MainWindow and the licence window it opens. AuditGrid creates and shows the main
 * window lazily, so rows a test needs in the audit grid must be inserted before its first call. A
 * double-click opens the licence window modally, so OpenLicenseWindow runs the test's checks from
 * a timer tick inside that modal loop and rethrows any failure afterwards. A second timer closes
 * message boxes and records their text in messages, which the tests assert on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using WindowsFormsApplication1;
using Xunit;

// Drives the real windows against the MariaDB of granite.ini; each test works on rows it adds itself, and deletes them.
public class GraniteTests : IDisposable
{
    static readonly Random random = new Random();
    readonly string connectionstring = new IniFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "granite.ini")).IniReadValue("softwareauditdatabase", "connectionstring");
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own tag, soft_id, message
    /// list and windows; the tag is "soft-" plus the first eight hex digits of a new GUID.
    /// </summary>
    readonly string soft = "soft-" + Guid.NewGuid().ToString("N").Substring(0, 8);
    /// <summary>
    /// The upper bound keeps soft_id + 1, used for a second software, inside int range: at most
    /// 1,999,999,999 + 1.
    /// </summary>
    readonly int soft_id = random.Next(1000000, 2000000000);
    /// <summary>
    /// Filled in the order the boxes appear, so messages[1] is the second box shown during the
    /// test.
    /// </summary>
    readonly List<string> messages = new List<string>();
    MainWindow main;
    Timer box_closer;

    object Sql(string sql)
    {
        // A new connection per call; LAST_INSERT_ID is per connection, which is why the Add
        // helpers put the SELECT in the same command as their INSERT.
        using (MySqlConnection con = new MySqlConnection(connectionstring))
        {
            con.Open();
            // ExecuteScalar gives the first column of the first row produced, here the new id
            // after an INSERT; a NULL column comes back as DBNull.Value.
            return new MySqlCommand(sql, con).ExecuteScalar();
        }
    }

    /// <summary>
    /// Inserts one entry for the test's software with a random machine_id; a null license_id writes
    /// SQL NULL, so the entry starts unassigned. Returns the new id.
    /// </summary>
    int AddInventory(string machine, object license_id = null)
    {
        return Convert.ToInt32(Sql("INSERT INTO inventory (machine_id, machine_name, software_id, software_name, version, vendor, license_id) VALUES (" +
            random.Next() + ", '" + machine + "', " + soft_id + ", '" + soft + "', '1.0', 'Acme', " + (license_id ?? "NULL") + "); SELECT LAST_INSERT_ID();"));
    }

    /// <summary>
    /// id 0 and a null name mean the test's own software; name "other-"+soft with id soft_id+1
    /// makes a licence of a second software that Dispose also deletes. Returns the new licence id.
    /// </summary>
    int AddLicense(string contract, string oem_machine = "", int nb_slots = 5, string name = null, int id = 0)
    {
        return Convert.ToInt32(Sql("INSERT INTO license (software_id, software_name, version, vendor, contract_type, oem_machine, nb_slots) VALUES (" +
            (id == 0 ? soft_id : id) + ", '" + (name ?? soft) + "', '1.0', 'Acme', '" + contract + "', '" + oem_machine + "', " + nb_slots + "); SELECT LAST_INSERT_ID();"));
    }

    static T Find<T>(Control parent, string name) where T : Control
    {
        // Searches all nested children; [0] throws when no control has that name, and the cast
        // throws if the control is of another type.
        return (T)parent.Controls.Find(name, true)[0];
    }

    DataGridView AuditGrid()
    {
        if (main == null)
        {
            // Like Main: a new MainWindow, shown; message boxes are answered and their text kept
            box_closer = new Timer { Interval = 100 };
            box_closer.Tick += (s, e) =>
            {
                // ToArray copies the matches first because closing a box removes it from
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    // The text is read by reflection from a private field named msgbox_text; if
                    // the type has no such field, GetField returns null and this line throws.
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            // This timer ticks on the UI thread only while messages are pumped, such as inside a
            // modal dialog or message box.
            box_closer.Start();
            main = new MainWindow();
            main.Show();
            // Pumps pending messages so the newly shown window finishes starting up before its
            // grid is read.
            Application.DoEvents();
        }
        return Find<DataGridView>(main, "audit_grid");
    }

    DataGridViewRow AuditRow(int inventory_id)
    {
        // Single throws unless exactly one row matches; Equals compares boxed values, so it
        // matches only when the id cell holds an Int32 equal to inventory_id.
        return AuditGrid().Rows.Cast<DataGridViewRow>().Single(r => r.Cells["id"].Value.Equals(inventory_id));
    }

    static void DoubleClick(DataGridView grid, int row)
    {
        // Invokes the protected OnCellDoubleClick by reflection, raising CellDoubleClick for
        // column 1 of that row as a real double-click would; the handlers run before this returns.
        typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
    }

    // Double-clicks the inventory row in the main window and runs act on the licence window it opens
    void OpenLicenseWindow(int inventory_id, Action<LicenseManagementWindow> act)
    {
        DataGridView grid = AuditGrid();
        Exception failure = null;
        Timer timer = new Timer { Interval = 100 };
        // Runs inside the modal loop started by the double-click and polls until a visible licence
        // window exists.
        timer.Tick += (s, e) =>
        {
            LicenseManagementWindow window = Application.OpenForms.OfType<LicenseManagementWindow>().FirstOrDefault(f => f.Visible);
            if (window == null) return;
            // Stopped before act so that message boxes opened by act, which pump messages, do not
            // re-enter this handler.
            timer.Stop();
            // An exception thrown in a tick would reach the message loop rather than the test, so
            // it is kept and rethrown once DoubleClick returns.
            try { act(window); }
            catch (Exception ex) { failure = ex; }
            // Hiding the modal window ends its ShowDialog so the double-click can return; a window
            // the action already hid is left alone.
            if (window.Visible) window.Hide();
        };
        timer.Start();
        DoubleClick(grid, AuditRow(inventory_id).Index);
        // Also stops the timer when no licence window ever appeared.
        timer.Stop();
        if (failure != null) throw failure;
    }

    static void Select(LicenseManagementWindow window, int license_id)
    {
        DataGridView grid = Find<DataGridView>(window, "existing_data_grid");
        // Making a cell of the row current selects that licence as a click would; Single throws
        // unless exactly one row has that id.
        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["id"].Value.Equals(license_id)).Cells[0];
    }

    static List<string> Column(LicenseManagementWindow window, string column)
    {
        // Values follow the grid's current order; DBNull cells give "".
        return Find<DataGridView>(window, "existing_data_grid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToList();
    }

    public void Dispose()
    {
        // Removes rows of the test software and of the second software named "other-"+soft, even
        // when no window was opened.
        Sql("DELETE FROM inventory WHERE software_name = '" + soft + "'; DELETE FROM license WHERE software_name IN ('" + soft + "', 'other-" + soft + "')");
        if (main == null) return;
        box_closer.Dispose();
        main.Dispose();
    }

    [Fact]
    public void Main_window_lists_the_inventory()
    {
        // Inserted before AuditGrid first builds the window, because the window reads the
        // inventory when it loads.
        AddInventory("pc-one-" + soft);
        AddInventory("pc-two-" + soft);
        List<string> machines = AuditGrid().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["machine_name"].Value.ToString()).ToList();
        Assert.Contains("pc-one-" + soft, machines);
        Assert.Contains("pc-two-" + soft, machines);
    }

    [Fact]
    public void Double_click_opens_the_licence_window_for_that_entry()
    {
        int entry = AddInventory("pc-a");
        AddLicense("retail");
        AddLicense("retail", name: "other-" + soft, id: soft_id + 1);
        OpenLicenseWindow(entry, window =>
        {
            Assert.Equal("License pc-a-" + soft + " 1.0 license", window.Text);
            // Only the entry's own software is listed although a licence of another software
            // exists, so the window opens filtered.
            Assert.Equal(new[] { soft }, Column(window, "software_name"));
            List<string> contracts = Find<ComboBox>(window, "contract_comboBox").Items.Cast<string>().ToList();
            Assert.Contains("oem", contracts);
            // One combo item per row of license_contract_type.
            Assert.Equal(Convert.ToInt32(Sql("SELECT COUNT(*) FROM license_contract_type")), contracts.Count);
        });
        Assert.Empty(messages);

        // With fewer than three contract types the window still opens, on the last one
        Sql("DELETE FROM license_contract_type WHERE contract_type = 'volume'");
        // finally puts 'volume' back; INSERT IGNORE does nothing if the row is already there.
        try { OpenLicenseWindow(entry, window => Assert.Equal("retail", Find<ComboBox>(window, "contract_comboBox").SelectedItem)); }
        finally { Sql("INSERT IGNORE INTO license_contract_type VALUES ('volume')"); }
    }

    [Fact]
    public void Current_software_filter_switches_between_all_and_this_software()
    {
        int entry = AddInventory("pc-a");
        AddLicense("retail");
        AddLicense("retail", name: "other-" + soft, id: soft_id + 1);
        OpenLicenseWindow(entry, window =>
        {
            CheckBox filter = Find<CheckBox>(window, "filter_checkBox");
            filter.Checked = false;
            // With the filter off every licence in the table is listed, including rows of other
            // software.
            Assert.Equal(Convert.ToInt32(Sql("SELECT COUNT(*) FROM license")), Column(window, "id").Count);
            Assert.Contains("other-" + soft, Column(window, "software_name"));
            filter.Checked = true;
            Assert.Equal(new[] { soft }, Column(window, "software_name"));
        });
    }

    [Fact]
    public void New_licence_is_inserted_with_the_entry_software()
    {
        int entry = AddInventory("pc-a");
        OpenLicenseWindow(entry, window =>
        {
            Find<ComboBox>(window, "contract_comboBox").SelectedItem = "oem";
            Find<NumericUpDown>(window, "slots_numericUpDown1").Value = 3;
            Find<CheckBox>(window, "hasExpirationDateCheckbox").Checked = true;
            Assert.True(Find<DateTimePicker>(window, "expiration_dateTimePicker").Enabled);
            Find<DateTimePicker>(window, "expiration_dateTimePicker").Value = new DateTime(2030, 6, 1, 12, 30, 0);
            Find<TextBox>(window, "key_textBox").Text = "KEY-1";
            Find<TextBox>(window, "comment_textBox").Text = "bought in June";
            // First click stores an oem licence with three slots, an expiry and a key; the first
            // query after the window checks it.
            Find<Button>(window, "ok_new_button").PerformClick();
            // Only the contract and the expiry box change before the second click, which stores a
            // retail licence.
            Find<ComboBox>(window, "contract_comboBox").SelectedItem = "retail";
            Find<CheckBox>(window, "hasExpirationDateCheckbox").Checked = false;
            Find<Button>(window, "ok_new_button").PerformClick();
            // Both new rows are listed, oem first.
            Assert.Equal(new[] { "oem", "retail" }, Column(window, "contract_type"));
        });
        Assert.Empty(messages);
        // CONCAT_WS joins the columns with '|'; oem_machine holds pc-a though no field set it, so
        // the oem licence takes the entry's machine.
        Assert.Equal(soft_id + "|1.0|Acme|oem|2030-06-01 12:30:00|pc-a|KEY-1|3|bought in June", Sql("SELECT CONCAT_WS('|', software_id, version, vendor, contract_type, expiration_date, oem_machine, license_key, nb_slots, comments) FROM license WHERE software_name = '" + soft + "' AND contract_type = 'oem'"));
        // One retail row with a NULL expiry shown as 'NULL' and an empty oem_machine gives
        // "NULL||1"; a second retail row would make the count 2.
        Assert.Equal("NULL||1", Sql("SELECT CONCAT(IFNULL(expiration_date, 'NULL'), '|', oem_machine, '|', COUNT(*)) FROM license WHERE software_name = '" + soft + "' AND contract_type = 'retail'"));
    }

    [Fact]
    public void Assigning_a_licence_updates_the_inventory_and_the_audit_grid()
    {
        int entry = AddInventory("pc-a");
        int license = AddLicense("oem", "pc-a");
        OpenLicenseWindow(entry, window =>
        {
            Select(window, license);
            Find<Button>(window, "ok_existing_button").PerformClick();
            // OK with a matching oem licence hides the window.
            Assert.False(window.Visible);
        });
        Assert.Empty(messages);
        Assert.Equal(license, Sql("SELECT license_id FROM inventory WHERE id = " + entry));
        // The audit grid shows the new licence as well as the table.
        Assert.Equal(license, AuditRow(entry).Cells["license_id"].Value);
    }

    [Fact]
    public void Assigning_is_refused_without_a_licence_or_for_another_oem_machine()
    {
        int entry = AddInventory("pc-a");
        OpenLicenseWindow(entry, window => Find<Button>(window, "ok_existing_button").PerformClick());
        // Assert.Equal on the whole list means this box was the only one.
        Assert.Equal(new[] { "An existing license must be selected" }, messages);

        int license = AddLicense("oem", "pc-b");
        OpenLicenseWindow(entry, window =>
        {
            Select(window, license);
            Find<Button>(window, "ok_existing_button").PerformClick();
            // A refused assignment leaves the window open; OpenLicenseWindow hides it afterwards.
            Assert.True(window.Visible);
        });
        Assert.Contains("WRONG OEM MACHINE", messages[1]);
        // DBNull.Value shows license_id is still NULL.
        Assert.Equal(DBNull.Value, Sql("SELECT license_id FROM inventory WHERE id = " + entry));

        // Sorted by oem_machine, the message still names the selected licence's machine
        AddLicense("oem", "pc-c");
        OpenLicenseWindow(entry, window =>
        {
            DataGridView grid = Find<DataGridView>(window, "existing_data_grid");
            // Descending order puts pc-c above pc-b, so the selected licence is no longer on its
            // original row.
            grid.Sort(grid.Columns["oem_machine"], System.ComponentModel.ListSortDirection.Descending);
            Select(window, license);
            Find<Button>(window, "ok_existing_button").PerformClick();
        });
        // The third box of this test.
        Assert.Contains("machine pc-b is not", messages[2]);
    }

    [Fact]
    public void Double_clicked_licence_of_other_software_or_without_free_slot_warns_and_still_assigns()
    {
        // One slot, taken by pc-b below, and another software's id, so assigning it to pc-a breaks
        // both rules.
        int license = AddLicense("retail", nb_slots: 1, name: "other-" + soft, id: soft_id + 1);
        AddInventory("pc-b", license);
        int entry = AddInventory("pc-a");
        OpenLicenseWindow(entry, window =>
        {
            // The other software's licence is only listed with the filter off.
            Find<CheckBox>(window, "filter_checkBox").Checked = false;
            Select(window, license);
            DoubleClick(Find<DataGridView>(window, "existing_data_grid"), Find<DataGridView>(window, "existing_data_grid").CurrentRow.Index);
        });
        // Exactly two warnings in this order, and the assignment still happens.
        Assert.Equal(2, messages.Count);
        Assert.Contains("WRONG LICENSE", messages[0]);
        Assert.Contains("TOO MANY", messages[1]);
        Assert.Equal(license, Sql("SELECT license_id FROM inventory WHERE id = " + entry));
    }

    [Fact]
    public void Cancel_hides_the_window_and_changes_nothing()
    {
        int entry = AddInventory("pc-a");
        AddLicense("retail");
        OpenLicenseWindow(entry, window =>
        {
            Find<Button>(window, "cancel_button").PerformClick();
            Assert.False(window.Visible);
        });
        // The owner must be enabled again after the modal window hides.
        Assert.True(main.Enabled);
        Assert.Equal(DBNull.Value, Sql("SELECT license_id FROM inventory WHERE id = " + entry));
        // Only the licence added above exists, so Cancel inserted nothing; COUNT(*) comes back as
        // a long.
        Assert.Equal(1L, Sql("SELECT COUNT(*) FROM license WHERE software_name = '" + soft + "'"));
    }
}

/*
 * Shows the inventory table in audit_grid and opens a licence window for a double-clicked entry.
 * Load calls apply_audit_filters, which binds "SELECT *" from inventory with no condition. Bind
 * reads the connection string from granite.ini on every call, fills a new DataTable and makes it
 * the grid's source; a failure is shown in a message box and the grid keeps its previous source.
 * The double-click handler passes the row's cells as strings to the licence window and shows it
 * modally with this window as owner.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace WindowsFormsApplication1
{
    public partial class MainWindow : Form
    {
        public IniFile iniFile = new IniFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "granite.ini"));
        private DataTable audit_data_table = new DataTable();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            apply_audit_filters();
        }

        /// <summary>
        /// table is passed by ref so the caller's field ends up pointing at the new DataTable; the
        /// progress form appears only when progress is true.
        /// </summary>
        public void Bind(ref DataGridView grid, ref DataTable table, string select, string from, string where, bool progress)
        {
            ProgressForm progress_form = null;
            if (progress)
            {
                progress_form = new ProgressForm();
                progress_form.Show();
                progress_form.Refresh();
            }

            //Database access
            String connectionstring = iniFile.IniReadValue("softwareauditdatabase", "connectionstring");
            MySqlConnection con = new MySqlConnection(connectionstring);

            try
            {
                con.Open();
                // For apply_audit_filters the text is "SELECT * FROM inventory ;".
                MySqlDataAdapter adapter = new MySqlDataAdapter(select + " FROM " + from + " " + where + ";", con);
                table = new DataTable();
                adapter.Fill(table);
                grid.DataSource = table;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            // Reached both after success and after a caught failure.
            con.Close();
            if (progress_form != null)
            {
                progress_form.Close();
            }
        }

        public void apply_audit_filters()
        {
            Bind(ref audit_grid, ref audit_data_table, "SELECT *", "inventory", "", false);
        }

        private void audit_grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewCellCollection cells = audit_grid.Rows[e.RowIndex].Cells;
            using (LicenseManagementWindow license_window = new LicenseManagementWindow(this))
            {
                // DBNull cells, such as the license_id of an unassigned entry, become "".
                license_window.populateLicenseData(cells["software_name"].Value.ToString(), cells["version"].Value.ToString(),
                    cells["vendor"].Value.ToString(), cells["machine_name"].Value.ToString(), cells["license_id"].Value.ToString(),
                    cells["software_id"].Value.ToString(), cells["machine_id"].Value.ToString(), cells["id"].Value.ToString());
                license_window.ShowDialog(this);
                Enabled = true; // Mono leaves the owner disabled when a modal window hides itself, as Cancel and Ok do
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using WindowsFormsApplication1;
using Xunit;

// Drives the real windows against the MariaDB of granite.ini; each test works on rows it adds itself.
public class GraniteTests : IDisposable
{
    static readonly Random random = new Random();
    readonly string connectionstring = new IniFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "granite.ini")).IniReadValue("softwareauditdatabase", "connectionstring");
    readonly string soft = "soft-" + Guid.NewGuid().ToString("N").Substring(0, 8);
    readonly int soft_id = random.Next(1000000, 2000000000);
    readonly List<string> messages = new List<string>();
    MainWindow main;
    Timer box_closer;

    object Sql(string sql)
    {
        using (MySqlConnection con = new MySqlConnection(connectionstring))
        {
            con.Open();
            return new MySqlCommand(sql, con).ExecuteScalar();
        }
    }

    int AddInventory(string machine, object license_id = null)
    {
        return Convert.ToInt32(Sql("INSERT INTO inventory (machine_id, machine_name, software_id, software_name, version, vendor, license_id) VALUES (" +
            random.Next() + ", '" + machine + "', " + soft_id + ", '" + soft + "', '1.0', 'Acme', " + (license_id ?? "NULL") + "); SELECT LAST_INSERT_ID();"));
    }

    int AddLicense(string contract, string oem_machine = "", int nb_slots = 5, string name = null, int id = 0)
    {
        return Convert.ToInt32(Sql("INSERT INTO license (software_id, software_name, version, vendor, contract_type, oem_machine, nb_slots) VALUES (" +
            (id == 0 ? soft_id : id) + ", '" + (name ?? soft) + "', '1.0', 'Acme', '" + contract + "', '" + oem_machine + "', " + nb_slots + "); SELECT LAST_INSERT_ID();"));
    }

    static T Find<T>(Control parent, string name) where T : Control
    {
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
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            box_closer.Start();
            main = new MainWindow();
            main.Show();
            Application.DoEvents();
        }
        return Find<DataGridView>(main, "audit_grid");
    }

    public void Dispose()
    {
        if (main == null) return;
        box_closer.Dispose();
        main.Dispose();
    }

    [Fact]
    public void Main_window_lists_the_inventory()
    {
        AddInventory("pc-one-" + soft);
        AddInventory("pc-two-" + soft);
        List<string> machines = AuditGrid().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["machine_name"].Value.ToString()).ToList();
        Assert.Contains("pc-one-" + soft, machines);
        Assert.Contains("pc-two-" + soft, machines);
    }
}

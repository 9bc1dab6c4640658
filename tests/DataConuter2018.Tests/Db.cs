/*
 * Sets the program's global Vars once per test run, pointing them at a local MySQL server, two
 * local HTTP services and a temp folder for reports and saved state. Each Db instance builds
 * tables from the rec_cb.sql schema with the table name swapped in, inserts rows taken from
 * anonymous objects, remembers the names and drops the tables on Dispose. Static helpers build the
 * server and database combo boxes, a ListView with checked items, and a process_json value. Test
 * parallelization is turned off for the assembly because every test shares Vars and one database.
 */
using DataConuter2018.Define;
using DataConuter2018.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataConuter2018.Tests
{
    /// <summary>
    /// Points Vars at the stand-ins that stubs/start brings up, makes a test's own rec_cb_ tables
    /// from src/Define/rec_cb.sql and drops them again.
    /// </summary>
    public sealed class Db : IDisposable
    {
        /// <summary>
        /// Two folders above the directory of this source file as recorded at compile time, which
        /// is the folder that holds src; it does not depend on the test output folder.
        /// </summary>
        public static readonly string Root = RootOf();
        /// <summary>
        /// Names created by this instance, kept in creation order so that Dispose can drop them.
        /// </summary>
        readonly List<string> tables = new List<string>();

        /// <summary>
        /// Runs before the first use of Db, so any test that touches Db sees these Vars values.
        /// </summary>
        static Db()
        {
            // This is the only server entry, and Execute and the tests always use index 0.
            Vars.serverList = new List<MySqlConnectStr> { new MySqlConnectStr("127.0.0.1", "db_user", "db_password", "stm14110", "") };
            Vars.DbnameCateUrl = "http://127.0.0.1:8603/category/all";
            Vars.source_md5Url = new List<string> { "http://127.0.0.1:8101/api/", "http://localhost:8101/api/" };
            string temp = Path.Combine(Path.GetTempPath(), "DataConuter2018.Tests");
            Vars.SaveReportDirectory = Path.Combine(temp, "Report");
            // Only the temp folder is created here, not its Report subfolder.
            Directory.CreateDirectory(temp);
            Vars.endSavePath = Path.Combine(temp, "endSave.txt");
        }

        /// <summary>
        /// Example: for .../tests/DataConuter2018.Tests/Db.cs the directory is
        /// .../tests/DataConuter2018.Tests, and going up two levels gives the repository root.
        /// </summary>
        static string RootOf([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));

        /// <summary>
        /// Creates the table afresh; each row is an object whose properties name the columns.
        /// </summary>
        public string Table(string name, params object[] rows)
        {
            // The name is recorded before the CREATE runs, so Dispose still drops a table whose
            // creation or inserts failed partway.
            tables.Add(name);
            // Dropping first clears any table left by an aborted earlier run, which would
            // otherwise make the CREATE fail or keep old rows.
            Execute($"DROP TABLE IF EXISTS `{name}`");
            // Every occurrence of rec_cb_person_yymm in the schema text is replaced, so the table
            // gets exactly the program's real column set.
            Execute(File.ReadAllText(Path.Combine(Root, "src", "Define", "rec_cb.sql")).Replace("rec_cb_person_yymm", name));
            foreach (object row in rows)
            {
                // The same property array supplies both the column list and the parameter names,
                // so they line up whatever order reflection returns. Columns with no property keep
                // the schema defaults.
                var columns = row.GetType().GetProperties();
                Execute($"INSERT INTO `{name}` ({string.Join(",", columns.Select(c => c.Name))}) VALUES ({string.Join(",", columns.Select(c => "@" + c.Name))})",
                    columns.Select(c => new MySqlParameter("@" + c.Name, c.GetValue(row))).ToArray());
            }
            return name;
        }

        /// <summary>
        /// Opens a new connection for each statement, always to the first server entry.
        /// </summary>
        static void Execute(string sql, params MySqlParameter[] parameters)
        {
            using (var connection = new MySqlConnection(Vars.serverList[0].GetConnectStr()))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            tables.ForEach(t => Execute($"DROP TABLE IF EXISTS `{t}`"));
        }

        /// <summary>
        /// The server and database boxes as FrmMain fills them at load.
        /// </summary>
        public static void Combos(out ComboBox cbServer, out ComboBox cbDatabase)
        {
            cbServer = new ComboBox();
            cbDatabase = new ComboBox();
            // Fills the server box from serverList and then the database box for the selected
            // server. GetDatabase needs a selected item, or SelectedItem.ToString() throws.
            Handlers.Forms.SetCombox(cbServer, Vars.serverList.Select(x => (object)x.server).ToList(), "请选择服务器", 1);
            Handlers.Forms.GetDatabase(cbServer.SelectedItem.ToString(), cbDatabase);
        }

        public static ListView Checked(params string[] tables)
        {
            var lv = new ListView { CheckBoxes = true };
            foreach (string t in tables)
                lv.Items.Add(t).Checked = true;
            return lv;
        }

        /// <summary>
        /// Day 2026-03-10 gives {"cb_time":"2026-03-10T10:00:00"}. The doubled braces are literal
        /// braces, and the fixed 10:00 keeps the time inside that calendar day.
        /// </summary>
        public static string Process(DateTime day) => $"{{\"cb_time\":\"{day:yyyy-MM-dd}T10:00:00\"}}";
    }
}

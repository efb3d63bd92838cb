/*
 * Db builds a connection string from the [CONFIG] section of config.ini, and uses it to run
 * data.sql or a single query. Priv uses reflection to reach the forms' private members and the
 * program's Main. It also switches the thread culture for one action and dismisses modal forms on
 * a timer. The assembly attribute turns off parallel test runs, because all tests share one
 * database and the same working-directory files.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArmaMySQL;
using MySql.Data.MySqlClient;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ArmaMySQL.Tests
{
    static class Db
    {
        static MySqlConnection Open()
        {
            // Each section is passed with its brackets, as getKey compares whole trimmed lines. A
            // missing key comes back null, and string.Format prints it as empty text.
            IniFile cfg = new IniFile("config.ini");
            MySqlConnection conn = new MySqlConnection(string.Format("server={0};port={1};user={2};password={3};database={4};",
                cfg.getKey("[CONFIG]", "Server"), cfg.getKey("[CONFIG]", "Port"), cfg.getKey("[CONFIG]", "Username"),
                cfg.getKey("[CONFIG]", "Password"), cfg.getKey("[CONFIG]", "DatabaseName")));
            conn.Open();
            return conn;
        }

        /// <summary>Puts the stand-in rows of stubs/data.sql back.</summary>
        public static void Reset()
        {
            // The whole script runs as one command, and the using block closes the connection
            // after each reset.
            using (MySqlConnection conn = Open())
                new MySqlCommand(File.ReadAllText("data.sql"), conn).ExecuteNonQuery();
        }

        public static object Scalar(string sql)
        {
            using (MySqlConnection conn = Open())
                return new MySqlCommand(sql, conn).ExecuteScalar();
        }
    }

    static class Priv
    {
        /// <summary>
        /// These flags cover private and public, instance and static members, so tests can reach
        /// handlers such as frmTrader_Load.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // Unwrapping TargetInvocationException lets a test see the called method's own
            // exception rather than the reflection wrapper.
            try { return o.GetType().GetMethod(method, All).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs the program as "ArmaMySQL.exe args".</summary>
        public static void Main(params string[] args)
        {
            // Program is looked up by name on the assembly that holds frmTrader, so its Main need
            // not be public. args is wrapped in an object array because Main takes one string[]
            // parameter.
            try { typeof(frmTrader).Assembly.GetType("ArmaMySQL.Program").GetMethod("Main", All).Invoke(null, new object[] { args }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs action under the named culture, such as de-DE with its decimal comma.</summary>
        public static void InCulture(string name, Action action)
        {
            // The old culture is put back in finally, so a failing assertion does not leave de-DE
            // set for later tests.
            CultureInfo old = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try { action(); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = old; }
        }

        /// <summary>Runs action, closing each message box it opens; returns the boxes' captions.</summary>
        public static List<string> ClosingBoxes(Action action)
        {
            List<string> captions = new List<string>();
            // This is the Windows Forms timer, which ticks through the message loop. A modal form
            // runs that loop, so the ticks still arrive while action is blocked inside it.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing one changes
                // Application.OpenForms during the loop. Every 200 ms each modal form is recorded
                // by its caption and closed.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal) { captions.Add(f.Text); f.Close(); }
            };
            t.Start();
            // The timer is stopped and disposed in finally, so it cannot close forms in later
            // tests.
            try { action(); }
            finally { t.Stop(); t.Dispose(); }
            return captions;
        }
    }
}

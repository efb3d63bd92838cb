/*
 * Builds short-lived MySQL connections from settings in config.ini and runs statements that return
 * no rows. Each call creates a new connection, opens it and closes it in a finally block, so no
 * connection is shared between calls. Failures are shown in a message box and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ArmaMySQL
{
    public partial class MySQL
    {
        /// <summary>
        /// Re-reads config.ini on every call and only builds the connection, so callers must open
        /// it themselves.
        /// </summary>
        private static MySqlConnection Connect()
        {
            IniFile cfg = new IniFile("config.ini");

            string usr = cfg.getKey("[CONFIG]", "Username");
            string pswd = cfg.getKey("[CONFIG]", "Password");
            string db = cfg.getKey("[CONFIG]", "DatabaseName");
            string server = cfg.getKey("[CONFIG]", "Server");
            string port = cfg.getKey("[CONFIG]", "Port");


            string cstr = string.Format("server={0};user={1};database={2};port={3};password={4};", server, usr, db, port, pswd);

            return new MySqlConnection(cstr);
        }

        /// <summary>
        /// Returns true once the statement has run, whatever the affected row count, so an update
        /// that matches no rows still yields true.
        /// </summary>
        public static bool execute(string query)
        {
            MySqlConnection conn = Connect();
            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("MySql:Execute Error {0}", e.ToString()));
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Follows the same flow as the overload above, but binds the values as parameters. Nested
        /// subclasses such as TraderData use it through update.
        /// </summary>
        private static bool execute(string query, MySqlParameter[] parameters)
        {
            MySqlConnection conn = Connect();
            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(query, conn);
                cmd.Parameters.AddRange(parameters);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("MySql:Execute Error {0}", e.ToString()));
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

    }
}

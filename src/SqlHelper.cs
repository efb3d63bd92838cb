/*
 * Looks up a table name by key in the TABLENAMES section of config.ini, and re-reads the file on
 * every call.
 */
namespace ArmaMySQL
{
    partial class MySQL
    {
        internal class SqlHelper
        {
            public static string GetTableName(string key)
            {
                IniFile cfg = new IniFile("config.ini");
                return cfg.getKey("[TABLENAMES]", key);
            }
        }
    }
}

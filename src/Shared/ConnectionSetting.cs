using System.Configuration;

namespace SolvoRio.StdLib.ConnectionObj
{
    /// <summary>
    /// The database connection settings, read from the program's App.config.
    /// </summary>
    public static class ConnectionSetting
    {
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["MasterTables"].ConnectionString; }
        }
    }
}

/*
 * Builds a name-keyed map of every connection string the application configuration exposes, and
 * wraps a chosen entry's connection text in a ConnectionString object.
 */
using System.Collections.Generic;
using System.Configuration;

namespace COMPONENTS
{
    /// <summary>The application's databases by name, as Web.config's connection strings configure them.</summary>
    public class Databases : Dictionary<string, ConnectionStringSettings>
    {
        public Databases()
        {
            // Assigning through the indexer lets a later entry with the same name replace an
            // earlier one, where Add would throw.
            foreach (ConnectionStringSettings database in ConfigurationManager.ConnectionStrings)
                this[database.Name] = database;
        }
    }
}

namespace COMPONENTS.Configuration
{
    /// <summary>A database's connection.</summary>
    public class ConnectionString
    {
        public string Connection { get; set; }
    }

    public static class Settings
    {
        public static ConnectionString GetConnectionString(ConnectionStringSettings database)
        {
            return new ConnectionString { Connection = database.ConnectionString };
        }
    }
}

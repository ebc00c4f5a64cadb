using System;
using System.IO;
using Microsoft.Data.Sqlite;

namespace DbProcessor
{
    /// <summary>
    /// Classe Statica
    /// Il database SQLite del programma, con le stringhe e la lingua scelta
    /// </summary>
    public static class Db
    {
        #region Private Static Field
        /// <summary>
        /// Impedisce che piu' thread creino il database insieme
        /// </summary>
        private static readonly object CreateLock = new object();
        #endregion Private Static Field
        #region Public Static Method
        /// <summary>
        /// Apre il database accanto alla libreria; se il file non esiste ancora lo crea da Languages.sql
        /// </summary>
        /// <returns>Connessione aperta</returns>
        public static SqliteConnection Open()
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Languages.db");
            SqliteConnection conn = new SqliteConnection($"Data Source={file}");
            lock (CreateLock)
            {
                bool create = !File.Exists(file);
                conn.Open();
                if (create)
                {
                    using SqliteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Languages.sql"));
                    cmd.ExecuteNonQuery();
                }
            }
            return conn;
        }
        /// <summary>
        /// Legge la lingua scelta dalle impostazioni
        /// </summary>
        /// <returns>Lingua scelta (es. "it")</returns>
        public static string GetCurrentLanguage()
        {
            using SqliteConnection conn = Open();
            using SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT Value FROM Settings WHERE Name = $name";
            cmd.Parameters.AddWithValue("$name", "Language");
            return (string)cmd.ExecuteScalar();
        }
        #endregion Public Static Method
    }
}

using DbProcessor;
using Microsoft.Data.Sqlite;

namespace Languages
{
    /// <summary>
    /// Classe Statica
    /// Legge le stringhe tradotte dal database
    /// </summary>
    public static class Parse
    {
        #region Public Static Method
        /// <summary>
        /// Restituisce il testo di una chiave nella lingua e categoria indicate
        /// </summary>
        /// <param name="key">Chiave della stringa</param>
        /// <param name="lang">Lingua da caricare</param>
        /// <param name="category">Categoria della stringa</param>
        /// <returns>Testo, o stringa vuota se non esiste</returns>
        public static string GetValue(string key, string lang, string category)
        {
            using SqliteConnection conn = Db.Open();
            using SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT Value FROM Strings WHERE Language = $lang AND Category = $category AND Key = $key";
            cmd.Parameters.AddWithValue("$lang", lang);
            cmd.Parameters.AddWithValue("$category", category);
            cmd.Parameters.AddWithValue("$key", key);
            return cmd.ExecuteScalar() as string ?? "";
        }
        #endregion Public Static Method
    }
}

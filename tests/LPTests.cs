/*
 * Checks the text loaders against the rows seeded from Languages.sql, with the Settings language
 * set to "it" and SoftwareConfig.SwName set to "Program". The job tests compare loader results
 * with the expected Italian or English text. The rule tests change the stored language or SwName,
 * check that the next read reflects the change, and restore the default in a finally block so
 * later tests still see "it" and "Program".
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DbProcessor;
using LanguagesProcessor;
using Microsoft.Data.Sqlite;
using SoftwareProcessor;
using Xunit;

namespace LanguagesProcessor.Tests
{
    /// <summary>
    /// Test di LP sulle righe di src/Languages.sql (lingua scelta "it", SwName "Program")
    /// </summary>
    public class LPTests
    {
        #region Private Static Method
        /// <summary>
        /// Rewrites the Language row of Settings, the same row Db.GetCurrentLanguage reads, through
        /// a connection that is disposed on return.
        /// </summary>
        private static void SetLanguage(string lang)
        {
            using SqliteConnection conn = Db.Open();
            using SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = "UPDATE Settings SET Value = $lang WHERE Name = $name";
            cmd.Parameters.AddWithValue("$name", "Language");
            cmd.Parameters.AddWithValue("$lang", lang);
            cmd.ExecuteNonQuery();
        }
        #endregion Private Static Method
        #region Jobs
        [Fact]
        public void LoadWindowTitle_ReadsChosenLanguage()
        {
            Assert.Equal("Finestra principale di Program", LP.LoadWindowTitle("main"));
        }

        [Fact]
        public void LoadCommandString_TitleAndDescription()
        {
            Assert.Equal("Apri", LP.LoadCommandString("open"));
            // Passing false and "en" is expected to give the English description instead of the
            // title.
            Assert.Equal("Opens a file with Program", LP.LoadCommandString("open", false, "en"));
        }

        [Fact]
        public void LoadCommandInputStrings()
        {
            Assert.Equal("Percorso", LP.LoadCommandInputString("open"));
            Assert.Equal("documenti/program.txt", LP.LoadCommandInputDefaultString("open"));
        }

        [Fact]
        public void LoadMessages_TitleAndDescription()
        {
            LP.LoadMessages(out string title, out string description, "save");
            Assert.Equal("Salva", title);
            Assert.Equal("Salvare le modifiche a Program?", description);
        }

        [Fact]
        public void GetSingle_OwnCategoryAndType()
        {
            Assert.Equal("File non trovato", LP.GetSingle("notfound", "Error", "error"));
        }
        #endregion Jobs
        #region Rules
        [Fact]
        public void ChangedLanguage_ChangesNextText()
        {
            // The setting lives in the shared database file, so finally restores "it" even when
            // the assertion fails.
            SetLanguage("en");
            try { Assert.Equal("Program main window", LP.LoadWindowTitle("main")); }
            finally { SetLanguage("it"); }
        }

        [Fact]
        public void ChangedSwName_ShowsInNextText()
        {
            // SwName is static and shared by every test, so it is reset in finally.
            SoftwareConfig.SwName = "MyApp";
            try
            {
                Assert.Equal("Finestra principale di MyApp", LP.LoadWindowTitle("main"));
                // Here the name appears in lower case inside the default path.
                Assert.Equal("documenti/myapp.txt", LP.LoadCommandInputDefaultString("open"));
            }
            finally { SoftwareConfig.SwName = "Program"; }
        }

        [Fact]
        public void MissingKey_GivesEmptyText()
        {
            // An unknown key is expected to give an empty string, not null or an exception.
            Assert.Equal("", LP.GetSingle("missing"));
        }

        [Fact]
        public void FirstOpen_ParallelCalls_AllRead()
        {
            for (int i = 0; i < 20; i++)
            {
                // Clears pooled connections so none still holds the file when it is deleted.
                SqliteConnection.ClearAllPools();
                File.Delete(Path.Combine(AppContext.BaseDirectory, "Languages.db"));
                // With LongRunning, each of the eight tasks gets its own thread, so they can reach
                // Db.Open together while the file is absent. The lock there lets only one of them
                // create the file.
                Task<string>[] titles = Enumerable.Range(0, 8).Select(_ => Task.Factory.StartNew(() => LP.LoadWindowTitle("main"), TaskCreationOptions.LongRunning)).ToArray();
                // Reading Result waits for each task and rethrows any failure from creating or
                // reading the file.
                Assert.All(titles, t => Assert.Equal("Finestra principale di Program", t.Result));
            }
        }
        #endregion Rules
    }
}

/*
 * Prints texts fetched by key to the console, one per line: a window title, command strings,
 * command input strings, a message title and description pair, and a single entry.
 */
using System;
using LanguagesProcessor;

namespace LanguagesProcessor.Example
{
    /// <summary>
    /// Esempio: stampa i testi letti dal database, uno per riga
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine(LP.LoadWindowTitle("main"));
            Console.WriteLine(LP.LoadCommandString("open"));
            Console.WriteLine(LP.LoadCommandString("open", false, "en"));
            Console.WriteLine(LP.LoadCommandInputString("open"));
            Console.WriteLine(LP.LoadCommandInputDefaultString("open"));
            // Both texts come back through out parameters, so they are printed on separate lines
            // below.
            LP.LoadMessages(out string title, out string description, "save");
            Console.WriteLine(title);
            Console.WriteLine(description);
            Console.WriteLine(LP.GetSingle("ok"));
        }
    }
}

using System.Windows.Controls;
using System.Threading.Tasks;
using SoftwareProcessor;
using DbProcessor;
using Languages;

namespace LanguagesProcessor
{
   
    /// <summary>
    /// Classe Statica
    /// Le lingue sono lette dal database, della lingua scelta
    /// </summary>
    public static class LP
    {
        #region Private Static Method
        /// <summary>
        /// Elabora le stringhe che contengono le parole chiave
        /// </summary>
        private static string ReplaceStrings(string str)
        {
            // The product name is read at every call, so a change to SwName shows up in the next
            // string loaded.
            str = str.Replace("{swprocessor_software_name_lower}", SoftwareConfig.SwName.ToLowerInvariant());
            str = str.Replace("{swprocessor_software_name}", SoftwareConfig.SwName);
            return str;
        }
        /// <summary>
        /// Elabora la stringa e restituisce il testo che dovra' essere inserito nell'interfaccia
        /// </summary>
        /// <param name="data">Chiave della stringa</param>
        /// <param name="category">Categoria della stringa</param>
        /// <param name="lang">Lingua da caricare</param>
        /// <returns>Stringa</returns>
        private static string LoadString(string data, string category, string lang = "it", string replacePercent = null)
        {
            data = Languages.Parse.GetValue(data, lang, category);

            if (replacePercent != null)
            {
                // This runs before the product-name placeholders are expanded, so a replacement
                // text that contains those placeholders is expanded too.
                data = data.Replace("$%$", replacePercent);
            }

            data = ReplaceStrings(data);

            return data;
        }
        #endregion Private Static Method
        #region Public Static Method
        /// <summary>
        /// Carica il titolo di una Window
        /// </summary>
        /// <param name="name">Nome della Window</param>
        /// <returns>Titolo caricato in base alla lingua</returns>
        public static string LoadWindowTitle(string name)
        {
           return ReplaceStrings(LoadString($"interface.window.{name}", "Window", Db.GetCurrentLanguage()));
        }
        /// <summary>
        /// Carica la stringa di varie tipologie (TabItem,MenuItem,RadioButton,ComboBox,TextBox,TextBlock) 
        /// </summary>
        /// <param name="sender">Passato in input all'elemento</param>
        /// <param name="replacePercent">Se l'elemento contiene $%$ lo rimpiazza con questa stringa</param>
        /// <param name="currentLanguage">Se passata e' sempre diverso da null, viene caricata quella stringa</param>
        /// <returns>Task che imposta il testo; se fallisce ne porta l'errore</returns>
        public static Task LoadUiElementString(object sender, string replacePercent = null, string currentLanguage = null)
        {
            // The work runs on a background task, so this method returns before any text is set.
            // Callers may await the returned Task to know when the caption is set and to see its errors.
            return Task.Factory.StartNew(() =>
            {
                if (currentLanguage == null)
                {
                    currentLanguage = Db.GetCurrentLanguage();
                }

                // This is an exact type match, so subclasses of these controls and any other type
                // are skipped without error.
                if (sender.GetType() == typeof(TabItem))
                {
                    TabItem tti = (TabItem)sender;
                    // WPF elements may only be changed on the thread that owns them, so each
                    // assignment is marshalled through the element's Dispatcher.
                    tti.Dispatcher.Invoke(() => { tti.Header = ReplaceStrings(LoadString($"interface.tabitem.{tti.Name}", "Tab", currentLanguage)); });
                }
                else if (sender.GetType() == typeof(MenuItem))
                {
                    MenuItem mi = (MenuItem)sender;
                    mi.Dispatcher.Invoke(() => { mi.Header = ReplaceStrings(LoadString($"interface.menuitem.{mi.Name}", "Menu", currentLanguage)); });
                }
                else if (sender.GetType() == typeof(TextBox))
                {
                    TextBox tb = (TextBox)sender;
                    tb.Dispatcher.Invoke(() => { tb.Text = ReplaceStrings(LoadString($"interface.textbox.{tb.Name}", "TextBox", currentLanguage)); });
                }
                else if (sender.GetType() == typeof(TextBlock))
                {
                    TextBlock tb = (TextBlock)sender;
                    tb.Dispatcher.Invoke(() => { tb.Text = ReplaceStrings(LoadString($"interface.textblock.{tb.Name}", "TextBlock", currentLanguage)); });
                }
                else if (sender.GetType() == typeof(Label))
                {
                    Label lb = (Label)sender;                    
                    // Only labels pass replacePercent on. Every other element type ignores it.
                    lb.Dispatcher.Invoke(() => { lb.Content = ReplaceStrings(LoadString($"interface.label.{lb.Name}", "Label", currentLanguage, replacePercent)); });
                }
                else if (sender.GetType() == typeof(RadioButton))
                {
                    RadioButton rb = (RadioButton)sender;
                    rb.Dispatcher.Invoke(() => { rb.Content = ReplaceStrings(LoadString($"interface.radiobutton.{rb.Name}", "RadioButton", currentLanguage)); });
                }
                else if (sender.GetType() == typeof(ComboBoxItem))
                {
                    ComboBoxItem cbi = (ComboBoxItem)sender;
                    cbi.Dispatcher.Invoke(() => { cbi.Content = ReplaceStrings(LoadString($"interface.comboboxitem.{cbi.Name}", "ComboBox", currentLanguage)); });
                }
                else if (sender.GetType() == typeof(Button))
                {
                    Button btn = (Button)sender;
                    btn.Dispatcher.Invoke(() => { btn.Content = ReplaceStrings(LoadString($"interface.button.{btn.Name}", "Button", currentLanguage)); });
                }
            });
        }

        /// <summary>
        /// Carica una stringa per i comandi (Title o Description)
        /// </summary>
        public static string LoadCommandString (string name, bool loadTitle = true, string language = "it")
        {
            // This uses the language argument, which defaults to "it", not the database's current
            // language. For example, name "open" with loadTitle false reads key
            // "command.open.description".
            if(loadTitle) { return ReplaceStrings(LoadString($"command.{name}.title", "Command", language)); }
            else { return ReplaceStrings(LoadString($"command.{name}.description", "Command", language)); }
        }

        public static string LoadCommandInputString(string name)
        {   
            return ReplaceStrings(LoadString($"commands.inputType.{name}", "Input", Db.GetCurrentLanguage()));
        }

        public static string LoadCommandInputDefaultString(string name)
        {   
            return ReplaceStrings(LoadString($"commands.input.default.{name}", "Input", Db.GetCurrentLanguage()));
        }
        public static void LoadTooltip(ref Image image)
        {
            ToolTip tt = new ToolTip();
            tt.Content = ReplaceStrings(LoadString($"interface.tooltip.{image.Name}", "Tooltip", Db.GetCurrentLanguage()));

            // The tooltip is set only when the text is non-empty; otherwise any tooltip the
            // control already has is left in place.
            if (!string.IsNullOrEmpty(tt.Content.ToString()))
            {
                image.ToolTip = tt;               
            }
        }

        public static void LoadTooltip(ref Button btn)
        {
            ToolTip tt = new ToolTip();
            tt.Content = ReplaceStrings(LoadString($"interface.tooltip.{btn.Name}", "Tooltip", Db.GetCurrentLanguage()));

            if (!string.IsNullOrEmpty(tt.Content.ToString()))
            {
                btn.ToolTip = tt;
            }
        }

        public static void LoadTooltip(ref Border border)
        {
            ToolTip tt = new ToolTip();
            tt.Content = ReplaceStrings(LoadString($"interface.tooltip.{border.Name}", "Tooltip", Db.GetCurrentLanguage()));
            
            // Unlike the Image and Button overloads, a border always gets the new tooltip, even
            // when its text is empty.
            border.ToolTip = tt;
        }
        public static void LoadMessages(out string title, out string description, string dataName)
        {
            // Both texts share one dataName. For example, "save" reads "interface.title.save" and
            // "interface.description.save" from category "Message".
            title = ReplaceStrings(LoadString($"interface.title.{dataName}", "Message", Db.GetCurrentLanguage()));
            description = ReplaceStrings(LoadString($"interface.description.{dataName}", "Message", Db.GetCurrentLanguage()));
        }

        public static string GetSingle(string name, string category = "Single", string type = "string")
        {
            // The key is built from type and name. For example, name "ok" with the defaults reads
            // "interface.string.ok" in category "Single".
            return ReplaceStrings(LoadString($"interface.{type}.{name}", category, Db.GetCurrentLanguage()));
        }
        #endregion Public Static Method
    }
}

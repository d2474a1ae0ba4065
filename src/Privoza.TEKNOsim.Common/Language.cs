/*
 * Keeps one shared Language object that sets the calling thread's culture and UI culture and
 * raises change notifications, so bound interface texts refresh when the language switches. The
 * static constructor fills the culture table and then calls SetCulture, which creates the instance
 * if none exists. Each new Language replaces Instance, so the last one constructed is the one that
 * Current returns. The indexer reads texts from the resources for the current UI culture.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using Privoza.TEKNOsim.Common.Properties;

namespace Privoza.TEKNOsim.Common
{
    public class Language : INotifyPropertyChanged
    {
        public static Language Instance { get; set; }

        /// <summary>
        /// Maps culture codes to display names; Name and LanguageItemCollection both read it.
        /// </summary>
        public static Dictionary<string, string> Cultures;

        static Language()
        {
            Cultures = new Dictionary<string, string>();
            Cultures.Add("en-US", "Global");
            Cultures.Add("sv-SE", "Swedish");
            // The table is filled first, so Name can resolve the starting culture.
            SetCulture("en-US");
        }

        public Language()
        {
            // A new instance starts with the culture in force, so Culture and Name stay readable.
            _Culture = Thread.CurrentThread.CurrentUICulture.Name;
            Instance = this;
        }

        public string Name
        {
            get
            {
                string name;
                // Codes missing from the table, such as "de-DE", display as "Global".
                if (!Cultures.TryGetValue(Culture, out name))
                    return "Global";
                return name;
            }
        }

        private string _Culture;
        public string Culture
        {
            get { return _Culture; }
            set
            {
                _Culture = value;
                CultureInfo cinfo = new CultureInfo(value);
                // Only the thread that runs this setter changes culture; other threads keep their
                // own.
                Thread.CurrentThread.CurrentCulture = cinfo;
                Thread.CurrentThread.CurrentUICulture = cinfo;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Culture"));
                    // "Current" is raised as well, so bindings that go through Current read the
                    // indexer again in the new language.
                    PropertyChanged(this, new PropertyChangedEventArgs("Current"));
                }
            }
        }

        public string this[string name]
        {
            get
            {
                string output = Resources.ResourceManager.GetString(name);
                // When IsEmpty reports true, the visible marker "<Language>" is returned instead
                // of the text.
                if (output.IsEmpty())
                    return "<Language>";
                // Stored texts hold a backslash followed by n or r, and these become real line
                // breaks, so the four characters of A\nB become three.
                output = output.Replace("\\n", "\n").Replace("\\r", "\r");
                return output;
            }
        }

        public Language Current
        {
            get { return Instance; }
        }

        public static void SetCulture(string culture)
        {
            // Lets SetCulture run before any Language has been constructed.
            if (Instance == null)
                Instance = new Language();
            Instance.Culture = culture;
        }

        public static bool Contains(string culture)
        {
            return Cultures.ContainsKey(culture);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

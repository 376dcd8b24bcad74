using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace CyreRa {
    class LanguageMngr {
        /// <summary>Language alias for Brasil</summary>
        public const string PT_BR   = "pt_BR";
        /// <summary>Language alias for United State of America</summary>
        public const string EN_US   = "en_US";
        /// <summary>Language alias for Standart Cells Latynium</summary>
        public const string ES_CI   = "es_CI";

        #region GetBinaryLocation
        private static string GetBinaryLocation(string path) {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), path);
        }
        #endregion

        // Storage the translations as a dictionary 
        private Dictionary<string, string> dictionary = new Dictionary<string, string>();

        #region LanguageMngr
        public LanguageMngr(string custom_lang = "") {
            // Load the language
            LoadLanguageConfig(custom_lang);
        }
        #endregion
        #region GetString
        public static string GetStringCI(string t) {
            return FetchDefinition(t);
        }
        #endregion
        #region GetString
        /// <summary>Fetch a custom definition outouside of any running object off the "GetString" method and "GetStringCI" method.</summary>
        /// <param name="src">The source text that is going to be translated.</param>
        /// <returns>The translated text.</returns>
        public static string FetchDefinition(string src, string custom_lang = "") {
            // An empty custom_lang means "use the configured language"; the file is reread on
            // every call, nothing is cached.
            string language = custom_lang;
            if (language == "") {
                language = GetLanguage();
            }

            string filePath = GetBinaryLocation("Languages/" + language + ".txt");
            // A missing language file is not an error: the source text comes back untranslated.
            if (!File.Exists(filePath)) { 
                return src;
            }

            var lines = File.ReadAllLines(filePath);
            // Process each line
            foreach (string line in lines) {
                // Split on every '=', so a line whose value itself contains '=' yields more than
                // two parts and is skipped entirely.
                string[] kvp = line.Split('=');
                // Verify if the line has any definitions
                if (kvp.Length == 2) {
                    // Store the key and value
                    string key   = kvp[0].Trim();
                    string value = kvp[1].Trim();

                    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value)) {
                        // The first matching line wins here, while LoadTranslation keeps the last
                        // duplicate, so the two lookups can disagree on repeated keys.
                        if (key == src.Trim()) {
                            // Define RegEx for catching the first occurance of "{ 0 }" sintax
                            Regex regex0 = new Regex(@"{\s*(\d+)\s*}");
                            // Adjust the existance of the text from "{ 0 }" to "{0}" identation of the "0" number
                            value = regex0.Replace(value, "{$1}");

                            // Return the answer
                            return value;
                        }
                    }
                }
            }

            // Return the inputed text
            return src;
        }
        #endregion

        #region LoadTranslation
        /// <summary>
        /// Missing file leaves the dictionary empty, so every GetString call falls back to its
        /// input.
        /// </summary>
        private void LoadTranslation(string language = PT_BR) {
            string filePath = GetBinaryLocation("Languages/" + language + ".txt");
            if (!File.Exists(filePath)) { 
                return;
            }

            var lines = File.ReadAllLines(filePath);
            // Process each line
            foreach (string line in lines) {
                string[] kvp = line.Split('=');
                // Verify if the line has any definitions
                if (kvp.Length == 2) {
                    // Store the key and value
                    string key   = kvp[0].Trim();
                    string value = kvp[1].Trim();

                    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value)) {
                        // Later lines overwrite earlier ones, so the last definition of a key
                        // wins.
                        if (!dictionary.ContainsKey(key)) {
                            dictionary.Add(key, value);
                        } else {
                            dictionary[key] = value;
                        }
                    }
                }
            }
        }
        #endregion

        #region GetLanguage
        public static string GetLanguage() {
            string filePath = GetBinaryLocation("Languages/Config.txt");

            if (!File.Exists(filePath)) {
                return PT_BR;
            }

            var lines = File.ReadAllLines(filePath);
            foreach (string line in lines) {
                string[] parts = line.Split('=');
                // The key is compared untrimmed, so "Language = en_US" does not match; a line
                // without '=' has no parts[1] and would throw here if its whole text were
                // "Language".
                if (parts[0] == "Language") {
                    return parts[1];
                }
            }
            // Reached when Config.txt has no Language line, so pt_BR is the default both ways.
            return PT_BR;
        }
        #endregion
        #region LoadLanguageConfig
        private void LoadLanguageConfig(string custom_lang = "") {
            string language = custom_lang;
            if (language == "") {
                language = GetLanguage();
            }

            LoadTranslation(language);
        }
        #endregion

        #region GetString
        public string GetString(string t) {
            // Lookup uses the trimmed key, but the fallback returns the untrimmed input unchanged.
            string key = t.Trim();

            // Ignore a empty string
            if (key != "") {
                // If the translation contains a key
                if (dictionary.ContainsKey(key)) {
                    // Load the translation
                    string translation = dictionary[key];

                    // Define RegEx for catching the first occurance of "{ 0 }" sintax
                    Regex regex = new Regex(@"{\s*(\d+)\s*}");
                    // Adjust the existance of the text from "{ 0 }" to "{0}" identation of the "0" number
                    translation = regex.Replace(translation, "{$1}");

                    // Return the answer
                    return translation;
                }
            }

            // else return the original object
            return t; // Fallback to the key if no translation found
        }
        #endregion
    }
}

using System.Collections.Generic;

namespace Chameleon.Core.Translations
{
    /// <summary>
    ///     Manages translations for elements.
    /// </summary>
    public class Translator : ITranslator
    {
        /// <summary>
        ///     Stores all translations.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _dict = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        ///   Counts how many translations are stored.
        /// </summary>
        private int _counter;

        /// <summary>
        ///     Gets the translation for the element.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public string GetTranslationForId(string id, string lang)
        {
            // With no language given, the id itself is returned untranslated.
            if (string.IsNullOrEmpty(lang))
            {
                return id;
            }

            if (_dict.ContainsKey(id))
            {
                if (_dict[id].ContainsKey(lang))
                {
                    return _dict[id][lang];
                }

                // Falls back to the default language. That entry must exist for every stored id,
                // or the lookup throws.
                return _dict[id][App.DefaultLanguage];
            }

            // An unknown id passes through unchanged, so plain text can be used where an id is
            // expected.
            return id;
        }

        /// <summary>
        ///     Stores the translations under a new ID.
        /// </summary>
        /// <param name="translations"></param>
        /// <returns></returns>
        public string SetTranslation(Dictionary<string, string> translations)
        {
            var newId = CreateId();
            _dict.Add(newId, translations);
            return newId;
        }

        /// <summary>
        ///    Creates a new ID.
        /// </summary>
        /// <returns></returns>
        private string CreateId()
        {
            // Incremented before use, so ids run "1", "2", "3" and are unique within this instance
            // only.
            _counter++;
            return _counter.ToString();
        }
    }
}

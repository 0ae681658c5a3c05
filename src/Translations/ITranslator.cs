using MvvmCross.Core.ViewModels;
using System.Collections.Generic;

namespace Chameleon.Core.Translations
{
    /// <summary>
    /// Interface for translation strings and translation process.
    /// </summary>
    public interface ITranslator
    {
        /// <summary>
        /// Get translation for given id and language.
        /// </summary>
        /// <param name="id">id of the string to translate.</param>
        /// <param name="lang">language to translate to.</param>
        /// <returns>Translated string.</returns>
         string GetTranslationForId(string id, string lang);

        /// <summary>
        /// Set in-memory translations.
        /// </summary>
        /// <param name="translations">Texts keyed by language.</param>
        /// <returns>The new id the texts are stored under.</returns>
        string SetTranslation(Dictionary<string, string> translations);
    }
}

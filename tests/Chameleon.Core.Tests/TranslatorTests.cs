/*
 * Checks ITranslator's lookup order for an id made by SetTranslation: the requested language's
 * text, then the English text when that language has none, and an unknown id comes back unchanged.
 */
using System.Collections.Generic;
using Chameleon.Core.Translations;
using MvvmCross.Platform;
using Xunit;

namespace Chameleon.Core.Tests
{
    public class TranslatorTests
    {
        [Fact]
        public void TranslatesToTheLanguageElseTheDefaultElseGivesTheId()
        {
            TestHost.Start("pl");
            var translator = Mvx.Resolve<ITranslator>();
            var id = translator.SetTranslation(new Dictionary<string, string> { { "en", "Hello" }, { "pl", "Cześć" } });

            Assert.Equal("Cześć", translator.GetTranslationForId(id, App.CurrentLanguage));
            Assert.Equal("Hello", translator.GetTranslationForId(id, "de"));
            Assert.Equal("unknown", translator.GetTranslationForId("unknown", "pl"));
            // An empty language gives back the id itself, not the English text.
            Assert.Equal(id, translator.GetTranslationForId(id, ""));
        }
    }
}

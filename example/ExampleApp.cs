/*
 * Declares the whole sample app in code: Initialize runs the base App set-up, then gives an
 * AppBuilder the app id, the online flag, two languages, default colours and two windows, home and
 * about. Every visible text is a dictionary from language code to text, built by Texts, and both
 * windows get the same side menu from Menu. The home page's buttons carry one link of each kind
 * that NavigationRoutes handles (content, web, mail, action and reaction), so typing these links
 * exercises every route.
 */
using System.Collections.Generic;
using Chameleon.Common.UI;
using Chameleon.Core;
using Chameleon.Core.Bootstrapper.BuilderElements;
using Chameleon.Core.Bootstrapper.Interfaces;

namespace Example
{
    /// <summary>
    /// An app in English and Polish with a home page and an about page.
    /// </summary>
    public class ExampleApp : App
    {
        /// <summary>
        /// Shared by the app's top bar and menu colours and by both windows' top bars.
        /// </summary>
        private static readonly Color _darkBlue = new Color(18, 63, 109, 255);

        /// <summary>
        /// Passed to SetOnLine; Program sets it when the --online argument is given.
        /// </summary>
        private readonly bool _online;

        public ExampleApp(bool online)
        {
            _online = online;
        }

        public override void Initialize()
        {
            base.Initialize();

            new AppBuilder()
                .SetAppId("example")
                .SetOnLine(_online)
                .SetAvailableLanguages(new[] { "en", "pl" })
                .SetTopBarColor(_darkBlue)
                .SetTopBarTextColor(Colors.White)
                .SetHamburgerMenuColor(_darkBlue)
                .SetHamburgerMenuTextColor(Colors.White)
                .SetBackgroundColor(Colors.White)
                .SetTextColor(Colors.Black)
                .AddWindow(new WindowBuilder()
                    .SetId("home")
                    .SetTopBar(Texts("Home", "Strona główna"), _darkBlue)
                    .SetHamburgerElements(Menu())
                    .SetContentElements(new ContentBuilder()
                        .SetScrollable(true)
                        .AddTitleText(Texts("Welcome", "Witamy"))
                        .AddText(Texts("Content described in code.", "Treść opisana w kodzie."))
                        .AddFullWidthImage("res:logo.png")
                        .AddPager(new List<IContentBuilder>
                        {
                            new ContentBuilder().AddText(Texts("First page", "Pierwsza strona")),
                            new ContentBuilder().AddText(Texts("Second page", "Druga strona"))
                        })
                        .AddGrid(new List<IContentBuilder>
                        {
                            new ContentBuilder().AddSmallText(Texts("Left cell", "Lewa komórka")),
                            new ContentBuilder().AddSmallText(Texts("Right cell", "Prawa komórka"))
                        })
                        .AddSeparator()
                        .AddButton(Texts("About", "O aplikacji"), "chameleon://content/about")
                        .AddButton(Texts("Web page", "Strona WWW"), "https://example.com")
                        .AddButton(Texts("Write to us", "Napisz do nas"), "mailto:office@example.com")
                        .AddButton(Texts("Call us", "Zadzwoń"), "chameleon://action/callto?number=500600700")
                        .AddButton(Texts("Find us", "Dojazd"), "chameleon://action/navigateToRoute?address=Gdansk")
                        .AddButton(Texts("Like", "Lubię to"), "chameleon://reaction/1?redirect=about")) as WindowBuilder)
                .AddWindow(new WindowBuilder()
                    .SetId("about")
                    .SetTopBar(Texts("About", "O aplikacji"), _darkBlue)
                    .SetHamburgerElements(Menu())
                    .SetContentElements(new ContentBuilder()
                        .AddTitleText(Texts("About", "O aplikacji"))
                        .AddText(Texts("A console host of the core.", "Konsolowy host rdzenia."))) as WindowBuilder);
        }

        /// <summary>
        /// Keys must be the codes passed to SetAvailableLanguages; for example, Texts("Home", …)
        /// maps "en" to Home and "pl" to the second text.
        /// </summary>
        private static Dictionary<string, string> Texts(string english, string polish) => new Dictionary<string, string>
        {
            { "en", english },
            { "pl", polish }
        };

        /// <summary>
        /// Entries with no text colour, so that the menu's default colour shows.
        /// </summary>
        private static IContentBuilder Menu() => new ContentBuilder()
            .AddStandardHamburgerElement(null, Texts("Home", "Strona główna"), null, "chameleon://content/home")
            .AddStandardHamburgerElement(null, Texts("About", "O aplikacji"), null, "chameleon://content/about");
    }
}

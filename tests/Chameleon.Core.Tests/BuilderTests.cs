/*
 * Checks the builder layer through the app's static state. A WindowBuilder with a top bar, a
 * hamburger menu and content converts to a WindowElement whose containers keep their parts in the
 * order they were added. An AppBuilder run through TestHost files its windows under the current
 * language, and a language outside en and pl, or a null one, ends as en. App.RegisterBlock ignores
 * a block it already holds. Each test calls TestHost.Start first, which clears App's content, sets
 * the language and registers the presenter and navigation in Mvx.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Enums;
using Chameleon.Common.UI;
using Chameleon.Core.Blocks;
using Chameleon.Core.Bootstrapper.BuilderElements;
using Chameleon.Core.Bootstrapper.Interfaces;
using Chameleon.Core.Translations;
using MvvmCross.Platform;
using Xunit;

namespace Chameleon.Core.Tests
{
    public class BuilderTests
    {
        [Fact]
        public void WindowBuilderConvertsToAWindowHoldingItsPartsInOrder()
        {
            TestHost.Start("pl");

            // The chain's result is cast back to WindowBuilder and assigned to a WindowElement, so
            // the test exercises the builder's conversion to the element.
            WindowElement window = (WindowBuilder)new WindowBuilder()
                .SetId("news")
                .SetTopBar("News", Colors.DarkBlue)
                .SetHamburgerElements(new ContentBuilder().AddStandardHamburgerElement("icon", "Home", null, "chameleon://content/home"))
                .SetContentElements(new ContentBuilder()
                    .AddTitleText(new Dictionary<string, string> { { "en", "Title" }, { "pl", "Tytuł" } })
                    .AddButton("More", "chameleon://content/more")
                    .AddPager(new List<IContentBuilder> { new ContentBuilder().AddText("One"), new ContentBuilder().AddText("Two") }));

            Assert.Equal("news", window.Id);
            var menu = Assert.IsType<ContainerElement>(window.HamburgerElements);
            Assert.True(menu.IsRootElement);
            // The hamburger content becomes a root container with exactly one HamburgerElement,
            // which keeps its nav URL.
            Assert.Equal("chameleon://content/home", Assert.IsType<HamburgerElement>(Assert.Single(menu.Elements)).NavUrl);
            var content = Assert.IsType<ContainerElement>(window.ContentElements).Elements;
            // The title was given as a language dictionary, so its TextElement holds a translation
            // id; resolving that id for the current language, pl from Start, yields the Polish
            // text. Each ContentBuilder page becomes a ContainerElement in the pager, so two pages
            // give a count of 2.
            Assert.Collection(content,
                title => Assert.Equal("Tytuł", Mvx.Resolve<ITranslator>().GetTranslationForId(Assert.IsType<TextElement>(title).Text, App.CurrentLanguage)),
                button => Assert.Equal("chameleon://content/more", Assert.IsType<ButtonElement>(button).NavUrl),
                pager => Assert.Equal(2, Assert.IsType<PagerElement>(pager).Elements.OfType<ContainerElement>().Count()));

            // A ContentBuilder whose only item is a pager converts to that PagerElement itself,
            // not to a container around it, and keeps the indicator position.
            ContainerElementBase onlyPager = (ContentBuilder)new ContentBuilder().AddPagerWithIndicator(PagerIndicatorPosition.Bottom, new List<IContentBuilder> { new ContentBuilder() });
            Assert.Equal(PagerIndicatorPosition.Bottom, Assert.IsType<PagerElement>(onlyPager).PagerIndicatorPosition);
        }

        [Fact]
        public void AppBuilderAddsWindowsToTheCurrentLanguageAndFallsBackToTheFirst()
        {
            TestHost.Start("pl");
            // With pl current, TestApp's single home window is placed in App.Windows, and nothing
            // is filed under en.
            Assert.Equal("home", Assert.Single(App.Windows).Id);
            Assert.Empty(App.AppContent["en"]);

            // de is not among TestApp's languages, so the current language becomes en.
            TestHost.Start("de");
            Assert.Equal("en", App.CurrentLanguage);

            TestHost.Start(null);
            Assert.Equal("en", App.CurrentLanguage);
        }

        [Fact]
        public void RegisterBlockKeepsEachBlockOnce()
        {
            var block = new TestBlock();

            App.RegisterBlock(block);
            App.RegisterBlock(block);

            // The same instance registered twice leaves exactly one matching entry.
            Assert.Single(App.Blocks, block);
        }

        /// <summary>
        /// A minimal IBlock whose view and view-model assemblies are both the test assembly; only
        /// the instance's identity matters here.
        /// </summary>
        private class TestBlock : IBlock
        {
            public Assembly ViewAssembly => typeof(TestBlock).Assembly;

            public Assembly ViewModelAssembly => typeof(TestBlock).Assembly;
        }
    }
}

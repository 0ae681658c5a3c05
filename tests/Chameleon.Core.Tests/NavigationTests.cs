/*
 * Drives navigation through TestHost's recording presenter. host.Shown collects the view models
 * shown, in order, and host.Hints the hints passed to ChangePresentation. The tests cover the app
 * start followed by ShowHome, a content page shown again within the cache period, web and mail
 * links that become hints, and action links for calls and routes. Links that are not handled add
 * no hint, and none of the link tests leaves anything but EmptyViewModel in host.Shown.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Bars;
using Chameleon.Common.Elements.Interface;
using Chameleon.Core.Helpers;
using Chameleon.Core.PresentationHints;
using Chameleon.Core.Presenter;
using Chameleon.Core.ViewModels;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Xunit;

namespace Chameleon.Core.Tests
{
    public class NavigationTests
    {
        [Fact]
        public async Task StartShowsMainThenShowHomeShowsTheMenuAndTheLocalHome()
        {
            var host = TestHost.Start();

            // Start shows a MainViewModel first; its ShowHome shows the rest, which is why the
            // checks below skip that first entry.
            await Mvx.Resolve<IMvxAppStart>().Start();
            await Assert.IsType<MainViewModel>(Assert.Single(host.Shown)).ShowHome();

            var home = App.Windows.Single();
            // ShowHome shows three more, in this order: a menu with no window, the menu for the
            // local home, then the home content.
            Assert.Collection(host.Shown.Skip(1),
                menu => Assert.Null(Assert.IsType<MenuViewModel>(menu).WindowElement),
                menu => Assert.Same(home, Assert.IsType<MenuViewModel>(menu).WindowElement),
                content => Assert.Same(home, Assert.IsType<ContentViewModel>(content).WindowElement));
            // The local home's menu container and its single entry use App's default hamburger
            // colours, as the very same instances.
            var menuContainer = (ContainerElement)home.HamburgerElements;
            Assert.Same(App.DefaultHamburgerMenuColor, menuContainer.BackgroundColor);
            Assert.Same(App.DefaultHamburgerMenuTextColor, ((HamburgerElement)menuContainer.Elements.Single()).TextColor);
        }

        [Fact]
        public async Task APageShownOnceIsShownFromTheCacheWithinAMinute()
        {
            var host = TestHost.Start();
            await NavigationHelper.HandleClickAction("chameleon://content/home");
            var firstTitle = App.Windows[0].TopBarElement.Title;
            // The first visit has shown home and recorded its title; App.Windows[0] is now swapped
            // for a window with a different title.
            App.Windows[0] = new WindowElement
            {
                Id = "home",
                TopBarElement = new TopBarElement { Title = "changed" },
                HamburgerElements = new ContainerElement { Elements = new List<IElement>() }
            };

            // This second visit comes soon after the first, so it must show the first title, which
            // proves the page came from the cache and not from App.Windows.
            await NavigationHelper.HandleClickAction("chameleon://content/home");

            var visits = host.Shown.OfType<ContentViewModel>().ToList();
            Assert.Equal(2, visits.Count);
            Assert.Equal(firstTitle, visits[1].WindowElement.TopBarElement.Title);

            // A page id with no window still shows a ContentViewModel, but with a null
            // WindowElement.
            await NavigationHelper.HandleClickAction("chameleon://content/nowhere");
            Assert.Null(Assert.IsType<ContentViewModel>(host.Shown.Last()).WindowElement);
        }

        [Fact]
        public async Task WebAndMailLinksGiveOneHintEachAndUnknownLinksNothing()
        {
            var host = TestHost.Start();

            await NavigationHelper.HandleClickAction("https://example.com/page?a=1");
            await NavigationHelper.HandleClickAction("mailto:office@example.com");
            // https and mailto each give one hint; the ftp link gives none.
            await NavigationHelper.HandleClickAction("ftp://example.com/file");

            // The web hint keeps the whole URL with its query, while the mail hint holds the
            // address without the mailto: scheme.
            Assert.Collection(host.Hints,
                hint => Assert.Equal("https://example.com/page?a=1", Assert.IsType<OpenWebBrowserHint>(hint).Url),
                hint => Assert.Equal("office@example.com", Assert.IsType<MailToHint>(hint).EmailAddress));
            Assert.All(host.Shown, viewModel => Assert.IsType<EmptyViewModel>(viewModel));
        }

        [Fact]
        public async Task ActionLinksCallAndRouteAndUnknownActionsDoNothing()
        {
            var host = TestHost.Start();
            // Polish culture writes decimals with a comma, so parsing the dotted coordinates below
            // as 54.35 and 18.65 shows that the parsing does not follow the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");

            await NavigationHelper.HandleClickAction("chameleon://action/callto?number=500600700");
            await NavigationHelper.HandleClickAction("chameleon://action/navigateToRoute?address=Gdansk");
            await NavigationHelper.HandleClickAction("chameleon://action/navigateToRoute?lat=54.35&long=18.65");
            // callto and navigateToRoute build hints from their query values; dance is unknown and
            // adds nothing.
            await NavigationHelper.HandleClickAction("chameleon://action/dance?style=waltz");

            Assert.Collection(host.Hints,
                hint => Assert.Equal("500600700", Assert.IsType<CallToHint>(hint).PhoneNumber),
                hint => Assert.Equal("Gdansk", Assert.IsType<NavigateToRouteHint>(hint).Address),
                hint =>
                {
                    var route = Assert.IsType<NavigateToRouteHint>(hint);
                    // A route given by coordinates carries no address.
                    Assert.Null(route.Address);
                    // Compared to four decimal places to allow for floating-point parsing.
                    Assert.Equal(54.35, route.Latitude, 4);
                    Assert.Equal(18.65, route.Longtitude, 4);
                });
            Assert.All(host.Shown, viewModel => Assert.IsType<EmptyViewModel>(viewModel));
        }
    }
}

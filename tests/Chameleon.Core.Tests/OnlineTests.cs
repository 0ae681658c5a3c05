/*
 * Runs the real service client against an in-process content service on a loopback port.
 * HttpClient.DefaultProxy is process-wide, so each test sets it, pointing either at the running
 * service or at a port with no listener. The tests cover loading home from the service, falling
 * back offline to the local home, and posting a reaction whose redirect is then followed.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Chameleon.Core.Helpers;
using Chameleon.Core.ServiceClient.Stub;
using Chameleon.Core.ViewModels;
using Microsoft.AspNetCore.Builder;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Xunit;

namespace Chameleon.Core.Tests
{
    /// <summary>
    /// The real ChameleonServiceClient reaches the content service stand-in, started on a free
    /// loopback port, through the default proxy.
    /// </summary>
    public class OnlineTests
    {
        private static async Task<WebApplication> StartContentService()
        {
            // Port 0 makes the OS pick a free port; after StartAsync, service.Urls gives the bound
            // address, which becomes the proxy.
            var service = ContentService.Program.Create(new[] { "--urls", "http://127.0.0.1:0" });
            await service.StartAsync();
            HttpClient.DefaultProxy = new WebProxy(service.Urls.Single());
            return service;
        }

        private static async Task<TestHost> StartAndShowHome()
        {
            var host = TestHost.Start("en", online: true);
            await Mvx.Resolve<IMvxAppStart>().Start();
            // Shown[0] is the MainViewModel that Start showed.
            await ((MainViewModel)host.Shown[0]).ShowHome();
            return host;
        }

        [Fact]
        public async Task ShowHomeShowsTheHomePageTheServiceNames()
        {
            await using var service = await StartContentService();

            var host = await StartAndShowHome();

            var content = Assert.Single(host.Shown.OfType<ContentViewModel>());
            // The title matches the service's English sample rather than the local home, and the
            // app stays online.
            Assert.Equal(ContentStub.ContentEn[0].TopBarElement.Title, content.WindowElement.TopBarElement.Title);
            Assert.True(App.IsOnline);
        }

        [Fact]
        public async Task ShowHomeGoesOfflineToTheLocalHomeWhenTheServiceIsDown()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            HttpClient.DefaultProxy = new WebProxy($"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}");
            // Binding port 0 and stopping again yields a port with no listener now, so requests
            // through this proxy are refused.
            listener.Stop();

            var host = await StartAndShowHome();

            // The failed request switches App offline and shows the local home window from
            // App.Windows.
            Assert.False(App.IsOnline);
            Assert.Same(App.Windows.Single(), Assert.Single(host.Shown.OfType<ContentViewModel>()).WindowElement);
        }

        [Fact]
        public async Task AReactionIsPostedOnceAndItsRedirectFollowed()
        {
            await using var service = await StartContentService();
            var host = TestHost.Start("en", online: true);
            // Reactions is static on the service, so it is cleared to count only this test's post.
            ContentService.Program.Reactions.Clear();

            await NavigationHelper.HandleClickAction("chameleon://reaction/7?redirect=home");

            // Exactly one reaction, id 7 with the device id, was posted; the redirect=home query
            // then shows the service's home page.
            Assert.Equal(("7", "deviceId"), Assert.Single(ContentService.Program.Reactions));
            var content = Assert.Single(host.Shown.OfType<ContentViewModel>());
            Assert.Equal(ContentStub.ContentEn[0].TopBarElement.Title, content.WindowElement.TopBarElement.Title);
        }
    }
}

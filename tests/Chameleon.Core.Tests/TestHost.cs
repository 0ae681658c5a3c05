using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Chameleon.Common.UI;
using Chameleon.Core;
using Chameleon.Core.Bootstrapper.BuilderElements;
using Chameleon.Core.Navigation;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using Xunit;

// App keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Chameleon.Core.Tests
{
    /// <summary>
    /// Does the platform's part: a presenter that records what it is shown, and the app's start.
    /// </summary>
    public class TestHost : IMvxViewPresenter
    {
        public List<MvxViewModel> Shown { get; } = new List<MvxViewModel>();

        public List<MvxPresentationHint> Hints { get; } = new List<MvxPresentationHint>();

        public Task Show(MvxViewModel viewModel)
        {
            Shown.Add(viewModel);
            return Task.CompletedTask;
        }

        public void ChangePresentation(MvxPresentationHint hint) => Hints.Add(hint);

        /// <summary>
        /// Sets the languages, registers the presenter and the navigation, and initializes a
        /// TestApp; nothing is shown yet.
        /// </summary>
        public static TestHost Start(string currentLanguage = "en", bool online = false)
        {
            var host = new TestHost();
            App.AppContent.Clear();
            App.SetCurrentLanguage(currentLanguage);
            Mvx.RegisterSingleton<IMvxViewPresenter>(host);
            new TestApp(online).Initialize();
            Mvx.RegisterSingleton<IMvxNavigationService>(new AppNavigationService(new MvxNavigationCache(), new MvxViewModelLoader()));
            MvxNavigationService.LoadRoutes(new[] { typeof(App).Assembly });
            return host;
        }
    }

    /// <summary>
    /// An app in English and Polish with a local "home" window; each start has its own app id, so
    /// no test reads another's cached pages.
    /// </summary>
    public class TestApp : App
    {
        private readonly bool _online;

        public TestApp(bool online)
        {
            _online = online;
        }

        public override void Initialize()
        {
            base.Initialize();
            new AppBuilder()
                .SetAppId(Guid.NewGuid().ToString())
                .SetOnLine(_online)
                .SetAvailableLanguages(new[] { "en", "pl" })
                .AddWindow(new WindowBuilder()
                    .SetId("home")
                    .SetTopBar("Local home", Colors.DarkBlue)
                    .SetHamburgerElements(new ContentBuilder()
                        .AddStandardHamburgerElement(null, "Home", null, "chameleon://content/home"))
                    .SetContentElements(new ContentBuilder().AddTitleText("Welcome")) as WindowBuilder);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Chameleon.Common.Elements;
using Chameleon.Common.UI;
using Chameleon.Core.Helpers;
using Chameleon.Core.Blocks;
using Chameleon.Core.Translations;
using Chameleon.Core.ViewModels;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Chameleon.Core.Navigation.NavActions;
using Chameleon.Core.ServiceClient;
using Akavache;
using Splat;
using Newtonsoft.Json;
using System.Globalization;

namespace Chameleon.Core
{
    /// <summary>
    ///     Base class for the chameleon app. Configures the app for use.
    /// </summary>
    public abstract class App : MvxApplication
    {
        /// <summary>
        /// Kept free of duplicates by RegisterBlock; the private setter stops callers from swapping
        /// the list itself.
        /// </summary>
        public static IList<IBlock> Blocks { get; private set; } = new List<IBlock>();

        /// <summary>
        /// Sent to the service when fetching application details, and forms the first part of every
        /// content cache key.
        /// </summary>
        public static string AppId = string.Empty;

        /// <summary>
        /// When false, pages come only from AppContent. ShowHome sets it to false for the rest of
        /// the run if the application details cannot be fetched.
        /// </summary>
        public static bool IsOnline = false;

        /// <summary>
        ///     Set the current language.
        /// </summary>
        /// <param name="language"></param>
        public static void SetCurrentLanguage(string language)
        {
            CurrentLanguage = language;
        }

        /// <summary>
        ///     Set the available languages.
        /// </summary>
        /// <param name="languages"></param>
        public static void SetAvailableLanguages(IEnumerable<string> languages)
        {
            AvailableLanguages = languages;

            // TryAdd leaves an existing language's page list in place, so calling this again does
            // not wipe content that is already loaded.
            foreach (var language in AvailableLanguages)
            {
                AppContent.TryAdd(language, new List<WindowElement>());
            }

            // Falls back to the first available language. If the list is empty this is null, and
            // Windows then cannot look up a page list.
            if (CurrentLanguage == null || !AppContent.ContainsKey(CurrentLanguage))
            {
                CurrentLanguage = DefaultLanguage;
            }
        }

        /// <summary>
        ///     Configure reactive caching, register languages, congigure common navigation.
        /// </summary>
        public override void Initialize()
        {

            // Akavache uses this name for its storage, so it is set before any cache is used.
            BlobCache.ApplicationName = "Chameleon";

            // Auto writes a type name only when the runtime type differs from the declared one, so
            // derived elements deserialize back to their own type. The invariant culture keeps
            // numbers and dates the same on every device locale.
            var jsonSettings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.Auto,
                NullValueHandling = NullValueHandling.Ignore,
                Culture = CultureInfo.InvariantCulture,
            };

            // Registered in Splat's locator, where Akavache looks up its serializer settings.
            Locator.CurrentMutable.RegisterConstant(jsonSettings, typeof(JsonSerializerSettings));

            RegisterNavigationServiceAppStart<MainViewModel>();

            // Lazy singletons are built on first resolve and then shared by every consumer.
            Mvx.LazyConstructAndRegisterSingleton<ITranslator, Translator>();

            Mvx.LazyConstructAndRegisterSingleton<INavActionProvider, NavActionProvider>();
            Mvx.LazyConstructAndRegisterSingleton<IChameleonServiceClient, ChameleonServiceClient>();
        }

        /// <summary>
        ///     The current selected language.
        /// </summary>
        public static string CurrentLanguage { get; private set; }

        /// <summary>
        ///     Supported languages.
        /// </summary>
        public static IEnumerable<string> AvailableLanguages { get; private set; } = new List<string>();

        /// <summary>
        ///     The default language.
        /// </summary>
        public static string DefaultLanguage => AvailableLanguages.FirstOrDefault();

        /// <summary>
        ///     The topbar in the app.
        /// </summary>
        public static Color DefaultTopBarColor = Colors.DarkBlue;

        public static Color DefaultTopBarTextColor = Colors.White;

        /// <summary>
        ///     The hamburger menu button colours.
        /// </summary>
        public static Color DefaultHamburgerMenuColor = Colors.DarkBlue;

        /// <summary>
        ///   The hamburger text colour.
        /// </summary>
        public static Color DefaultHamburgerMenuTextColor = Colors.White;

        /// <summary>
        ///     The window background colour.
        /// </summary>
        public static Color DefaultBackgroundColor = Colors.White;

        /// <summary>
        ///     The text colour.
        /// </summary>
        public static Color DefaultTextColor = Colors.Black;

        /// <summary>
        ///   Set of pages in app by locale.
        /// </summary>
        public static Dictionary<string, List<WindowElement>> AppContent = new Dictionary<string, List<WindowElement>>();

        /// <summary>
        ///     The current pages.
        /// </summary>
        public static List<WindowElement> Windows => AppContent[CurrentLanguage];

        /// <summary>
        ///   Registers a given block.
        /// </summary>
        /// <param name="block">The block to register.</param>
        public static void RegisterBlock(IBlock block)
        {
            // Uses the block's equality, so registering the same block twice has no effect.
            if (!Blocks.Contains(block))
            {
                Blocks.Add(block);
            }
        }
    }
}

using System;
using System.Linq;
using System.Threading.Tasks;
using Chameleon.Common.Elements;
using Chameleon.Common.Helpers;
using Chameleon.Core.ServiceClient;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using Akavache;
using System.Reactive.Linq;

namespace Chameleon.Core.ViewModels
{
    /// <summary>
    ///   The view model for a single content view.
    /// </summary>
    public class ContentViewModel : MvxViewModel
    {
        /// <summary>
        ///     The client to use for retrieving view lookup data.
        /// </summary>
        private readonly IChameleonServiceClient _chameleonServiceClient;

        private readonly IMvxNavigationService _navigationService;

        private WindowElement _windowElement;

        private string _pageId;

        /// <summary>
        ///   Constructs the view model.
        /// </summary>
        /// <param name="navigationService">The navigation service to use.</param>
        public ContentViewModel(IChameleonServiceClient chameleonServiceClient, IMvxNavigationService navigationService)
        {
            _chameleonServiceClient = chameleonServiceClient;
            _navigationService = navigationService;
        }

        /// <summary>
        ///   The window details.
        /// </summary>
        public WindowElement WindowElement
        {
            get
            {
                return _windowElement;
            }
            set
            {
                _windowElement = value;
                RaisePropertyChanged(() => WindowElement);
            }
        }

        /// <summary>
        /// Must run before Initialize, because _pageId is part of the cache key.
        /// </summary>
        public void Init(string pageId)
        {
            _pageId = pageId;
        }

        /// <summary>
        ///    Loads the window, from the cache or else from its content source.
        /// </summary>
        /// <returns></returns>
        public override async Task Initialize()
        {
            // The language is part of the key, so a page cached in one language is never shown in
            // another. For example: "app1/en/home".
            var key = $"{App.AppId}/{App.CurrentLanguage}/{_pageId}";

            try
            {
                // Throws when the key is missing or has expired, and the catch block below is the
                // cache-miss path. An exception from the navigation below also lands there.
                WindowElement = await BlobCache.InMemory.GetObject<WindowElement>(key);

                await _navigationService.Navigate<MenuViewModel, WindowElement>(WindowElement);

            }
            catch (Exception)
            {
                WindowElement windowElement = null;

                if (App.IsOnline)
                {
                    // Null means the request failed, so the local copy of the page is used
                    // instead.
                    var result = await _chameleonServiceClient.GetContent(_pageId, App.CurrentLanguage);

                    if (result == null)
                    {
                        //App is offline
                        windowElement = App.Windows.FirstOrDefault(e => e.Id == _pageId);
                    }
                    else
                    {
                        //App is online
                        windowElement = SerializationHelper.BasicDeserialize<WindowElement>(result);
                    }

                }
                else
                {
                    windowElement = App.Windows.FirstOrDefault(e => e.Id == _pageId);
                }

                WindowElement = windowElement;

                // A page that no source holds is shown empty, without a menu, and is not cached.
                if (windowElement == null)
                {
                    return;
                }

                await _navigationService.Navigate<MenuViewModel, WindowElement>(WindowElement);

                // The window is cached for one minute. After that, the next visit fetches it again
                // from its content source.
                await BlobCache.InMemory.InsertObject(key, windowElement, DateTimeOffset.Now.AddMinutes(1));
            }
        }
    }
}

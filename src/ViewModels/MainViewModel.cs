using System;
using System.Threading.Tasks;
using Chameleon.Core.Helpers;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using Akavache;
using Chameleon.Core.ServiceClient;

namespace Chameleon.Core.ViewModels
{
    /// <summary>
    ///   The main view model for the app. Holds the navigator.
    /// </summary>
    public class MainViewModel : MvxViewModel
    {
        /// <summary>
        ///     The application's navigation service.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;

        private readonly IChameleonServiceClient _chameleonServiceClient;

        /// <summary>
        ///   Constructs the main view model.
        /// </summary>
        /// <param name="navigationService"></param>
        public MainViewModel(IMvxNavigationService navigationService, IChameleonServiceClient chameleonServiceClient)
        {
            _chameleonServiceClient = chameleonServiceClient;
            _navigationService = navigationService;
        }

        /// <summary>
        ///    Show the app's home screen. Operation is async for better performance.
        /// </summary>
        /// <returns></returns>
        public async Task ShowHome()
        {
            //Navigate immediatly, for best user experience
            await _navigationService.Navigate<MenuViewModel>();

            // At this point the menu is already shown without a window. The home page content is
            // loaded afterwards.
            if (App.IsOnline)
            {
                var appDetails = await _chameleonServiceClient.GetApplicationDetails(App.AppId);

                // Failing to fetch the details switches the whole app to local content, not just
                // this call.
                if (appDetails == null)
                {
                    App.IsOnline = false;

                    // Without server details the page id is fixed, so local content must contain a
                    // window with the id "home".
                    await NavigationHelper.HandleClickAction("chameleon://content/home");
                }
                else
                {
                    // The home page id comes from the server and may differ from "home".
                    await NavigationHelper.HandleClickAction($"chameleon://content/{appDetails.HomePageId}");
                }
            }
            else
            {
                await NavigationHelper.HandleClickAction("chameleon://content/home");

            }
        }
    }
}

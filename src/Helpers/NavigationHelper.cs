/*
 * Resolves the registered navigation service on every call and navigates to the URL, passing the
 * parameter along only when one is supplied.
 */
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;
using System;
using System.Threading.Tasks;

namespace Chameleon.Core.Helpers
{
    public static class NavigationHelper
    {
        public async static Task HandleClickAction(string navUrl, object parameter = null)
        {
            var navigationService = Mvx.Resolve<IMvxNavigationService>();
            // A null parameter selects the single-argument overload instead of forwarding null.
            if (parameter == null)
            {
                await navigationService.Navigate(navUrl);
            }
            else
            {
                await navigationService.Navigate(navUrl, parameter);
            }
        }
    }
}

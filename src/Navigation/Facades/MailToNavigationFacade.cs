/*
 * Handles mail links by sending a MailToHint to the presenter. It returns a null request, and
 * AppNavigationService.Navigate stops on that without showing any view model.
 */
using System.Threading.Tasks;
using Chameleon.Core.PresentationHints;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Chameleon.Core.Navigation.Facades
{
    public class MailToNavigationFacade : IMvxNavigationFacade
    {
        private IMvxNavigationService _navigationService => Mvx.Resolve<IMvxNavigationService>();

        public Task<MvxViewModelRequest> BuildViewModelRequest(string url, System.Collections.Generic.IDictionary<string, string> currentParameters)
        {
            // Keeps only the text between the first and second colons, so
            // "mailto:name?subject=a:b" yields "name?subject=a".
            _navigationService.ChangePresentation(new MailToHint(url.Split(':')[1]));
            return Task.FromResult<MvxViewModelRequest>(null);
        }
    }
}

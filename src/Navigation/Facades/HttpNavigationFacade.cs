/*
 * Handles web links by sending the presenter an OpenWebBrowserHint that carries the full URL. It
 * then returns an EmptyViewModel request as the navigation result.
 */
using System.Threading.Tasks;
using Chameleon.Core.PresentationHints;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Chameleon.Core.ViewModels;

namespace Chameleon.Core.Navigation.Facades
{
    public class HttpNavigationFacade : IMvxNavigationFacade
    {
        /// <summary>
        /// Resolved again on each access instead of being cached.
        /// </summary>
        private IMvxNavigationService _navigationService => Mvx.Resolve<IMvxNavigationService>();

        public Task<MvxViewModelRequest> BuildViewModelRequest(string url, System.Collections.Generic.IDictionary<string, string> currentParameters)
        {
            _navigationService.ChangePresentation(new OpenWebBrowserHint(url));
            return Task.FromResult(new MvxViewModelRequest(typeof(EmptyViewModel)));
        }
    }
}

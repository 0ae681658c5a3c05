using System.Threading.Tasks;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.Navigation
{
    /// <summary>
    /// Navigation service that ignores paths no route or facade resolves.
    /// </summary>
    public class AppNavigationService : MvxNavigationService
    {
        public AppNavigationService(IMvxNavigationCache navigationCache, IMvxViewModelLoader viewModelLoader) : 
            base(navigationCache, viewModelLoader)
        {

        }

        /// <summary>  
        /// Navigates to the path only when it resolves to a view model request.   
        /// </summary>  
        public override async Task Navigate(string path, IMvxBundle presentationBundle = null)
        {
            // Resolving first lets unknown paths end quietly instead of reaching the base
            // navigation.
            var mvxViewModelRequest = await NavigationRouteRequest(path, presentationBundle);

            // A null request means no route matched; facades such as the mail one also return null
            // on purpose after doing their work.
            if (mvxViewModelRequest == null)
            {
                return;
            }

            // The resolved request is shown as it is, so no facade runs a second time.
            await Navigate(mvxViewModelRequest, presentationBundle);
        }
    }
}

/*
 * Carries the URL that HttpNavigationFacade passes to the presenter to open in a browser.
 */
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.PresentationHints
{
    public class OpenWebBrowserHint : MvxPresentationHint
    {
        public string Url { get; set; }

        public OpenWebBrowserHint(string url)
        {
            Url = url;
        }
    }
}

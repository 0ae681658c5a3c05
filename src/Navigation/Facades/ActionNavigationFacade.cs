/*
 * Handles action links by looking up the action named in "actionName" and invoking it with
 * key-value pairs parsed from the "parameters" entry. It always answers with a request for
 * EmptyViewModel, whether or not an action ran.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Chameleon.Core.ViewModels;
using System.Linq;
using Chameleon.Core.Navigation.NavActions;

namespace Chameleon.Core.Navigation.Facades
{
    public class ActionNavigationFacade : IMvxNavigationFacade
    {
        public Task<MvxViewModelRequest> BuildViewModelRequest(string url, System.Collections.Generic.IDictionary<string, string> currentParameters)
        {
            var actionName = currentParameters["actionName"];

            // Strings of three characters or fewer are skipped, so for "a=1" no action is invoked,
            // while "a=1&b=2" becomes {a: "1", b: "2"}.
            if ((currentParameters["parameters"]).Count() > 3)
            {
                var parameters = currentParameters["parameters"].Split('&')
                    .Select(value => value.Split('='))
                        .ToDictionary(pair => pair[0], pair => pair[1]);

                // GetActionFor returns null for unknown names, and ?. then skips the call.
                Mvx.Resolve<INavActionProvider>().GetActionFor(actionName)?.Invoke(parameters);
            }

            return Task.FromResult(new MvxViewModelRequest(typeof(EmptyViewModel)));
        }
    }
}

/*
 * Handles reaction links by first posting the reaction id through the injected service client. If
 * the "parameters" entry holds a "redirect" pair, it then navigates to that content page. It ends
 * by returning an EmptyViewModel request.
 */
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using System.Threading.Tasks;
using Chameleon.Core.ViewModels;
using MvvmCross.Platform;
using Chameleon.Core.ServiceClient;
using Chameleon.Core.Helpers;
using System.Linq;

namespace Chameleon.Core.Navigation.Facades
{
    public class ReactionNavigationFasade : IMvxNavigationFacade
    {
        private readonly IChameleonServiceClient _chameleonServiceClient;

        public ReactionNavigationFasade(IChameleonServiceClient chameleonServiceClient)
        {
            _chameleonServiceClient = chameleonServiceClient;
        }

        public async Task<MvxViewModelRequest> BuildViewModelRequest(string url, System.Collections.Generic.IDictionary<string, string> currentParameters)
        {
            var reactionId = currentParameters["reactionId"];
            // Awaited before any redirect, so the post finishes first; if it throws, the redirect
            // never happens.
            await _chameleonServiceClient.PostReaction(reactionId, "deviceId");

            // Uses the same length rule as the action facade: "a=1" is ignored, while longer
            // strings are split on '&' and '='.
            if ((currentParameters["parameters"]).Count() > 3)
            {
                var parameters = currentParameters["parameters"].Split('&')
                    .Select(value => value.Split('='))
                        .ToDictionary(pair => pair[0], pair => pair[1]);
                if (parameters.ContainsKey("redirect"))
                {
                    await NavigationHelper.HandleClickAction($"chameleon://content/{parameters["redirect"]}");
                }
            }
            return new MvxViewModelRequest(typeof(EmptyViewModel));
        }
    }
}

/*
 * Holds a registry of named link actions, filled in the constructor with "callto" and
 * "navigateToRoute". Each action resolves the navigation service when it runs and sends a
 * presentation hint built from the parsed link parameters. Callers such as ActionNavigationFacade
 * fetch an action through GetActionFor and invoke it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Chameleon.Core.Presenter;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;

namespace Chameleon.Core.Navigation.NavActions
{
    public class NavActionProvider : INavActionProvider
    {
        /// <summary>
        /// The setter is internal, so code in the same assembly can replace the whole dictionary,
        /// not just its entries.
        /// </summary>
        public Dictionary<string, Action<Dictionary<string, string>>> Actions { get; internal set; } = new Dictionary<string, Action<Dictionary<string, string>>>();

        public NavActionProvider()
        {
            // Dictionary.Add throws on a duplicate key, so each name can be registered only once.
            Actions.Add("callto", CallToAction);
            Actions.Add("navigateToRoute", NavigateToRouteAction);
        }

        private void CallToAction(Dictionary<string, string> parameters)
        {
            var navigationService = Mvx.Resolve<IMvxNavigationService>();
            // Needs a "number" key; without it the indexer throws KeyNotFoundException.
            navigationService.ChangePresentation(new CallToHint(parameters["number"]));
        }

        private void NavigateToRouteAction(Dictionary<string, string> parameters)
        {
            var navigationService = Mvx.Resolve<IMvxNavigationService>();
            // An address takes precedence, and only when it is absent are "lat" and "long" read,
            // both of which must then exist and parse.
            if (parameters.ContainsKey("address"))
            {
                navigationService.ChangePresentation(new PresentationHints.NavigateToRouteHint(parameters["address"]));
            }
            else
            {
                // Parsed as float and widened to double, so precision is limited; links always use
                // a dot, whatever the current culture.
                navigationService.ChangePresentation(new PresentationHints.NavigateToRouteHint(float.Parse(parameters["lat"], CultureInfo.InvariantCulture), float.Parse(parameters["long"], CultureInfo.InvariantCulture)));
            }
        }

        public Action<Dictionary<string, string>> GetActionFor(string name)
        {
            // An unknown name returns null instead of throwing, which the caller's ?. depends on.
            if (!Actions.ContainsKey(name))
                return null;
            return Actions[name];
        }
    }
}

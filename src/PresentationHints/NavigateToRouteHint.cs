/*
 * Holds the target for route navigation as either an address or a latitude/longitude pair.
 * Whichever constructor is not used leaves its members at their defaults: null for Address and 0
 * for both coordinates.
 */
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.PresentationHints
{
    public class NavigateToRouteHint : MvxPresentationHint
    {
        public string Address { get; set; }
        public double Latitude { get; set; }
        public double Longtitude { get; set; }

        public NavigateToRouteHint(string address)
        {
            Address = address;
        }

        public NavigateToRouteHint(double latitude,double longtitude)
        {
            Latitude = latitude;
            Longtitude = longtitude;
        }
    }
}

/*
 * Carries the phone number that the "callto" action passes to the presenter.
 */
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.Presenter
{
    public class CallToHint : MvxPresentationHint
    {
        public string PhoneNumber { get; set; }

        public CallToHint(string phoneNumber)
        {
            PhoneNumber = phoneNumber;
        }
    }
}

/*
 * Carries the email address that MailToNavigationFacade passes to the presenter through
 * ChangePresentation.
 */
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.PresentationHints
{
    public class MailToHint : MvxPresentationHint
    {
        public string EmailAddress { get; set; }

        public MailToHint(string emailAddress)
        {
            EmailAddress = emailAddress;
        }
    }
}

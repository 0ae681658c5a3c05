using Chameleon.Core.Navigation.Facades;
using Chameleon.Core.ViewModels;
using MvvmCross.Core.Navigation;

// The routes of the app's links. The "parameters" group is there even when a link has no query,
// as the facades read it unconditionally.
[assembly: MvxNavigation(typeof(ContentViewModel), @"^chameleon://content/(?<pageId>[^?]+)$")]
[assembly: MvxNavigation(typeof(ActionNavigationFacade), @"^chameleon://action/(?<actionName>[^?]+)\??(?<parameters>.*)$")]
[assembly: MvxNavigation(typeof(ReactionNavigationFasade), @"^chameleon://reaction/(?<reactionId>[^?]+)\??(?<parameters>.*)$")]
[assembly: MvxNavigation(typeof(HttpNavigationFacade), @"^https?://")]
[assembly: MvxNavigation(typeof(MailToNavigationFacade), @"^mailto:")]

/*
 * Declares the chained setup for a whole app, covering identity, online mode, languages and shared
 * colors, with each setter returning the builder and windows added as finished WindowElement
 * values.
 */
using System.Collections.Generic;
using Chameleon.Common.Elements;
using Chameleon.Common.UI;

namespace Chameleon.Core.Bootstrapper.Interfaces
{
    public interface IAppBuilder
    {
        IAppBuilder SetAppId(string appId);

        IAppBuilder SetOnLine(bool isOnline);

        IAppBuilder SetAvailableLanguages(IEnumerable<string> languages);

        IAppBuilder SetTopBarColor(Color color);
        IAppBuilder SetTopBarTextColor(Color color);
        IAppBuilder SetHamburgerMenuColor(Color color);
        IAppBuilder SetHamburgerMenuTextColor(Color color);
        IAppBuilder SetBackgroundColor(Color color);
        IAppBuilder SetTextColor(Color color);

        IAppBuilder AddWindow(WindowElement window);
    }
}

/*
 * Writes app startup settings straight into the static App members rather than into fields of its
 * own. Each setter assigns one value, or hands the languages to App.SetAvailableLanguages, and
 * returns the same builder so calls can be chained. Calling a setter twice keeps only the last
 * value, while each AddWindow call adds another entry to App.Windows.
 */
using System.Collections.Generic;
using Chameleon.Common.Elements;
using Chameleon.Common.UI;
using Chameleon.Core.Bootstrapper.Interfaces;

namespace Chameleon.Core.Bootstrapper.BuilderElements
{
    public class AppBuilder : IAppBuilder
    {
        public IAppBuilder SetAppId(string appId)
        {
            // All state goes to static App members, so a second builder in the same process
            // overwrites what the first one set.
            App.AppId = appId;
            return this;
        }

        public IAppBuilder SetOnLine(bool isOnline)
        {
            App.IsOnline = isOnline;
            return this;
        }

        public IAppBuilder SetAvailableLanguages(IEnumerable<string> languages)
        {
            App.SetAvailableLanguages(languages);
            return this;
        }

        public IAppBuilder SetTopBarColor(Color color)
        {
            App.DefaultTopBarColor = color;
            return this;
        }

        public IAppBuilder SetTopBarTextColor(Color color)
        {
            App.DefaultTopBarTextColor = color;
            return this;
        }

        public IAppBuilder SetHamburgerMenuColor(Color color)
        {
            App.DefaultHamburgerMenuColor = color;
            return this;
        }

        public IAppBuilder SetHamburgerMenuTextColor(Color color)
        {
            App.DefaultHamburgerMenuTextColor = color;
            return this;
        }

        public IAppBuilder SetBackgroundColor(Color color)
        {
            App.DefaultBackgroundColor = color;
            return this;
        }

        public IAppBuilder SetTextColor(Color color)
        {
            App.DefaultTextColor = color;
            return this;
        }

        public IAppBuilder AddWindow(WindowElement window)
        {
            // Nothing checks for a window with the same Id already in the collection.
            App.Windows.Add(window);
            return this;
        }
    }
}

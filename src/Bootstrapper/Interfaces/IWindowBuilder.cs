/*
 * Declares chained window setup: an id, a titled top bar, and the hamburger and main content
 * regions, each given as a content builder.
 */
using System.Collections.Generic;
using Chameleon.Common.UI;

namespace Chameleon.Core.Bootstrapper.Interfaces
{
    public interface IWindowBuilder
    {
        IWindowBuilder SetId(string id);

        IWindowBuilder SetTopBar(string text, Color color, Color textColor = null);

        IWindowBuilder SetTopBar(Dictionary<string, string> texts, Color color, Color textColor = null);

        IWindowBuilder SetHamburgerElements(IContentBuilder content);

        IWindowBuilder SetContentElements(IContentBuilder content);
    }
}

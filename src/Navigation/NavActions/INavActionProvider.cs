using System;
using System.Collections.Generic;

namespace Chameleon.Core.Navigation.NavActions
{
    /// <summary>
    /// Lookup of link actions by name, filled with handlers taking the link's query parameters.
    /// </summary>
    public interface INavActionProvider
    {
        Dictionary<String, Action<Dictionary<String, String>>> Actions { get; }
        Action<Dictionary<String, String>> GetActionFor(string name);
    }
}

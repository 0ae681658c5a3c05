using System;
using System.Collections.Generic;

namespace Chameleon.Core.Navigation.NavActions
{
    public interface INavActionProvider
    {
        /// <summary>
        /// Looks up a named action that takes string key/value arguments.
        /// </summary>
        Action<Dictionary<string, string>> GetActionFor(string name);
    }
}

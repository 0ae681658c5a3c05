/*
 * Describes a registry that maps names to actions taking string key-value parameters, with lookup
 * by name.
 */
using System;
using System.Collections.Generic;

namespace Chameleon.Core.Navigation.NavActions
{
    public interface INavActionProvider
    {
        Dictionary<String, Action<Dictionary<String, String>>> Actions { get; }

        Action<Dictionary<String, String>> GetActionFor(string name);
    }
}

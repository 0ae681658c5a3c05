// Stands in for MvvmCross's view model requests, bundles and hints; no registry here serves MvvmCross.
using System;
using System.Collections.Generic;

namespace MvvmCross.Core.ViewModels
{
    /// <summary>
    ///     Which view model to show, with the parameter values of the route that led to it.
    /// </summary>
    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; }

        public IDictionary<string, string> ParameterValues { get; set; } = new Dictionary<string, string>();
    }

    public interface IMvxBundle
    {
    }

    /// <summary>
    ///     Asks the presenter for something other than showing a view model.
    /// </summary>
    public class MvxPresentationHint
    {
    }
}

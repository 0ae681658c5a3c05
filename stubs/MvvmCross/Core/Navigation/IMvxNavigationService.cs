// Stands in for MvvmCross's navigation interfaces; no registry here serves MvvmCross.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;

namespace MvvmCross.Core.Navigation
{
    public interface IMvxNavigationService
    {
        Task Navigate(string path, IMvxBundle presentationBundle = null);

        Task Navigate<TParameter>(string path, TParameter param, IMvxBundle presentationBundle = null);

        Task Navigate<TViewModel>() where TViewModel : MvxViewModel;

        Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : MvxViewModel<TParameter>;

        bool ChangePresentation(MvxPresentationHint hint);
    }

    /// <summary>
    ///     Turns a link that its route matched into a view model request, or into null.
    /// </summary>
    public interface IMvxNavigationFacade
    {
        Task<MvxViewModelRequest> BuildViewModelRequest(string url, IDictionary<string, string> currentParameters);
    }

    public interface IMvxNavigationCache
    {
    }

    public class MvxNavigationCache : IMvxNavigationCache
    {
    }

    /// <summary>
    ///     A route: links matching the regex lead to the view model or facade.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class MvxNavigationAttribute : Attribute
    {
        public MvxNavigationAttribute(Type viewModelOrFacade, string uriRegex)
        {
            ViewModelOrFacade = viewModelOrFacade;
            UriRegex = uriRegex;
        }

        public Type ViewModelOrFacade { get; }

        public string UriRegex { get; }
    }
}

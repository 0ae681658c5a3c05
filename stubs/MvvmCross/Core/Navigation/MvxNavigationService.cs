// Stands in for MvvmCross's navigation service; no registry here serves MvvmCross.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;

namespace MvvmCross.Core.Navigation
{
    /// <summary>
    ///     Resolves links through the routes of the loaded assemblies and shows view models through
    ///     the IMvxViewPresenter registered in Mvx.
    /// </summary>
    public class MvxNavigationService : IMvxNavigationService
    {
        private static IList<MvxNavigationAttribute> _routes = new List<MvxNavigationAttribute>();

        private readonly IMvxViewModelLoader _viewModelLoader;

        public MvxNavigationService(IMvxNavigationCache navigationCache, IMvxViewModelLoader viewModelLoader)
        {
            _viewModelLoader = viewModelLoader;
        }

        /// <summary>
        ///     The MvxNavigation attributes of the assemblies become the route table, in place of
        ///     the one before.
        /// </summary>
        public static void LoadRoutes(IEnumerable<Assembly> assemblies)
        {
            _routes = assemblies.SelectMany(assembly => assembly.GetCustomAttributes<MvxNavigationAttribute>()).ToList();
        }

        /// <summary>
        ///     The first matching route's request, with its named groups as parameters; a facade's
        ///     answer is returned as it is; null when no route matches.
        /// </summary>
        protected async Task<MvxViewModelRequest> NavigationRouteRequest(string path, IMvxBundle presentationBundle = null)
        {
            foreach (var route in _routes)
            {
                var regex = new Regex(route.UriRegex, RegexOptions.ExplicitCapture);
                var match = regex.Match(path);
                if (!match.Success)
                {
                    continue;
                }

                var parameters = regex.GetGroupNames().Skip(1).ToDictionary(name => name, name => match.Groups[name].Value);
                if (typeof(IMvxNavigationFacade).IsAssignableFrom(route.ViewModelOrFacade))
                {
                    var facade = (IMvxNavigationFacade)Mvx.IocConstruct(route.ViewModelOrFacade);
                    return await facade.BuildViewModelRequest(path, parameters);
                }

                return new MvxViewModelRequest(route.ViewModelOrFacade) { ParameterValues = parameters };
            }

            return null;
        }

        protected Task Navigate(MvxViewModelRequest request, IMvxBundle presentationBundle = null)
        {
            return Show(_viewModelLoader.LoadViewModel(request));
        }

        /// <summary>
        ///     Throws when the path resolves to no request.
        /// </summary>
        public virtual async Task Navigate(string path, IMvxBundle presentationBundle = null)
        {
            await Navigate(await RequiredRouteRequest(path, presentationBundle), presentationBundle);
        }

        public async Task Navigate<TParameter>(string path, TParameter param, IMvxBundle presentationBundle = null)
        {
            var viewModel = _viewModelLoader.LoadViewModel(await RequiredRouteRequest(path, presentationBundle));
            (viewModel as MvxViewModel<TParameter>)?.Prepare(param);
            await Show(viewModel);
        }

        public Task Navigate<TViewModel>() where TViewModel : MvxViewModel
        {
            return Navigate(new MvxViewModelRequest(typeof(TViewModel)));
        }

        public Task Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : MvxViewModel<TParameter>
        {
            var viewModel = (TViewModel)_viewModelLoader.LoadViewModel(new MvxViewModelRequest(typeof(TViewModel)));
            viewModel.Prepare(param);
            return Show(viewModel);
        }

        public bool ChangePresentation(MvxPresentationHint hint)
        {
            Mvx.Resolve<IMvxViewPresenter>().ChangePresentation(hint);
            return true;
        }

        private async Task<MvxViewModelRequest> RequiredRouteRequest(string path, IMvxBundle presentationBundle)
        {
            return await NavigationRouteRequest(path, presentationBundle)
                ?? throw new ArgumentException($"No route leads {path} to a view model.", nameof(path));
        }

        private static async Task Show(MvxViewModel viewModel)
        {
            await viewModel.Initialize();
            await Mvx.Resolve<IMvxViewPresenter>().Show(viewModel);
        }
    }
}

// Stands in for MvvmCross's view model loader; no registry here serves MvvmCross.
using System.Linq;
using MvvmCross.Platform;

namespace MvvmCross.Core.ViewModels
{
    public interface IMvxViewModelLoader
    {
        MvxViewModel LoadViewModel(MvxViewModelRequest request);
    }

    /// <summary>
    ///     Creates the view model through the IoC container and calls its public Init method, if it
    ///     has one, with the request's parameter values matched by parameter name.
    /// </summary>
    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        public MvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            var viewModel = (MvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            var init = request.ViewModelType.GetMethod("Init");
            init?.Invoke(viewModel, init.GetParameters()
                .Select(parameter => request.ParameterValues.TryGetValue(parameter.Name, out var value) ? value : null)
                .ToArray());
            return viewModel;
        }
    }
}

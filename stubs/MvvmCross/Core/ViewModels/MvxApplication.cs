// Stands in for MvvmCross's application and app start; no registry here serves MvvmCross.
using System.Threading.Tasks;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;

namespace MvvmCross.Core.ViewModels
{
    public abstract class MvxApplication
    {
        public virtual void Initialize()
        {
        }

        /// <summary>
        ///     Registers an IMvxAppStart that navigates to TViewModel.
        /// </summary>
        protected void RegisterNavigationServiceAppStart<TViewModel>() where TViewModel : MvxViewModel
        {
            Mvx.RegisterSingleton<IMvxAppStart>(new MvxNavigationServiceAppStart<TViewModel>());
        }
    }

    public interface IMvxAppStart
    {
        Task Start();
    }

    public class MvxNavigationServiceAppStart<TViewModel> : IMvxAppStart where TViewModel : MvxViewModel
    {
        public Task Start()
        {
            return Mvx.Resolve<IMvxNavigationService>().Navigate<TViewModel>();
        }
    }
}

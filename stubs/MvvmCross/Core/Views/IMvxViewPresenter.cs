// Stands in for MvvmCross's view presenter; no registry here serves MvvmCross. The host registers one in Mvx.
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;

namespace MvvmCross.Core.Views
{
    public interface IMvxViewPresenter
    {
        Task Show(MvxViewModel viewModel);

        void ChangePresentation(MvxPresentationHint hint);
    }
}

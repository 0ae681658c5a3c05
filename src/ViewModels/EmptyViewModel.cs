using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.ViewModels
{
    /// <summary>
    ///     A simple view model, that does nothing.
    /// </summary>
    public class EmptyViewModel : MvxViewModel
    {
    }
}

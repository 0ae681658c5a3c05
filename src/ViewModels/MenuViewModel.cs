using Chameleon.Common.Elements;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;

namespace Chameleon.Core.ViewModels
{
    /// <summary>
    ///     View model for the main menu.
    /// </summary>
    public class MenuViewModel : MvxViewModel<WindowElement>
    {
        /// <summary>
        ///     The window element.
        /// </summary>
        private WindowElement _windowElement;

        /// <summary>
        ///     The window element.
        /// </summary>
        /// <returns></returns>
        public WindowElement WindowElement
        {
            get { return _windowElement; }
            set { SetProperty(ref _windowElement, value, nameof(WindowElement)); }
        }

        /// <summary>
        ///     The window element has been set, update the UI.
        /// </summary>
        /// <param name="windowElement"></param>
        public override void Prepare(WindowElement windowElement)
        {
            // The defaults below are written into the passed window itself, so every holder of
            // this object sees them.
            WindowElement = windowElement;

            // Requires a non-null window whose HamburgerElements is a ContainerElementBase.
            // Otherwise the cast gives null and this line throws.
            if ((windowElement.HamburgerElements as ContainerElementBase).BackgroundColor == null)
            {
                (windowElement.HamburgerElements as ContainerElementBase).BackgroundColor = App.DefaultHamburgerMenuColor;
            }

            foreach (var element in (windowElement.HamburgerElements as ContainerElementBase).Elements)
            {
                // Only hamburger items get the default text colour. Other elements, and colours
                // already set, are left unchanged.
                if (element is HamburgerElement hamEle)
                {
                    if (hamEle.TextColor == null)
                    {
                        hamEle.TextColor = App.DefaultHamburgerMenuTextColor;
                    }

                }
            }
        }
    }
}

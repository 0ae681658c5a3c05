using Chameleon.Common.Elements.Bars;
using Chameleon.Common.Elements.Interface;

namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     A window: its top bar, its menu and its content.
    /// </summary>
    public class WindowElement
    {
        public string Id { get; set; }

        public string Language { get; set; }

        public TopBarElement TopBarElement { get; set; }

        public IElement HamburgerElements { get; set; }

        public IElement ContentElements { get; set; }
    }
}

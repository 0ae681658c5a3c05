using Chameleon.Common.UI;

namespace Chameleon.Common.Elements.Bars
{
    /// <summary>
    ///     The bar at the top of a window.
    /// </summary>
    public class TopBarElement
    {
        public string Title { get; set; }

        public Color BackgroundColor { get; set; }

        public Color TextColor { get; set; }
    }
}

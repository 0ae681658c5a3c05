/*
 * Holds one side-menu entry's icon, text, text colour, link and an extra parameter; the console
 * presenter prints its text, colour and link.
 */
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     An entry of the side menu.
    /// </summary>
    public class HamburgerElement : IElement
    {
        public string Icon { get; set; }

        public string Text { get; set; }

        public Color TextColor { get; set; }

        public string NavUrl { get; set; }

        public object Parameter { get; set; }
    }
}

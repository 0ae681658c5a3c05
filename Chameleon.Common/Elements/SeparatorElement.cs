using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     A line of the given colour and height.
    /// </summary>
    public class SeparatorElement : IElement
    {
        public Color Color { get; set; }

        public int Height { get; set; }
    }
}

using Chameleon.Common.Elements.Enums;
using Chameleon.Common.Elements.Extras;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     A text; Text holds a translation id or the text itself.
    /// </summary>
    public class TextElement : IElement
    {
        public string Text { get; set; }

        public TextSize TextSize { get; set; }

        public bool IsBold { get; set; }

        public Color TextColor { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public BorderFrame Border { get; set; }
    }
}

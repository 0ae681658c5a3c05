using Chameleon.Common.Elements.Interface;

namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     A button that follows NavUrl.
    /// </summary>
    public class ButtonElement : IElement
    {
        public string Text { get; set; }

        public string NavUrl { get; set; }
    }
}

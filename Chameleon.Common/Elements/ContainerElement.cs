using Chameleon.Common.Elements.Enums;

namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     Lays its elements out in a row or a column; tapping it follows NavUrl.
    /// </summary>
    public class ContainerElement : ContainerElementBase
    {
        public string NavUrl { get; set; }

        public LayoutOrientation LayoutOrientation { get; set; }

        public bool Scrollable { get; set; }
    }
}

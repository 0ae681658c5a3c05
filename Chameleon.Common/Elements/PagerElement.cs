using Chameleon.Common.Elements.Enums;

namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     Shows its elements one page at a time.
    /// </summary>
    public class PagerElement : ContainerElementBase
    {
        public bool WithIndicator { get; set; }

        public PagerIndicatorPosition PagerIndicatorPosition { get; set; }
    }
}

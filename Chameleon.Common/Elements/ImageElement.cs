using Chameleon.Common.Elements.Interface;

namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     An image; its width and height are fractions of the available size.
    /// </summary>
    public class ImageElement : IElement
    {
        public string ImageUrl { get; set; }

        public float WidthPercentage { get; set; }

        public float HeighPercentage { get; set; }

        public bool AspectFit { get; set; }

        public string NavUrl { get; set; }
    }
}

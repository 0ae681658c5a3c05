using System.Collections.Generic;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;

namespace Chameleon.Common.Elements
{
    /// <summary>
    ///     An element that holds other elements.
    /// </summary>
    public abstract class ContainerElementBase : IElement
    {
        public IList<IElement> Elements { get; set; }

        public Color BackgroundColor { get; set; }

        public string BackgroundImage { get; set; }

        /// <summary>
        ///     Marks the menu or content container of a window.
        /// </summary>
        public bool IsRootElement { get; set; }
    }
}

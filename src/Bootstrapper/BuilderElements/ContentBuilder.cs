/*
 * Collects the elements of one screen region through chained calls, each returning the same
 * builder, and turns them into a ContainerElementBase through its implicit conversion. Each Add
 * method appends one element to a private list in call order, while the setters only store values
 * that later calls or the conversion read. Text passes through the resolved ITranslator, and plain
 * strings are first wrapped as the App.DefaultLanguage entry. Pager, grid and container methods
 * take other ContentBuilder instances and convert each one on the spot, so nested builders should
 * be complete before they are passed in. Text color, background color and background image are
 * read when later elements are added, so call order matters.
 */
using System.Collections.Generic;
using System.Linq;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Enums;
using Chameleon.Common.Elements.Extras;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;
using Chameleon.Core.Bootstrapper.Interfaces;
using Chameleon.Core.Translations;
using MvvmCross.Platform;

namespace Chameleon.Core.Bootstrapper.BuilderElements
{
    public class ContentBuilder : IContentBuilder
    {
        /// <summary>
        /// Elements in the order they were added; the conversion operator hands this list to the
        /// resulting container.
        /// </summary>
        private readonly IList<IElement> _elements = new List<IElement>();
        /// <summary>
        /// Resolved from the MvvmCross container on each access, so ITranslator must be registered
        /// before any text is added.
        /// </summary>
        private ITranslator _translator => Mvx.Resolve<ITranslator>();


        /// <summary>
        /// Read when a text element is added, so SetTextColor only affects text added after it;
        /// Black until changed.
        /// </summary>
        private Color _textColor = Colors.Black;
        private bool _scrollable;
        private LayoutOrientation _orientation;
        /// <summary>
        /// Null until set; the conversion and AddContainer copy it only when non-null, and AddGrid
        /// falls back to Transparent.
        /// </summary>
        private Color _backgroundColor;
        private string _backgroundImage;
        /// <summary>
        /// Stored by AddNavigationElement and read only by the conversion operator.
        /// </summary>
        private string _navUrl;

        /// <summary>
        /// Wraps a single-language string as a one-entry map keyed by App.DefaultLanguage, so every
        /// string overload can reuse its dictionary counterpart.
        /// </summary>
        private Dictionary<string, string> SetDefaultText(string text) => new Dictionary<string, string>
        {
            { App.DefaultLanguage, text }
        };

        public IContentBuilder SetScrollable(bool scrollable)
        {
            _scrollable = scrollable;
            return this;
        }

        public IContentBuilder SetOrientation(LayoutOrientation orientation)
        {
            _orientation = orientation;
            return this;
        }

        public IContentBuilder SetBackgroundColor(Color color)
        {
            _backgroundColor = color;
            return this;
        }

        public IContentBuilder SetBackgroundImage(string path)
        {
            _backgroundImage = path;
            return this;
        }

        /// <summary>
        /// Affects only title, large, body, bold and small text added afterwards; subtitles and
        /// custom text take their own color.
        /// </summary>
        public IContentBuilder SetTextColor(Color textColor)
        {
            _textColor = textColor;
            return this;
        }

        public IContentBuilder AddCustomText(string text, TextSize size, bool isBold, Color color, TextAlignment alignment, BorderFrame border = null)
            => AddCustomText(SetDefaultText(text), size, isBold, color, alignment, border);

        /// <summary>
        /// The translator's SetTranslation result for the language-to-text pairs becomes the
        /// element's Text.
        /// </summary>
        public IContentBuilder AddCustomText(Dictionary<string, string> texts, TextSize size, bool isBold, Color color, TextAlignment alignment, BorderFrame border = null)
        {
            _elements.Add(new TextElement
            {
                Text = _translator.SetTranslation(texts),
                TextSize = size,
                IsBold = isBold,
                TextColor = color,
                TextAlignment = alignment,
                Border = border
            });
            return this;
        }

        public IContentBuilder AddTitleText(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
            => AddTitleText(SetDefaultText(text), alignment, border);

        /// <summary>
        /// Large bold text in the builder's current text color.
        /// </summary>
        public IContentBuilder AddTitleText(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
        {
            _elements.Add(new TextElement
            {
                Text = _translator.SetTranslation(texts),
                TextSize = TextSize.Large,
                IsBold = true,
                TextColor = _textColor,
                TextAlignment = alignment,
                Border = border
            });
            return this;
        }

        public IContentBuilder AddSubtitleText(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
            => AddSubtitleText(SetDefaultText(text), alignment, border);

        /// <summary>
        /// Medium, not bold, and always Gray regardless of SetTextColor.
        /// </summary>
        public IContentBuilder AddSubtitleText(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
        {
            _elements.Add(new TextElement
            {
                Text = _translator.SetTranslation(texts),
                TextSize = TextSize.Medium,
                IsBold = false,
                TextColor = Colors.Gray,
                TextAlignment = alignment,
                Border = border
            });
            return this;
        }

        public IContentBuilder AddLargeText(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
            => AddLargeText(SetDefaultText(text), alignment, border);

        public IContentBuilder AddLargeText(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
        {
            _elements.Add(new TextElement
            {
                Text = _translator.SetTranslation(texts),
                TextSize = TextSize.Large,
                IsBold = false,
                TextColor = _textColor,
                TextAlignment = alignment,
                Border = border
            });
            return this;
        }

        public IContentBuilder AddText(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
            => AddText(SetDefaultText(text), alignment, border);

        public IContentBuilder AddText(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
        {
            _elements.Add(new TextElement
            {
                Text = _translator.SetTranslation(texts),
                TextSize = TextSize.Medium,
                IsBold = false,
                TextColor = _textColor,
                TextAlignment = alignment,
                Border = border
            });
            return this;
        }

        public IContentBuilder AddTextWithBold(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
            => AddTextWithBold(SetDefaultText(text), alignment, border);

        public IContentBuilder AddTextWithBold(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
        {
            _elements.Add(new TextElement
            {
                Text = _translator.SetTranslation(texts),
                TextSize = TextSize.Medium,
                IsBold = true,
                TextColor = _textColor,
                TextAlignment = alignment,
                Border = border
            });
            return this;
        }

        public IContentBuilder AddSmallText(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
            => AddSmallText(SetDefaultText(text), alignment, border);

        public IContentBuilder AddSmallText(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null)
        {
            _elements.Add(new TextElement
            {
                Text = _translator.SetTranslation(texts),
                TextSize = TextSize.Small,
                IsBold = false,
                TextColor = _textColor,
                TextAlignment = alignment,
                Border = border
            });
            return this;
        }

        /// <summary>
        /// The preset image methods differ only in WidthPercentage: 0 here, 1 for full width, 0.85
        /// for large and 0.2 for small; HeighPercentage stays 0 in all of them.
        /// </summary>
        public IContentBuilder AddImage(string uri)
        {
            _elements.Add(new ImageElement {ImageUrl = uri, WidthPercentage = 0f, HeighPercentage = 0f});
            return this;
        }

        public IContentBuilder AddFullWidthImage(string uri)
        {
            _elements.Add(new ImageElement { ImageUrl = uri, WidthPercentage = 1f, HeighPercentage = 0f });
            return this;
        }

        public IContentBuilder AddSmallImage(string uri)
        {
            _elements.Add(new ImageElement { ImageUrl = uri, WidthPercentage = 0.2f, HeighPercentage = 0f });
            return this;
        }

        public IContentBuilder AddLargeImage(string uri)
        {
            _elements.Add(new ImageElement { ImageUrl = uri, WidthPercentage = 0.85f, HeighPercentage = 0f });
            return this;
        }

        /// <summary>
        /// The only image method that sets AspectFit and NavUrl; both sizes default to 0, as in
        /// AddImage.
        /// </summary>
        public IContentBuilder AddCustomSizeImage(string uri, float widthPercentage = 0f, float heighPercentage = 0f, bool aspectFit = false, string navUrl = null)
        {
            _elements.Add(new ImageElement
            {
                ImageUrl = uri,
                WidthPercentage = widthPercentage,
                HeighPercentage = heighPercentage,
                AspectFit = aspectFit,
                NavUrl = navUrl
            });
            return this;
        }

        public IContentBuilder AddStandardHamburgerElement(string icon, string text, Color textColor, string navigationTarget)
            => AddStandardHamburgerElement(icon, SetDefaultText(text), textColor, navigationTarget);

        /// <summary>
        /// Same as the navigation variant but without a Parameter.
        /// </summary>
        public IContentBuilder AddStandardHamburgerElement(string icon, Dictionary<string, string> texts, Color textColor, string navUrl)
        {
            _elements.Add(new HamburgerElement
            {
                Icon = icon,
                Text = _translator.SetTranslation(texts),
                TextColor = textColor,
                NavUrl = navUrl
            });
            return this;
        }

        public IContentBuilder AddNavigationHamburgerElement(string icon, string text, Color textColor, string navUrl, object parameter = null)
            => AddNavigationHamburgerElement(icon, SetDefaultText(text), textColor, navUrl, parameter);

        /// <summary>
        /// Parameter is stored next to NavUrl; it has no default here, but the string overload and
        /// the interface supply null.
        /// </summary>
        public IContentBuilder AddNavigationHamburgerElement(string icon, Dictionary<string, string> texts, Color textColor, string navUrl, object parameter)
        {
            _elements.Add(new HamburgerElement
            {
                Icon = icon,
                Text = _translator.SetTranslation(texts),
                TextColor = textColor,
                NavUrl = navUrl,
                Parameter = parameter
            });
            return this;
        }

        public IContentBuilder AddButton(string text, string navUrl)
            => AddButton(SetDefaultText(text), navUrl);

        public IContentBuilder AddButton(Dictionary<string, string> texts, string navUrl)
        {
            _elements.Add(new ButtonElement
            {
                Text = _translator.SetTranslation(texts),
                NavUrl = navUrl
            });
            return this;
        }

        public IContentBuilder AddSeparator()
        {
            return AddCustomSeparator(1, Colors.Black);
        }

        /// <summary>
        /// Invisible spacer of the given height.
        /// </summary>
        public IContentBuilder AddTransparentSeparator(int height)
        {
            return AddCustomSeparator(height, Colors.Transparent);
        }

        public IContentBuilder AddCustomSeparator(int height, Color color)
        {
            _elements.Add(new SeparatorElement
            {
                Color = color,
                Height = height
            });
            return this;
        }

        /// <summary>
        /// Each page must be a ContentBuilder: the as-cast gives null for anything else, and the
        /// conversion operator then dereferences it. A page that holds only a pager or grid is
        /// added as that element, not wrapped in a container.
        /// </summary>
        public IContentBuilder AddPager(IList<IContentBuilder> pages)
        {
            var elements = new List<IElement>();
            foreach (var page in pages)
            {
                elements.Add((ContainerElementBase)(page as ContentBuilder));
            }

            _elements.Add(new PagerElement
            {
                Elements = elements
            });
            return this;
        }

        /// <summary>
        /// Handles pages the same way as AddPager, with the indicator turned on at the given
        /// position.
        /// </summary>
        public IContentBuilder AddPagerWithIndicator(PagerIndicatorPosition indicatorPosition, IList<IContentBuilder> pages)
        {
            var elements = new List<IElement>();
            foreach (var page in pages)
            {
                elements.Add((ContainerElementBase)(page as ContentBuilder));
            }

            _elements.Add(new PagerElement
            {
                Elements = elements,
                WithIndicator = true,
                PagerIndicatorPosition = indicatorPosition
            });
            return this;
        }

        /// <summary>
        /// Cells are converted like pager pages. The grid's background comes from this builder's
        /// current settings, not from the cells. Example: SetBackgroundColor(Colors.Gray) then
        /// AddGrid(cells) gives a Gray grid, while AddGrid before any SetBackgroundColor gives a
        /// Transparent one.
        /// </summary>
        public IContentBuilder AddGrid(IList<IContentBuilder> elements, int columnCount = 2)
        {
            var newElements = new List<IElement>();
            foreach (var contentBuilder in elements)
            {
                newElements.Add((ContainerElementBase)(contentBuilder as ContentBuilder));
            }
            
            _elements.Add(new GridElement
            {
                Elements = newElements,
                ColumnCount = columnCount,
                BackgroundColor = _backgroundColor ?? Colors.Transparent,
                BackgroundImage = _backgroundImage
            });
            return this;
        }

        public IContentBuilder AddContainer(IContentBuilder contentBuilder)
        {
            // The inner builder must convert to a ContainerElement; if it holds only a pager or
            // grid, the operator returns that element and this cast throws InvalidCastException.
            var container = (ContainerElement)(ContainerElementBase)(contentBuilder as ContentBuilder);
            // Overwrites the inner builder's background image with this builder's, even when this
            // one is null; the color is replaced only when this builder has one.
            container.BackgroundImage = _backgroundImage;
            if(_backgroundColor != null)
                container.BackgroundColor = _backgroundColor;
            _elements.Add(container);

            return this;
        }

        /// <summary>
        /// Adds no element; it sets the NavUrl that the conversion gives this builder's own
        /// container, and a later call replaces an earlier one.
        /// </summary>
        public IContentBuilder AddNavigationElement(string navUrl)
        {
            _navUrl = navUrl;
            return this;
        }

        /// <summary>
        /// Builds the element this builder stands for. Example: a builder holding one pager returns
        /// that PagerElement, and one holding a pager and a text returns a ContainerElement with
        /// both.
        /// </summary>
        public static implicit operator ContainerElementBase(ContentBuilder contentBuilder)
        {
            //Quick Fix for Pager and Grid, because they would be wrapped by a ContainerElement at the moment
            if (contentBuilder._elements.Count == 1 && contentBuilder._elements.First().GetType() == typeof(PagerElement))
                return contentBuilder._elements.First() as PagerElement;
            // The type checks are exact, so a subclass of PagerElement or GridElement is wrapped
            // like any other element.
            if (contentBuilder._elements.Count == 1 && contentBuilder._elements.First().GetType() == typeof(GridElement))
                return contentBuilder._elements.First() as GridElement;

            ContainerElementBase container = new ContainerElement
            {
                NavUrl = contentBuilder._navUrl,
                LayoutOrientation = contentBuilder._orientation,
                Elements = contentBuilder._elements,
                Scrollable = contentBuilder._scrollable
            };
            // When no background color was set, the ContainerElement keeps its own value; the
            // image is always copied, null included.
            if (contentBuilder._backgroundColor != null)
                container.BackgroundColor = contentBuilder._backgroundColor;
            container.BackgroundImage = contentBuilder._backgroundImage;
            return container;
        }
    }
}

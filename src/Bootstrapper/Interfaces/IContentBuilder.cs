/*
 * Declares the chained calls a screen region is built with, each returning the builder so calls
 * can be strung together. Setters store layout and color choices, and Add methods append one
 * element each in call order. Nested regions such as pager pages, grid cells and containers are
 * themselves content builders.
 */
using System.Collections.Generic;
using Chameleon.Common.Elements.Enums;
using Chameleon.Common.Elements.Extras;
using Chameleon.Common.UI;

namespace Chameleon.Core.Bootstrapper.Interfaces
{
    public interface IContentBuilder
    {
        IContentBuilder SetScrollable(bool scrollable);

        IContentBuilder SetOrientation(LayoutOrientation orientation);

        IContentBuilder SetBackgroundColor(Color color);

        IContentBuilder SetBackgroundImage(string path);

        IContentBuilder SetTextColor(Color textColor);

        /// <summary>
        /// Each text method comes as a pair: a plain string for the default language, or a
        /// language-to-text map handed to the translator.
        /// </summary>
        IContentBuilder AddCustomText(string text, TextSize size, bool isBold, Color color, TextAlignment alignment, BorderFrame border = null);

        IContentBuilder AddCustomText(Dictionary<string, string> texts, TextSize size, bool isBold, Color color, TextAlignment alignment, BorderFrame border = null);

        IContentBuilder AddTitleText(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddTitleText(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddSubtitleText(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddSubtitleText(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddLargeText(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddLargeText(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddText(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddText(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddTextWithBold(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddTextWithBold(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddSmallText(string text, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddSmallText(Dictionary<string, string> texts, TextAlignment alignment = TextAlignment.Left, BorderFrame border = null);

        IContentBuilder AddImage(string uri);

        IContentBuilder AddFullWidthImage(string uri);

        IContentBuilder AddSmallImage(string uri);

        IContentBuilder AddLargeImage(string uri);

        /// <summary>
        /// Width and height default to 0, the same values AddImage uses; navUrl is the only way to
        /// give an image a navigation target.
        /// </summary>
        IContentBuilder AddCustomSizeImage(string uri, float widthPercentage = 0f, float heighPercentage = 0f, bool aspectFit = false, string navUrl = null);

        IContentBuilder AddStandardHamburgerElement(string icon, string text, Color textColor, string navigationTarget);

        IContentBuilder AddStandardHamburgerElement(string icon, Dictionary<string, string> texts, Color textColor, string navigationTarget);

        IContentBuilder AddNavigationHamburgerElement(string icon, string text, Color textColor, string navUrl, object parameter = null);

        /// <summary>
        /// Called through this interface, parameter defaults to null for both overloads.
        /// </summary>
        IContentBuilder AddNavigationHamburgerElement(string icon, Dictionary<string, string> texts, Color textColor, string navUrl, object parameter = null);

        IContentBuilder AddButton(string text, string navUrl);

        IContentBuilder AddButton(Dictionary<string, string> texts, string navUrl);

        IContentBuilder AddSeparator();

        IContentBuilder AddTransparentSeparator(int height);
        
        IContentBuilder AddCustomSeparator(int height, Color color);

        /// <summary>
        /// Pages are expected to be ContentBuilder instances, since the implementation converts
        /// each one.
        /// </summary>
        IContentBuilder AddPager(IList<IContentBuilder> pages);

        IContentBuilder AddPagerWithIndicator(PagerIndicatorPosition indicatorPosition, IList<IContentBuilder> pages);

        /// <summary>
        /// The nested builder must not hold only a pager or grid, because that cannot become a
        /// plain container.
        /// </summary>
        IContentBuilder AddContainer(IContentBuilder contentBuilder);

        /// <summary>
        /// Sets the navigation target of this region's own container instead of adding an element.
        /// </summary>
        IContentBuilder AddNavigationElement(string navUrl);
        /// <summary>
        /// columnCount defaults to 2 columns.
        /// </summary>
        IContentBuilder AddGrid(IList<IContentBuilder> elements, int columnCount = 2);
    }
}

/*
 * Acts as the view layer of a console run: the navigation service hands it each view model to Show
 * and each hint to ChangePresentation, and it writes them to standard output. The main view model
 * is not printed but asked to show the home page, while menu and content view models print only
 * once their WindowElement is set. Content is walked depth first by Print. Every shown text goes
 * through the ITranslator resolved from Mvx with App.CurrentLanguage, so both must be in place
 * before the first menu or content is shown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;
using Chameleon.Core;
using Chameleon.Core.PresentationHints;
using Chameleon.Core.Presenter;
using Chameleon.Core.Translations;
using Chameleon.Core.ViewModels;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;

namespace Example
{
    /// <summary>
    /// The views' part: prints what each view model shows and what each hint asks for.
    /// </summary>
    public class ConsolePresenter : IMvxViewPresenter
    {
        public async Task Show(MvxViewModel viewModel)
        {
            switch (viewModel)
            {
                case MainViewModel main:
                    // The platform's main view shows the home page once it is shown.
                    await main.ShowHome();
                    break;
                // Without a WindowElement, a menu or content view model matches no case and
                // nothing is printed.
                case MenuViewModel menu when menu.WindowElement != null:
                    // The menu's root must be a ContainerElementBase, or this cast throws
                    // InvalidCastException.
                    var container = (ContainerElementBase)menu.WindowElement.HamburgerElements;
                    Console.WriteLine($"menu (background {Describe(container.BackgroundColor)}):");
                    // Only HamburgerElement entries are listed; any other element kind in the menu
                    // is skipped.
                    foreach (var entry in container.Elements.OfType<HamburgerElement>())
                    {
                        Console.WriteLine($"  {Translate(entry.Text)} ({Describe(entry.TextColor)}) -> {entry.NavUrl}");
                    }
                    break;
                case ContentViewModel content when content.WindowElement != null:
                    Console.WriteLine($"== {Translate(content.WindowElement.TopBarElement?.Title)} ==");
                    Print(content.WindowElement.ContentElements, 1);
                    break;
            }
        }

        public void ChangePresentation(MvxPresentationHint hint)
        {
            switch (hint)
            {
                case OpenWebBrowserHint web:
                    Console.WriteLine($"open browser: {web.Url}");
                    break;
                case MailToHint mail:
                    Console.WriteLine($"mail to: {mail.EmailAddress}");
                    break;
                case CallToHint call:
                    Console.WriteLine($"call: {call.PhoneNumber}");
                    break;
                case NavigateToRouteHint route:
                    // An address takes precedence over coordinates, which print with at most five
                    // decimals, so 18.123456 prints as 18.12346 and 54.1 as 54.1.
                    Console.WriteLine(route.Address != null ? $"route to: {route.Address}" : $"route to: {route.Latitude:0.#####}, {route.Longtitude:0.#####}");
                    break;
            }
        }

        /// <summary>
        /// Prints the element and what it holds, depth first.
        /// </summary>
        private static void Print(IElement element, int depth)
        {
            // Two spaces per level, so the top of a page's content, at depth 1, is indented by
            // two.
            var indent = new string(' ', depth * 2);
            switch (element)
            {
                case TextElement text:
                    Console.WriteLine($"{indent}{Translate(text.Text)}");
                    break;
                case ImageElement image:
                    Console.WriteLine($"{indent}[image {image.ImageUrl}]");
                    break;
                case ButtonElement button:
                    Console.WriteLine($"{indent}[{Translate(button.Text)}] -> {button.NavUrl}");
                    break;
                case SeparatorElement _:
                    Console.WriteLine($"{indent}----");
                    break;
                case ContainerElementBase container:
                    // Pages and grid cells are numbered from 1, with their content one level
                    // deeper; other containers print their elements at their own depth, adding no
                    // visible level.
                    var part = container is PagerElement ? "page" : container is GridElement ? "cell" : null;
                    for (var i = 0; i < container.Elements.Count; i++)
                    {
                        if (part != null)
                        {
                            Console.WriteLine($"{indent}{part} {i + 1}:");
                        }
                        Print(container.Elements[i], part == null ? depth : depth + 1);
                    }
                    break;
            }
        }

        private static string Translate(string id) => Mvx.Resolve<ITranslator>().GetTranslationForId(id, App.CurrentLanguage);

        /// <summary>
        /// Each channel prints as two hex digits in RGBA order, so opaque white prints as
        /// #FFFFFFFF.
        /// </summary>
        private static string Describe(Color color) => color == null ? "no colour" : $"#{color.R:X2}{color.G:X2}{color.B:X2}{color.A:X2}";
    }
}

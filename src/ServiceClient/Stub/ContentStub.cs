/*
 * Builds fixed in-memory content as two window lists, Polish and English. Each list holds one
 * "home" window with a top bar, a hamburger menu container and a scrollable content container. The
 * colors and both menu containers are static readonly fields, and every window that uses them
 * shares those same objects by reference. Static field initializers run in textual order, so the
 * colors must be declared before the menus and the menus before the window lists. Otherwise those
 * reads would see default values instead of the configured objects.
 */
using System.Collections.Generic;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Enums;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;

namespace Chameleon.Core.ServiceClient.Stub
{
    public static class ContentStub
    {
        /// <summary>
        /// Read by the menu and window initializers below; if these fields moved below the
        /// containers, those containers would capture default values at initialization time.
        /// </summary>
        private static readonly Color _darkBlueColor = new Color(18,63,109,255);
        private static readonly Color _blackColor = new Color(0,0,0,255);
        private static readonly Color _whiteColor = new Color(255,255,255,255);
        /// <summary>
        /// Used for every separator below; the separators differ only by Height, which is 40 in the
        /// menus and 20 in the content.
        /// </summary>
        private static readonly Color _transparentColor = new Color(0,0,0,0);

        private static readonly ContainerElement _hamburgerPl = new ContainerElement
        {
            BackgroundColor = _darkBlueColor,
            LayoutOrientation = LayoutOrientation.Vertical,
            IsRootElement = true,
            Elements = new List<IElement>
            {
                new SeparatorElement{Color = _transparentColor,Height = 40},
                new ImageElement{ImageUrl = "res:soltarix_poweredbysii_biale.png",WidthPercentage = 0.5f, HeighPercentage = 0, AspectFit = true},
                new SeparatorElement{Color = _transparentColor,Height = 40},
                new HamburgerElement{Text = "STRONA GŁÓWNA", TextColor = _whiteColor , NavUrl = "chameleon://content/home"},
                new HamburgerElement{Text = "O KONFERENCJI", TextColor = _whiteColor , NavUrl = "chameleon://content/about"},
                new HamburgerElement{Text = "PROGRAM", TextColor = _whiteColor , NavUrl = "chameleon://content/program"},
                new HamburgerElement{Text = "REJESTRACJA", TextColor = _whiteColor , NavUrl = "chameleon://content/reg"},
                new HamburgerElement{Text = "PRELEGENCI", TextColor = _whiteColor , NavUrl = "chameleon://content/prelegenci"},
                new HamburgerElement{Text = "MIEJSCE", TextColor = _whiteColor , NavUrl = "chameleon://content/miejsce"},
                new HamburgerElement{Text = "PARTNERZY", TextColor = _whiteColor , NavUrl = "chameleon://content/partners"},
                new HamburgerElement{Text = "KONTAKT", TextColor = _whiteColor , NavUrl = "chameleon://content/contact"},
            }
        };

        /// <summary>
        /// Same layout, colors and NavUrl targets as _hamburgerPl, with only the labels differing.
        /// A page added to one menu must be added to the other to keep the languages matching.
        /// </summary>
        private static readonly ContainerElement _hamburgerEn = new ContainerElement
        {
            BackgroundColor = _darkBlueColor,
            LayoutOrientation = LayoutOrientation.Vertical,
            IsRootElement = true,
            Elements = new List<IElement>
            {
                new SeparatorElement{Color = _transparentColor,Height = 40},
                new ImageElement{ImageUrl = "res:soltarix_poweredbysii_biale.png",WidthPercentage = 0.5f, HeighPercentage = 0, AspectFit = true},
                new SeparatorElement{Color = _transparentColor,Height = 40},
                new HamburgerElement{Text = "HOME PAGE", TextColor = _whiteColor , NavUrl = "chameleon://content/home"},
                new HamburgerElement{Text = "ABOUT", TextColor = _whiteColor , NavUrl = "chameleon://content/about"},
                new HamburgerElement{Text = "SCHEDULE", TextColor = _whiteColor , NavUrl = "chameleon://content/program"},
                new HamburgerElement{Text = "REGISTRATION", TextColor = _whiteColor , NavUrl = "chameleon://content/reg"},
                new HamburgerElement{Text = "SPEAKERS", TextColor = _whiteColor , NavUrl = "chameleon://content/prelegenci"},
                new HamburgerElement{Text = "PLACE", TextColor = _whiteColor , NavUrl = "chameleon://content/miejsce"},
                new HamburgerElement{Text = "PARTNERS", TextColor = _whiteColor , NavUrl = "chameleon://content/partners"},
                new HamburgerElement{Text = "CONTACT", TextColor = _whiteColor , NavUrl = "chameleon://content/contact"},
            }
        };

        /// <summary>
        /// Not readonly and exposed as IList, so the field can be reassigned and the list changed
        /// by any code that can see it.
        /// </summary>
        public static IList<WindowElement> ContentPl = new List<WindowElement>
        {
            new WindowElement
            {
                Id = "home",
                TopBarElement = new TopBarElement{Title = "28.10.2017 GDAŃSK (Stub)pl",BackgroundColor = _darkBlueColor},
                Language = null,
                HamburgerElements = _hamburgerPl,
                ContentElements = new ContainerElement
                {
                    BackgroundColor = _blackColor,
                    BackgroundImage = "res:background.png",
                    Scrollable = true,
                    Elements = new List<IElement>
                    {
                        new SeparatorElement{Color = _transparentColor,Height = 20},
                        new ImageElement{ImageUrl = "res:soltarix_vertical_white.png",WidthPercentage = 0.7f},
                        new SeparatorElement{Color = _transparentColor,Height = 20},
                        new TextElement{Text="Nadchodzi IV edycja konferencji GET.NET w Gdańsku! Po sukcesie, jakim okazały się poprzednie edycje GET.NET, z radością informujemy, że już jesienią tego roku ponownie odbędzie się największe wydarzenie .NETowe w Polsce Północnej! W tym roku przewidujemy jeszcze więcej atrakcji i jeszcze większą porcję nowinek o .NET. Będzie się działo!",TextAlignment = TextAlignment.Center,TextColor = Colors.White,IsBold = true},
                        new TextElement{Text="Do zobaczenia 28.10.2017 r.",TextAlignment = TextAlignment.Center,TextColor = Colors.White,IsBold = true},
                    }
                }
            }
        };

        /// <summary>
        /// Mirrors ContentPl item for item, using the English menu and English text in place of the
        /// Polish ones.
        /// </summary>
        public static IList<WindowElement> ContentEn = new List<WindowElement>
        {
            new WindowElement
            {
                // Shares the Id "home" with the Polish window, so the same menu link targets the
                // home window in both languages.
                Id = "home",
                TopBarElement = new TopBarElement{Title = "28.10.2017 GDAŃSK (Stub)en",BackgroundColor = _darkBlueColor},
                Language = null,
                HamburgerElements = _hamburgerEn,
                ContentElements = new ContainerElement
                {
                    BackgroundColor = _blackColor,
                    BackgroundImage = "res:background.png",
                    Scrollable = true,
                    Elements = new List<IElement>
                    {
                        new SeparatorElement{Color = _transparentColor,Height = 20},
                        new ImageElement{ImageUrl = "res:soltarix_vertical_white.png",WidthPercentage = 0.7f},
                        new SeparatorElement{Color = _transparentColor,Height = 20},
                        new TextElement{Text="Here comes GET.NET in Gdańsk! After a great success of the previous editions –  we are very happy to announce you that in following autumn  the biggest .NET event in Northern Poland will be back again. This year we provide you with even more attractions and even more  news about .NET technology. 28th October, 2017, Amber Expo Conference Center, Gdańsk. Stay tuned!",TextAlignment = TextAlignment.Center,TextColor = Colors.White,IsBold = true},
                        new TextElement{Text="",TextAlignment = TextAlignment.Center,TextColor = Colors.White,IsBold = true},
                    }
                }
            }
        };
    }
}

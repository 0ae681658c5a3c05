/*
 * Gathers a window's id, top bar and two content regions through chained calls and turns them into
 * a WindowElement by implicit conversion. The hamburger and content builders are converted into
 * containers as soon as they are passed in, and each result is marked as a root element. Any part
 * left unset is null in the resulting WindowElement.
 */
using System.Collections.Generic;
using Chameleon.Common.Elements;
using Chameleon.Common.Elements.Bars;
using Chameleon.Common.Elements.Interface;
using Chameleon.Common.UI;
using Chameleon.Core.Bootstrapper.Interfaces;
using Chameleon.Core.Translations;
using MvvmCross.Platform;

namespace Chameleon.Core.Bootstrapper.BuilderElements
{
    public class WindowBuilder : IWindowBuilder
    {
        private string _id;

        private TopBarElement _topBarElement;

        private ContainerElementBase _hamburgerElementsContainer;
        private ContainerElementBase _contentElementsContainer;

        /// <summary>
        /// Resolved from MvvmCross on each access, so ITranslator must be registered before
        /// SetTopBar runs.
        /// </summary>
        private ITranslator _translator => Mvx.Resolve<ITranslator>();

        private Dictionary<string, string> SetDefaultText(string text) => new Dictionary<string, string>
        {
            { App.DefaultLanguage, text }
        };

        public IWindowBuilder SetId(string id)
        {
            _id = id;
            return this;
        }

        public IWindowBuilder SetTopBar(string text, Color color, Color textColor = null)
            => SetTopBar(SetDefaultText(text), color, textColor);

        /// <summary>
        /// textColor may stay null; it is passed to the top bar unchanged.
        /// </summary>
        public IWindowBuilder SetTopBar(Dictionary<string, string> texts, Color color, Color textColor = null)
        {
            _topBarElement = new TopBarElement
            {
                Title = _translator.SetTranslation(texts),
                BackgroundColor = color,
                TextColor = textColor
            };
            return this;
        }

        public IWindowBuilder SetHamburgerElements(IContentBuilder content)
        {
            // Assigning to a ContainerElementBase field runs ContentBuilder's implicit conversion
            // here, so the builder's scroll, orientation, background and navigation settings must
            // already be set. A non-ContentBuilder argument becomes null and the conversion then
            // fails; a builder holding only a pager or grid yields that element, which then gets
            // IsRootElement.
            _hamburgerElementsContainer = content as ContentBuilder;
            _hamburgerElementsContainer.IsRootElement = true;
            return this;
        }

        public IWindowBuilder SetContentElements(IContentBuilder content)
        {
            _contentElementsContainer = content as ContentBuilder;
            _contentElementsContainer.IsRootElement = true;
            return this;
        }

        public static implicit operator WindowElement(WindowBuilder windowBuilder)
        {
            return new WindowElement
            {
                Id = windowBuilder._id,
                TopBarElement = windowBuilder._topBarElement,
                HamburgerElements = windowBuilder._hamburgerElementsContainer,
                ContentElements = windowBuilder._contentElementsContainer
            };
        }
    }
}

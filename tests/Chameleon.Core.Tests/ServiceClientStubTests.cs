/*
 * Checks ChameleonServiceClientStub.GetContent: for home in pl it returns serialized content whose
 * title matches ContentStub.ContentPl and whose second content element is an image, while an
 * unknown page id gives null.
 */
using System.Threading.Tasks;
using Chameleon.Common.Elements;
using Chameleon.Common.Helpers;
using Chameleon.Core.ServiceClient.Stub;
using Xunit;

namespace Chameleon.Core.Tests
{
    public class ServiceClientStubTests
    {
        [Fact]
        public async Task GetContentGivesTheSampleWindowOfTheLanguageAndNullForAnUnknownPage()
        {
            var stub = new ChameleonServiceClientStub();

            var window = SerializationHelper.BasicDeserialize<WindowElement>(await stub.GetContent("home", "pl"));

            Assert.Equal(ContentStub.ContentPl[0].TopBarElement.Title, window.TopBarElement.Title);
            Assert.IsType<ImageElement>(((ContainerElement)window.ContentElements).Elements[1]);
            Assert.Null(await stub.GetContent("nowhere", "pl"));
        }
    }
}

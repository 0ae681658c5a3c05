using System.Linq;
using System.Threading.Tasks;
using Chameleon.Common.Elements;
using Chameleon.Common.Helpers;

namespace Chameleon.Core.ServiceClient.Stub
{
    /// <summary>
    ///     Mocks the Chameleon API. Used for testing.
    /// </summary>
    public class ChameleonServiceClientStub : IChameleonServiceClient
    {
        /// <summary>
        ///     Gets application details for the selected ID.
        /// </summary>
        /// <param name="appId">The application's unique ID.</param>
        /// <returns>The application details.</returns>
        public Task<ApplicationDetails> GetApplicationDetails(string appId)
        {
            // Always succeeds with the "home" page for any appId, so ShowHome never switches to
            // offline mode.
            return Task.FromResult(new ApplicationDetails()
            {
                HomePageId = "home"
            });

        }

        /// <summary>
        ///   Gets content for the selected ID and language.
        /// </summary>
        /// <param name="pageName">The page ID to get.</param>
        /// <param name="language">The language to get.</param>
        /// <returns></returns>
        public Task<string> GetContent(string pageName, string language)
        {
            // A null page name is treated as the home page.
            pageName = pageName ?? "home";

            // Only "pl" selects the Polish content; any other value, including null, gets the
            // English content.
            var window = (language == "pl" ? ContentStub.ContentPl : ContentStub.ContentEn).FirstOrDefault(e => e.Id == pageName);

            // An unknown page gives null, the same result the real client returns on failure.
            return Task.FromResult(window == null ? null : SerializationHelper.BasicSerialize(window));
        }

        /// <summary>
        ///   Pretends to post a reaction, after a short delay.
        /// </summary>
        /// <param name="reactionId">The reaction's ID.</param>
        /// <param name="deviceId">The device's ID.</param>
        /// <returns></returns>
        public async Task PostReaction(string reactionId, string deviceId)
        {
            // Simulates network latency only; nothing is sent.
            await Task.Delay(2000);
        }
    }
}

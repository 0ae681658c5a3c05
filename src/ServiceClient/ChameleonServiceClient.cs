using System;
using System.Net.Http;
using System.Threading.Tasks;
using Chameleon.Common.Elements;
using Refit;

namespace Chameleon.Core.ServiceClient
{
    /// <summary>
    ///     Used to communicate with the Chameleon Web API.
    /// </summary>
    public class ChameleonServiceClient : IChameleonServiceClient
    {
        /// <summary>
        ///     The http client to communicate with the api.
        /// </summary>
        private IChameleonServiceClient _client;

        public ChameleonServiceClient()
        {
            // Refit generates an implementation of the same interface. This class wraps it so that
            // failures are turned into results instead of exceptions.
            _client = RestService.For<IChameleonServiceClient>("http://appcontent.example/api");
        }

        /// <summary>
        ///    Gets application details for the selected ID.
        /// </summary>
        /// <param name="appId">The application's unique ID.</param>
        /// <returns>The application details.</returns>
        public async Task<ApplicationDetails> GetApplicationDetails(string appId)
        {
            // Any failure, whether network, HTTP status or deserialization, returns null.
            // MainViewModel treats null as being offline.
            try
            {
                return await _client.GetApplicationDetails(appId);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        ///   Gets content for the selected ID and language.
        /// </summary>
        /// <param name="pageName">The page ID to get.</param>
        /// <param name="language">The language to get.</param>
        /// <returns></returns>
        public async Task<string> GetContent(string pageName, string language)
        {
            // Null means the fetch failed. ContentViewModel then falls back to the locally held
            // windows.
            try
            {
                return await _client.GetContent(pageName, language);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        ///   Posts a reaction from a device.
        /// </summary>
        /// <param name="reactionId">The reaction's ID.</param>
        /// <param name="deviceId">The device's ID.</param>
        /// <returns></returns>
        public async Task PostReaction(string reactionId, string deviceId)
        {
            // Failures are swallowed, so the caller cannot tell whether the reaction was stored.
            try
            {
                await _client.PostReaction(reactionId, deviceId);
            }
            catch (Exception)
            {
            }
        }
    }
}

/*
 * Declares an HTTP client contract for Refit to implement, filling each route placeholder from the
 * method parameter of the same name.
 */
using Chameleon.Common.Elements;
using Newtonsoft.Json;
using Refit;
using System.Threading.Tasks;

namespace Chameleon.Core.ServiceClient
{
    public interface IChameleonServiceClient
    {
        [Get("/AppDetails/{appId}/")]
        Task<ApplicationDetails> GetApplicationDetails(string appId);

        [Get("/Content/{pageName}?lang={language}")]
        Task<string> GetContent(string pageName, string language);

        /// <summary>
        /// Sends no request body; the reaction and device ids both travel in the URL.
        /// </summary>
        [Post("/Reaction/{reactionId}?deviceId={deviceId}")]
        Task PostReaction(string reactionId, string deviceId);
    }
}

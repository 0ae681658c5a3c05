// Stands in for the content web service that ChameleonServiceClient calls at
// http://appcontent.example/api: it answers from ChameleonServiceClientStub's sample content.
// Runs reach it through HTTP_PROXY; Kestrel routes proxied requests on their path.
using System;
using System.Collections.Generic;
using Chameleon.Core.ServiceClient.Stub;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ContentService
{
    public static class Program
    {
        private static readonly ChameleonServiceClientStub _stub = new ChameleonServiceClientStub();

        /// <summary>
        ///     The reactions posted so far: reaction id and device id.
        /// </summary>
        public static List<(string ReactionId, string DeviceId)> Reactions { get; } = new List<(string ReactionId, string DeviceId)>();

        public static WebApplication Create(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();

            app.MapGet("/api/AppDetails/{appId}/", async (string appId) => Results.Json(await _stub.GetApplicationDetails(appId)));

            app.MapGet("/api/Content/{pageName}", async (string pageName, string lang) =>
                await _stub.GetContent(pageName, lang) is string content ? Results.Text(content) : Results.NotFound());

            app.MapPost("/api/Reaction/{reactionId}", (string reactionId, string deviceId) =>
            {
                lock (Reactions)
                {
                    Reactions.Add((reactionId, deviceId));
                }

                Console.WriteLine($"reaction {reactionId} from {deviceId}");
                return Results.Ok();
            });

            return app;
        }

        public static void Main(string[] args)
        {
            Create(args).Run();
        }
    }
}

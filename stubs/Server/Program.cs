// Stands in for the app's back-end servers, which can't be reached: the station web service
// (content and account calls under ".../station/{sid}/{api}"), the Symedor train service
// (getSYMEDOR, getSuggestions, registerDevice, setPushToken and the train alerts) and the
// password-recovery address (".../application_api/password-recovery"). Data comes from data.json;
// users, alerts and messages are kept in memory, so every start is clean.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace AroundStation.Server
{
    public static class ServerApp
    {
        public const string DefaultUrl = "http://127.0.0.1:5080";

        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// Builds the server: listens on "--urls" (default http://127.0.0.1:5080), data from
        /// data.json beside the assembly. The in-memory state is the ServerState singleton of
        /// app.Services.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            {
                builder.WebHost.UseUrls(DefaultUrl);
            }

            var data = ServerData.Load(Path.Combine(AppContext.BaseDirectory, "data.json"));
            var state = new ServerState(data);
            builder.Services.AddSingleton(state);

            var app = builder.Build();

            app.MapGet("/img/{name}", (string name) => Results.Bytes(ServerData.PlaceholderPng, "image/png"));

            // Content calls: ".../station/{sid}/{api}[/{type}]" under any prefix (the core puts "ws/").
            app.MapGet("/{**path}", (HttpContext context, string path) =>
            {
                var station = StationCall.Parse(path);
                if (station == null)
                {
                    return Json(Envelope.Failure("Chiamata sconosciuta", 404), 404);
                }

                var answer = state.Content(station.StationId, station.Api, station.Type);
                if (answer.Error != null)
                {
                    return Json(answer.Error, 404);
                }

                return Json(Envelope.Success(ServerData.Absolute(answer.Data, BaseOf(context.Request))));
            });

            app.MapPost("/{**path}", async (HttpContext context, string path) =>
            {
                var form = context.Request.HasFormContentType
                    ? (await context.Request.ReadFormAsync()).ToDictionary(x => x.Key, x => (string)x.Value)
                    : new Dictionary<string, string>();
                var query = context.Request.Query.ToDictionary(x => x.Key, x => (string)x.Value);
                var segments = (path ?? string.Empty).Split('/', StringSplitOptions.RemoveEmptyEntries);
                var last = segments.LastOrDefault() ?? string.Empty;

                if (segments.Length >= 2 && segments[segments.Length - 2] == "application_api" && last == "password-recovery")
                {
                    return Json(state.PasswordRecovery(form.GetValueOrDefault("email")));
                }

                var station = StationCall.Parse(path);
                if (station != null)
                {
                    return Json(state.Account(station.StationId, station.Api, form));
                }

                // Symedor calls: "POST /getSYMEDOR?..." at the root, "POST /ws/registerDevice?..." under the base.
                var symedor = state.Symedor(last, query, form);
                var baseUrl = BaseOf(context.Request);
                if (symedor["data"] != null)
                {
                    symedor["data"] = ServerData.Absolute(symedor["data"], baseUrl);
                }
                return Json(symedor);
            });

            return app;
        }

        static IResult Json(JsonNode body, int status = 200)
        {
            return Results.Text(body.ToJsonString(), "application/json; charset=utf-8", null, status);
        }

        static string BaseOf(HttpRequest request)
        {
            return request.Scheme + "://" + request.Host.Value;
        }
    }

    /// <summary>
    /// The station part of a path: ".../station/{sid}/{api}[/{type}]".
    /// </summary>
    public class StationCall
    {
        public string StationId { get; private set; }

        public string Api { get; private set; }

        public string Type { get; private set; }

        public static StationCall Parse(string path)
        {
            var segments = (path ?? string.Empty).Split('/');
            var index = Array.LastIndexOf(segments, "station");
            var rest = segments.Length - index - 1;
            if (index < 0 || rest < 2 || rest > 3)
            {
                return null;
            }

            return new StationCall
            {
                StationId = segments[index + 1],
                Api = segments[index + 2],
                Type = rest == 3 ? segments[index + 3] : null
            };
        }
    }
}

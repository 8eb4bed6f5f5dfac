// Part of the stand-in for the app's back-end servers: the data of data.json, the Comuni list
// shared with the core, and the placeholder image served for every image URL of the data.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;

namespace AroundStation.Server
{
    public class ServerData
    {
        public JsonArray Stations { get; private set; }

        public JsonArray SuggestionTags { get; private set; }

        /// <summary>
        /// Per station id: news, stores, services, promotions, highlights, maps, pushes.
        /// </summary>
        public JsonObject Content { get; private set; }

        public JsonArray Departures { get; private set; }

        public JsonArray Arrivals { get; private set; }

        /// <summary>
        /// Per train number: the suggestions for someone following it.
        /// </summary>
        public JsonObject Suggestions { get; private set; }

        /// <summary>
        /// Comuni "codice" to (comune, provincia), from the core's StaticData/Comuni.json.
        /// </summary>
        public Dictionary<string, (string City, string Province)> Cities { get; private set; }

        public static ServerData Load(string path)
        {
            var root = JsonNode.Parse(File.ReadAllText(path)).AsObject();
            return new ServerData
            {
                Stations = root["stations"].AsArray(),
                SuggestionTags = root["suggestionTags"].AsArray(),
                Content = root["content"].AsObject(),
                Departures = root["departures"].AsArray(),
                Arrivals = root["arrivals"].AsArray(),
                Suggestions = root["suggestions"].AsObject(),
                Cities = LoadCities()
            };
        }

        static Dictionary<string, (string, string)> LoadCities()
        {
            var cities = new Dictionary<string, (string, string)>();
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Comuni.json"))
            {
                if (stream == null)
                {
                    return cities;
                }

                using (var reader = new StreamReader(stream))
                {
                    foreach (var city in JsonNode.Parse(reader.ReadToEnd())["comuni"].AsArray())
                    {
                        cities[(string)city["codice"]] = ((string)city["comune"], (string)city["provincia"]);
                    }
                }
            }

            return cities;
        }

        /// <summary>
        /// A copy of node where every image path of the data ("/img/...") is made absolute on
        /// baseUrl, the scheme and host the request came to, so data.json names no port.
        /// </summary>
        public static JsonNode Absolute(JsonNode node, string baseUrl)
        {
            switch (node)
            {
                case JsonObject obj:
                    var copy = new JsonObject();
                    foreach (var pair in obj)
                    {
                        copy[pair.Key] = Absolute(pair.Value, baseUrl);
                    }
                    return copy;
                case JsonArray array:
                    return new JsonArray(array.Select(x => Absolute(x, baseUrl)).ToArray());
                case JsonValue value when value.TryGetValue<string>(out var text) && text.StartsWith("/img/"):
                    return JsonValue.Create(baseUrl + text);
                default:
                    return node?.DeepClone();
            }
        }

        /// <summary>
        /// A plain grey 400x400 PNG (the floor maps' width and height in data.json).
        /// </summary>
        public static readonly byte[] PlaceholderPng = MakePng(400, 400);

        static byte[] MakePng(int width, int height)
        {
            var pixels = new MemoryStream();
            using (var zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                var row = new byte[width + 1];
                Array.Fill(row, (byte)0xDD, 1, width);
                for (var y = 0; y < height; y++)
                {
                    zlib.Write(row, 0, row.Length);
                }
            }

            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var header = new byte[13];
            BigEndian(header, 0, width);
            BigEndian(header, 4, height);
            header[8] = 8; // bit depth; colour type 0 (grey), no interlace
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            var length = new byte[4];
            BigEndian(length, 0, data.Length);
            png.Write(length);
            var body = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            png.Write(body);
            var crc = new byte[4];
            BigEndian(crc, 0, (int)Crc32(body));
            png.Write(crc);
        }

        static void BigEndian(byte[] buffer, int offset, int value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        static uint Crc32(byte[] bytes)
        {
            var crc = 0xFFFFFFFFu;
            foreach (var b in bytes)
            {
                crc ^= b;
                for (var k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
                }
            }
            return ~crc;
        }
    }
}

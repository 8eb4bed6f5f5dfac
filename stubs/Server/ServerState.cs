// Part of the stand-in for the app's back-end servers: the answers of every call, and the users,
// followed trains, devices and contact messages that the calls store (in memory only).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace AroundStation.Server
{
    /// <summary>
    /// The envelope that every reader of the app accepts (BaseResponse, PostResponse and the
    /// password recovery's status/friendly_message): an empty message means success.
    /// </summary>
    public static class Envelope
    {
        public static JsonObject Success(JsonNode data = null)
        {
            return new JsonObject
            {
                ["result"] = true,
                ["status"] = true,
                ["message"] = "",
                ["friendly_message"] = "",
                ["error"] = null,
                ["data"] = data
            };
        }

        public static JsonObject Failure(string message, int? code = null, string friendlyMessage = null)
        {
            return new JsonObject
            {
                ["result"] = false,
                ["status"] = false,
                ["message"] = message,
                ["friendly_message"] = friendlyMessage ?? message,
                ["error"] = code == null ? null : new JsonObject { ["code"] = code, ["message"] = message },
                ["data"] = null
            };
        }
    }

    public class ServerState
    {
        class User
        {
            public string Id;
            public string StationId;
            public string Email;
            public string Password;
            public string FbDigest;
            public string FirstName;
            public string LastName;
            public string BirthDate;
            public string City;
            public string Province;
            public string SuggestionTags;
            public string Newsletter;
            public string PersonalData;
            public string PushToken;
            public Alert Alert;
        }

        class Alert
        {
            public string Id;
            public string TrainNumber;
            public string Mode;
            public string Language;
        }

        readonly ServerData data;
        readonly object sync = new object();
        readonly List<User> users = new List<User>();
        readonly Dictionary<string, Dictionary<string, string>> devices = new Dictionary<string, Dictionary<string, string>>();
        readonly List<Dictionary<string, string>> messages = new List<Dictionary<string, string>>();
        int lastId;

        public ServerState(ServerData data)
        {
            this.data = data;
        }

        /// <summary>The contact messages stored so far (copies), each with its "station".</summary>
        public List<Dictionary<string, string>> Messages
        {
            get
            {
                lock (sync)
                    return messages.Select(m => new Dictionary<string, string>(m)).ToList();
            }
        }

        static readonly Dictionary<string, string> ContentKeys = new Dictionary<string, string>
        {
            ["news"] = "news",
            ["getElements/Store"] = "stores",
            ["getElements/Service"] = "services",
            ["getPromotionsList"] = "promotions",
            ["getMap"] = "maps",
            ["getHighlights"] = "highlights",
            ["getPushesTemporizzate"] = "pushes"
        };

        /// <summary>
        /// A content GET: the data, or the envelope of an error for an unknown call.
        /// </summary>
        public (JsonNode Data, JsonObject Error) Content(string stationId, string api, string type)
        {
            switch (api)
            {
                case "getStationsList":
                    // Asked before a station is chosen: any station segment, even an empty one.
                    return (data.Stations, null);
                case "getSuggestionTags":
                    return (data.SuggestionTags, null);
            }

            if (!ContentKeys.TryGetValue(type == null ? api : api + "/" + type, out var key))
            {
                return (null, Envelope.Failure("Chiamata sconosciuta: " + api, 404));
            }

            return (data.Content[stationId]?[key]?.AsArray() ?? new JsonArray(), null);
        }

        /// <summary>
        /// An account POST under ".../station/{sid}/": contacts, login, register, modProfile.
        /// </summary>
        public JsonObject Account(string stationId, string api, IDictionary<string, string> form)
        {
            lock (sync)
            {
                switch (api)
                {
                    case "contacts":
                        messages.Add(new Dictionary<string, string>(form) { ["station"] = stationId });
                        return Envelope.Success();
                    case "login":
                        var user = Authenticate(form);
                        return user == null ? Envelope.Failure("E-mail o password non corretti") : Envelope.Success(UserDto(user));
                    case "register":
                        return Register(stationId, form);
                    case "modProfile":
                        return ModProfile(form);
                    default:
                        return Envelope.Failure("Chiamata sconosciuta: " + api);
                }
            }
        }

        JsonObject Register(string stationId, IDictionary<string, string> form)
        {
            var email = Value(form, "email");
            if (string.IsNullOrEmpty(email) || (string.IsNullOrEmpty(Value(form, "password")) && string.IsNullOrEmpty(Value(form, "fb_digest"))))
            {
                return Envelope.Failure("E-mail e password sono obbligatori");
            }
            if (users.Any(x => string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase)))
            {
                return Envelope.Failure("Indirizzo e-mail già registrato");
            }

            var user = new User
            {
                Id = (++lastId).ToString(CultureInfo.InvariantCulture),
                StationId = stationId,
                Email = email,
                Password = Value(form, "password"),
                FbDigest = Value(form, "fb_digest")
            };
            UpdateProfile(user, form);
            users.Add(user);
            return Envelope.Success();
        }

        JsonObject ModProfile(IDictionary<string, string> form)
        {
            var user = Authenticate(form);
            if (user == null)
            {
                // The password change sends the old password: a wrong one ends here.
                return Envelope.Failure(form.ContainsKey("new_password") ? "La password attuale non è corretta" : "Utente non valido");
            }

            if (form.ContainsKey("new_password"))
            {
                if (string.IsNullOrEmpty(form["new_password"]))
                {
                    return Envelope.Failure("La nuova password è vuota");
                }
                user.Password = form["new_password"];
            }
            UpdateProfile(user, form);
            return Envelope.Success();
        }

        void UpdateProfile(User user, IDictionary<string, string> form)
        {
            user.FirstName = Value(form, "member_name") ?? user.FirstName;
            user.LastName = Value(form, "member_lastname") ?? user.LastName;
            user.BirthDate = Value(form, "member_birth_date") ?? user.BirthDate;
            user.SuggestionTags = Value(form, "member_suggestion_tags") ?? user.SuggestionTags;
            user.Newsletter = Value(form, "newsletter_subscriptions") ?? user.Newsletter;
            user.PersonalData = Value(form, "member_trattamento_dati") ?? user.PersonalData;
            var cityCode = Value(form, "member_codice_citta");
            if (cityCode != null && data.Cities.TryGetValue(cityCode, out var city))
            {
                user.City = city.City;
                user.Province = city.Province;
            }
        }

        User Authenticate(IDictionary<string, string> form)
        {
            var email = Value(form, "email");
            var password = Value(form, "password");
            var digest = Value(form, "fb_digest");
            if (!string.IsNullOrEmpty(password))
            {
                return users.FirstOrDefault(x => string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase) && x.Password == password);
            }
            if (!string.IsNullOrEmpty(digest))
            {
                return users.FirstOrDefault(x => x.FbDigest == digest && (string.IsNullOrEmpty(email) || string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase)));
            }
            return null;
        }

        static JsonObject UserDto(User user)
        {
            var birth = (user.BirthDate ?? string.Empty).Split('/');
            return new JsonObject
            {
                ["id_user"] = user.Id,
                ["username"] = user.Email,
                ["bday_d"] = birth.Length == 3 ? birth[0] : "",
                ["bday_m"] = birth.Length == 3 ? birth[1] : "",
                ["bday_y"] = birth.Length == 3 ? birth[2] : "",
                ["member_name"] = user.FirstName ?? "",
                ["member_lastname"] = user.LastName ?? "",
                ["member_address"] = "",
                ["member_city"] = user.City ?? "",
                ["member_prov"] = user.Province ?? "",
                ["member_gender"] = "",
                ["member_site"] = user.StationId ?? "",
                ["member_datanascita"] = user.BirthDate ?? "",
                ["member_email"] = user.Email,
                ["member_photo"] = "",
                ["newsletter_subscriptions"] = user.Newsletter ?? "[]",
                ["member_suggestion_tags"] = user.SuggestionTags ?? "",
                ["member_trattamento_dati"] = user.PersonalData ?? "NO"
            };
        }

        /// <summary>
        /// A Symedor call, named by the last segment of its path.
        /// </summary>
        public JsonObject Symedor(string api, IDictionary<string, string> query, IDictionary<string, string> form)
        {
            var language = Value(query, "language") == "en" ? "en" : "it";
            lock (sync)
            {
                switch (api)
                {
                    case "getSYMEDOR":
                        // The call carries no station and, as the core stands, "name" is the followed
                        // train's number (or empty). Decision: "name" never narrows the board; the
                        // whole board of the asked type is answered (both boards for no type), and
                        // the app picks the followed train out of it.
                        var type = Value(query, "type");
                        var board = type == "Departures" ? Board(data.Departures)
                            : type == "Arrivals" ? Board(data.Arrivals)
                            : Board(data.Departures.Concat(data.Arrivals));
                        return Envelope.Success(board);
                    case "getSuggestions":
                        var name = Value(query, "name") ?? string.Empty;
                        return Envelope.Success(data.Suggestions[name]?.DeepClone() ?? new JsonArray());
                    case "registerDevice":
                        var deviceId = Value(form, "deviceuid");
                        if (string.IsNullOrEmpty(deviceId))
                        {
                            return Envelope.Failure("Dispositivo senza identificativo");
                        }
                        devices[deviceId] = new Dictionary<string, string>(form) { ["language"] = language };
                        return Envelope.Success();
                }

                var user = Authenticate(form);
                if (user == null)
                {
                    return Envelope.Failure("Utente non valido");
                }

                switch (api)
                {
                    case "setPushToken":
                        user.PushToken = Value(form, "token");
                        return Envelope.Success();
                    case "newSYMEDORAlert":
                        var number = Value(form, "numero_treno");
                        if (FindTrain(number).Train == null)
                        {
                            return Envelope.Failure("Treno " + number + " non presente nel tabellone");
                        }
                        // One followed train per user: a new alert replaces the old one.
                        user.Alert = new Alert { Id = (++lastId).ToString(CultureInfo.InvariantCulture), TrainNumber = number, Mode = Value(form, "mode"), Language = language };
                        return Envelope.Success();
                    case "getSYMEDORAlert":
                        var alerts = new JsonArray();
                        if (user.Alert != null && FindTrain(user.Alert.TrainNumber).Train != null)
                        {
                            alerts.Add(AlertDto(user, user.Alert));
                        }
                        return Envelope.Success(alerts);
                    case "deleteSYMEDORAlert":
                        user.Alert = null;
                        return Envelope.Success();
                    default:
                        return Envelope.Failure("Chiamata sconosciuta: " + api);
                }
            }
        }

        /// <summary>
        /// The board shows each train's next run: where data.json leaves "giorno" out, it is today,
        /// or tomorrow once today's time ("ora") has passed.
        /// </summary>
        static JsonArray Board(IEnumerable<JsonNode> trains)
        {
            var now = DateTime.Now;
            return new JsonArray(trains.Select(x =>
            {
                var train = x.DeepClone().AsObject();
                var day = TimeSpan.Parse((string)train["ora"], CultureInfo.InvariantCulture) > now.TimeOfDay ? now : now.AddDays(1);
                train["giorno"] ??= day.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                return (JsonNode)train;
            }).ToArray());
        }

        (JsonObject Train, bool Arrival) FindTrain(string number)
        {
            var departure = Board(data.Departures).FirstOrDefault(x => (string)x["numero"] == number);
            if (departure != null)
            {
                return (departure.AsObject(), false);
            }
            return (Board(data.Arrivals).FirstOrDefault(x => (string)x["numero"] == number)?.AsObject(), true);
        }

        JsonObject AlertDto(User user, Alert alert)
        {
            var (train, arrival) = FindTrain(alert.TrainNumber);
            return new JsonObject
            {
                ["id"] = alert.Id,
                ["site_id"] = user.StationId ?? "",
                ["lang"] = alert.Language,
                ["member_id"] = user.Id,
                ["member_device_token"] = user.PushToken ?? "",
                ["numero_treno"] = alert.TrainNumber,
                ["orario"] = (string)train["giorno"] + " " + (string)train["ora"],
                ["giorno"] = (string)train["giorno"],
                ["orario_str"] = (string)train["ora"],
                ["ritardo"] = train["ritardo"]?.ToString() ?? "",
                ["binario"] = (string)train["binario"] ?? "",
                ["binario_conf"] = (bool)train["binario_conf"] ? "1" : "0",
                ["soppresso"] = (bool)train["soppresso"] ? "1" : "0",
                ["info"] = (string)train["info"] ?? "",
                ["arrivo"] = arrival ? "1" : "0",
                ["notified_minutes"] = "0",
                ["categoria"] = (string)train["categoria"] ?? "",
                ["loc"] = (string)train["loc"] ?? "",
                ["fermate"] = train["fermate"]?.DeepClone() ?? new JsonArray()
            };
        }

        /// <summary>
        /// Password recovery: status true only for a registered e-mail.
        /// </summary>
        public JsonObject PasswordRecovery(string email)
        {
            lock (sync)
            {
                return users.Any(x => string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase))
                    ? Envelope.Success()
                    : Envelope.Failure("Nessun utente registrato con l'indirizzo " + email, null, "Recupero password");
            }
        }

        static string Value(IDictionary<string, string> values, string key)
        {
            return values.TryGetValue(key, out var value) ? value : null;
        }
    }
}

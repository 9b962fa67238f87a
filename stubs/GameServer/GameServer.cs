// Stand-in for the game's web servers: HttpListener on 127.0.0.1 answering every endpoint the game calls from what it stores in memory and from data.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

static class GameServer
{
	sealed class Score
	{
		public int Player, Tournament, Day, Points;
	}

	static readonly JsonSerializerOptions Plain = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
	static readonly string[] IntKeys = { "id", "socialId", "xpPoint", "totalNormalCurrency", "totalPremiumCurrency", "totalEnergy", "challengeAmoutEscrow", "dressPickId", "hairColorId", "skinColorId", "current_level", "current_region" };
	static readonly string[] TextKeys = { "name", "email", "gender", "socialType", "lastLevelName", "active", "createOn", "modifyOn", "haircolor", "skincolor" };

	static JsonObject data;
	static readonly Dictionary<int, Dictionary<string, string>> players = new Dictionary<int, Dictionary<string, string>>();
	static readonly List<Score> scores = new List<Score>();
	static readonly List<JsonObject> levelStatuses = new List<JsonObject>();
	static readonly List<JsonObject> ingameItems = new List<JsonObject>();
	static readonly List<JsonObject> bankDetails = new List<JsonObject>();
	static int nextPlayerId = 1;
	static int nextRecordId = 1;

	// GameServer PORT [DATAFILE]  (DATAFILE defaults to data.json beside the program)
	static void Main(string[] args)
	{
		int port = int.Parse(args[0]);
		string file = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "data.json");
		data = JsonNode.Parse(File.ReadAllText(file), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip }).AsObject();
		// The other players' scores the data file brings (each with its player's name).
		foreach (JsonNode seed in data["tournament"]?["scores"]?.AsArray() ?? new JsonArray())
		{
			int player = (int)seed["player"];
			players[player] = new Dictionary<string, string> { ["id"] = player.ToString(), ["name"] = Str(seed["name"]) };
			scores.Add(new Score { Player = player, Tournament = (int)data["tournament"]["id"], Day = (int)seed["day"], Points = (int)seed["score"] });
		}
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			HttpListenerRequest request = context.Request;
			int status;
			string type = "application/json";
			byte[] body;
			try
			{
				string raw = request.RawUrl;
				int mark = raw.IndexOf('?');
				string path = mark < 0 ? raw : raw.Substring(0, mark);
				while (path.Contains("//")) path = path.Replace("//", "/");
				path = Uri.UnescapeDataString(path);
				Dictionary<string, string> query = new Dictionary<string, string>();
				if (mark >= 0)
					foreach (string pair in raw.Substring(mark + 1).Split('&', StringSplitOptions.RemoveEmptyEntries))
					{
						int eq = pair.IndexOf('=');
						query[Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq))] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1));
					}
				if (!query.ContainsKey("json") && request.HasEntityBody)
				{
					string text = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd().Trim();
					if (text.StartsWith("json=")) query["json"] = WebUtility.UrlDecode(text.Substring(5).Split('&')[0]);
					else if (text.StartsWith("{")) query["json"] = text;
				}
				if (path.StartsWith("/upload/"))
				{
					string image = path.Substring("/upload/".Length);
					bool known = data["ads"].AsArray().Any(ad => Str(ad["image_1"]) == image || Str(ad["image_2"]).EndsWith("/" + image));
					status = known ? 200 : 404;
					type = known ? "image/png" : type;
					body = known ? Encoding.UTF8.GetBytes(image) : Json(Error("not found")); // the game reads only that it is an image
				}
				else
				{
					JsonObject answer = Answer(path, query);
					status = answer == null ? 404 : 200;
					body = Json(answer ?? Error("not found"));
				}
			}
			catch (Exception e)
			{
				status = 400;
				body = Json(Error("bad request: " + e.Message));
			}
			Console.WriteLine(request.HttpMethod + " " + request.RawUrl + " -> " + status);
			context.Response.StatusCode = status;
			context.Response.ContentType = type;
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}

	// The answer for one path, or null when the path is not served.
	static JsonObject Answer(string path, Dictionary<string, string> query)
	{
		string[] parts = path.Trim('/').Split('/');
		string first = parts.Length >= 2 ? "/" + parts[0] + "/" + parts[1] + "/" : "";
		string json;
		query.TryGetValue("json", out json);
		switch (path.TrimEnd('/'))
		{
			case "":
				return Data(JsonValue.Create("ok"));
			case "/admin/versions/check":
				return VersionCheck(Record(json));
			case "/admin/api-player/create":
				return PlayerCreate(Record(json));
			case "/admin/api-player/update":
				return PlayerUpdate(Record(json));
			case "/admin/api-player-level-status/create":
				return Keep(levelStatuses, json);
			case "/admin/api-ingame-item/create":
				return Keep(ingameItems, json);
			case "/admin/api-bank/create":
				return Keep(bankDetails, json);
			case "/admin/api-tournament/currentTournament":
				return CurrentTournament(query);
			case "/admin/api-tournament/score":
				return ScorePost(Record(json));
			case "/admin/api-tournament/getplayerrewards":
				return PlayerRewards(Record(json));
			case "/admin/api-advertisement/list":
				return Data(data["ads"].DeepClone());
			case "/huntinggame/public/admin/api-rest":
				return Data(data["packs"].DeepClone());
		}
		if (first == "/admin/api-player/" && parts.Length == 4 && parts[2] == "list")
			return PlayerList(int.Parse(parts[3]));
		if (first == "/admin/api-tournament/" && parts.Length == 4 && parts[2] == "TournamentList")
			return TournamentList(int.Parse(parts[3]));
		if (first == "/admin/api-leaderboard/" && parts.Length == 4 && parts[2] == "list")
			return DayLeaderboard(int.Parse(parts[3]), int.Parse(query["day"]));
		if (first == "/admin/api-leaderboard/" && parts.Length == 5 && parts[2] == "list-by-user-position")
			return UserPosition(int.Parse(parts[3]), int.Parse(parts[4]));
		return null;
	}

	static JsonObject VersionCheck(JsonObject client)
	{
		JsonNode version = data["version"];
		bool older = Version.Parse(Str(client["version"])) < Version.Parse(Str(version["current"]));
		return Data(new JsonObject
		{
			["message"] = older ? "Success: version " + Str(version["current"]) + " is available" : "Up to date",
			["path"] = Str(version["store_link"])
		});
	}

	static JsonObject PlayerCreate(JsonObject fields)
	{
		int id = nextPlayerId++;
		string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		Dictionary<string, string> profile = new Dictionary<string, string> { ["active"] = "1", ["createOn"] = now, ["modifyOn"] = now, ["current_region"] = "1" };
		Store(profile, fields);
		profile["id"] = id.ToString();
		players[id] = profile;
		return Data(new JsonObject { ["id"] = id });
	}

	static JsonObject PlayerUpdate(JsonObject fields)
	{
		int id = int.Parse(Str(fields["id"]));
		Dictionary<string, string> profile;
		if (!players.TryGetValue(id, out profile))
			return Error("unknown player " + id);
		Store(profile, fields);
		profile["id"] = id.ToString();
		return Data(new JsonObject { ["id"] = id });
	}

	static void Store(Dictionary<string, string> profile, JsonObject fields)
	{
		foreach (KeyValuePair<string, JsonNode> field in fields)
			if (field.Key != "apikey")
				profile[field.Key] = Str(field.Value);
	}

	// The stored profile in the keys and types the game's profile parser reads.
	static JsonObject PlayerList(int id)
	{
		Dictionary<string, string> profile;
		if (!players.TryGetValue(id, out profile))
			return Error("unknown player " + id);
		JsonObject answer = new JsonObject();
		foreach (string key in IntKeys)
		{
			int number;
			int.TryParse(profile.GetValueOrDefault(key), out number);
			answer[key] = number;
		}
		foreach (string key in TextKeys)
			answer[key] = profile.GetValueOrDefault(key, "");
		double escrow;
		double.TryParse(profile.GetValueOrDefault("challenge_amount_escrow"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out escrow);
		answer["challenge_amount_escrow"] = escrow;
		return Data(answer);
	}

	// Level statuses, in-game items and bank details: every record of the json is kept.
	static JsonObject Keep(List<JsonObject> list, string json)
	{
		JsonNode node = JsonNode.Parse(json);
		JsonNode records = node["data"] ?? node;
		foreach (JsonNode record in records is JsonArray many ? many.ToList() : new List<JsonNode> { records })
			list.Add(record.DeepClone().AsObject());
		return Data(new JsonObject { ["id"] = nextRecordId++ });
	}

	// The tournament's start: today's midnight moved by the data file's day offset.
	static DateTime Start()
	{
		return DateTime.Today.AddDays((int)data["tournament"]["start_day_offset"]);
	}

	static long Unix(DateTime local)
	{
		return new DateTimeOffset(local).ToUnixTimeSeconds();
	}

	static JsonObject CurrentTournament(Dictionary<string, string> query)
	{
		JsonNode tournament = data["tournament"];
		int day = (DateTime.Today - Start()).Days + 1;
		if (query.GetValueOrDefault("tournament_year") != Str(tournament["year"]) || day < 1 || day > (int)tournament["days"])
			return Error("no tournament running");
		return Data(new JsonArray(new JsonObject
		{
			["id"] = (int)tournament["id"],
			["run_on_day"] = day,
			["name"] = Str(tournament["name"]),
			["start_date"] = Start().ToString("yyyy-MM-dd HH:mm:ss"),
			["end_date"] = Start().AddDays((int)tournament["days"]).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss")
		}));
	}

	static JsonObject TournamentList(int id)
	{
		JsonNode tournament = data["tournament"];
		if (id != (int)tournament["id"])
			return Error("unknown tournament " + id);
		DateTime start = Start();
		JsonArray hunts = new JsonArray();
		foreach (JsonNode hunt in tournament["hunts"].AsArray())
		{
			JsonObject served = hunt.DeepClone().AsObject();
			int day = (int)served["day"];
			served.Remove("day");
			served["tournamentName"] = Str(tournament["name"]);
			served["start_date"] = Unix(start);
			served["end_date"] = Unix(start.AddDays((int)tournament["days"]).AddSeconds(-1));
			served["created_on"] = Unix(start.AddDays(-1));
			served["run_on_day"] = Unix(start.AddDays(day - 1).AddHours(12));
			served["player_has_prizes"] = tournament["player_has_prizes"].DeepClone();
			hunts.Add(served);
		}
		return Data(hunts);
	}

	static JsonObject ScorePost(JsonObject fields)
	{
		Score score = new Score
		{
			Player = int.Parse(Str(fields["id"])),
			Tournament = int.Parse(Str(fields["tournament_id"])),
			Day = int.Parse(Str(fields["day"])),
			Points = int.Parse(Str(fields["score"]))
		};
		if (score.Tournament != (int)data["tournament"]["id"])
			return Error("unknown tournament " + score.Tournament);
		if (score.Day < 1 || score.Day > (int)data["tournament"]["days"])
			return Error("no such day " + score.Day);
		scores.Add(score);
		return Data(new JsonObject { ["id"] = nextRecordId++ });
	}

	static string PlayerName(int id)
	{
		Dictionary<string, string> profile;
		string name = players.TryGetValue(id, out profile) ? profile.GetValueOrDefault("name", "") : "";
		return name != "" ? name : "Player " + id;
	}

	// Each player's best score of that day, highest first; the top five.
	static JsonObject DayLeaderboard(int tournament, int day)
	{
		if (tournament != (int)data["tournament"]["id"])
			return Error("unknown tournament " + tournament);
		var best = scores.Where(s => s.Tournament == tournament && s.Day == day)
			.GroupBy(s => s.Player).Select(g => new { Player = g.Key, Points = g.Max(s => s.Points) })
			.OrderByDescending(p => p.Points).ThenBy(p => p.Player).Take(5).ToList();
		if (best.Count == 0)
			return Error("no scores for day " + day);
		JsonArray rows = new JsonArray();
		for (int i = 0; i < best.Count; i++)
			rows.Add(new JsonObject { ["max_score"] = best[i].Points, ["total_day_score"] = best[i].Points, ["name"] = PlayerName(best[i].Player), ["position"] = i + 1 });
		return Data(rows);
	}

	// Players by their total (sum of each day's best score), highest first.
	static List<KeyValuePair<int, int>> Standings(int tournament)
	{
		return scores.Where(s => s.Tournament == tournament)
			.GroupBy(s => s.Player)
			.Select(g => new KeyValuePair<int, int>(g.Key, g.GroupBy(s => s.Day).Sum(d => d.Max(s => s.Points))))
			.OrderByDescending(p => p.Value).ThenBy(p => p.Key).ToList();
	}

	static JsonObject UserPosition(int tournament, int player)
	{
		List<KeyValuePair<int, int>> standings = Standings(tournament);
		int index = standings.FindIndex(p => p.Key == player);
		if (index < 0)
			return Error("no score for player " + player + " in tournament " + tournament);
		return Data(new JsonArray(new JsonObject { ["total_score"] = standings[index].Value, ["name"] = PlayerName(player), ["position"] = index + 1 }));
	}

	// The prize gold of the player's place (prizes by gold, highest first), once the tournament has ended.
	static JsonObject PlayerRewards(JsonObject fields)
	{
		int player = int.Parse(Str(fields["id"]));
		int tournament = int.Parse(Str(fields["tournament_id"]));
		if (tournament != (int)data["tournament"]["id"])
			return Error("unknown tournament " + tournament);
		if (DateTime.Today < Start().AddDays((int)data["tournament"]["days"]))
			return Error("tournament " + tournament + " has not ended");
		int index = Standings(tournament).FindIndex(p => p.Key == player);
		List<int> golds = data["tournament"]["player_has_prizes"].AsArray().Select(p => (int)p["prizelevelgoldaward"]).OrderByDescending(g => g).ToList();
		if (index < 0 || index >= golds.Count)
			return Error("no reward for player " + player);
		return Data(new JsonArray(new JsonObject { ["gold_award"] = golds[index] }));
	}

	// The record a json parameter carries: the first entry of its "data" list, or the object itself.
	static JsonObject Record(string json)
	{
		JsonNode node = JsonNode.Parse(json);
		JsonNode inner = node["data"];
		if (inner is JsonArray list) return list[0].AsObject();
		if (inner is JsonObject obj) return obj;
		return node.AsObject();
	}

	static string Str(JsonNode node)
	{
		if (node == null) return "";
		if (node is JsonValue value && value.TryGetValue(out string text)) return text;
		return node.ToJsonString();
	}

	static JsonObject Data(JsonNode value)
	{
		return new JsonObject { ["data"] = value };
	}

	static JsonObject Error(string message)
	{
		return new JsonObject { ["error"] = message };
	}

	static byte[] Json(JsonObject answer)
	{
		return Encoding.UTF8.GetBytes(answer.ToJsonString(Plain));
	}
}

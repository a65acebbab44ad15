// Stands in for the game's promo-code server, the URL that MivoMex posts a code to. The host starts it on
// 127.0.0.1 and sets MivoMex.URL to the URL that Start returns. It reads its table of codes from
// data/promo_codes.json beside the program, takes MivoMex's form (uuid, reward) by POST, lets each uuid claim
// a code once and answers with a NetReward JSON; an unknown or spent code gets an HTTP error status, which
// MivoMex reports as a failure.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace PromoServerStandIn
{
	public static class PromoServer
	{
		public class Bundle
		{
			public string reward_type;
			public int quantity;
		}

		public class PromoCode
		{
			public string game;
			public Bundle[] bundles;
		}

		// The reply MivoMex reads into its NetReward.
		public class Reply
		{
			public string slug;
			public string gane;
			public string token;
			public string status;
			public string created;
			public string reply;
			public Bundle[] bundles;
		}

		public const string ClaimPath = "/api/claimV2/";

		static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };
		static readonly object gate = new object();
		static HttpListener listener;
		static Thread thread;
		static Dictionary<string, PromoCode> codes;
		static HashSet<string> claims;

		public static string TablePath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "data", "promo_codes.json"); }
		}

		/// Starts the server on 127.0.0.1 (port 0 takes a free port) and returns the claim URL.
		public static string Start(int port = 0)
		{
			codes = JsonSerializer.Deserialize<Dictionary<string, PromoCode>>(File.ReadAllText(TablePath), json);
			claims = new HashSet<string>();
			if(port == 0)
			{
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			string root = "http://127.0.0.1:" + port + "/";
			listener = new HttpListener();
			listener.Prefixes.Add(root);
			listener.Start();
			thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
			return "http://127.0.0.1:" + port + ClaimPath;
		}

		public static void Stop()
		{
			if(listener == null)
			{
				return;
			}
			listener.Close();
			thread.Join();
			listener = null;
			thread = null;
		}

		static void Serve()
		{
			while(true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch(Exception)
				{
					return; // closed by Stop
				}
				Handle(context);
			}
		}

		static void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			if(request.HttpMethod != "POST" || request.Url.AbsolutePath != ClaimPath)
			{
				Send(context, 404, Error(null, "not found"));
				return;
			}

			string body;
			using(StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
			{
				body = reader.ReadToEnd();
			}
			Dictionary<string, string> form = ParseForm(body);
			string uuid, slug;
			form.TryGetValue("uuid", out uuid);
			form.TryGetValue("reward", out slug);
			if(string.IsNullOrEmpty(uuid) || string.IsNullOrEmpty(slug))
			{
				Send(context, 400, Error(slug, "uuid and reward are required"));
				return;
			}

			PromoCode code;
			if(!codes.TryGetValue(slug, out code))
			{
				Send(context, 404, Error(slug, "unknown code"));
				return;
			}
			bool claimed;
			lock(gate)
			{
				claimed = !claims.Add(slug + "\n" + uuid);
			}
			if(claimed)
			{
				Send(context, 409, Error(slug, "code already claimed"));
				return;
			}

			Reply reply = new Reply();
			reply.slug = slug;
			reply.gane = code.game;
			reply.token = Guid.NewGuid().ToString("N");
			reply.status = "claimed";
			reply.created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
			reply.reply = "ok";
			reply.bundles = code.bundles;
			Send(context, 200, reply);
		}

		static Reply Error(string slug, string message)
		{
			Reply reply = new Reply();
			reply.slug = slug;
			reply.status = "error";
			reply.reply = message;
			reply.bundles = new Bundle[0];
			return reply;
		}

		// application/x-www-form-urlencoded, as WWWForm sends string fields.
		static Dictionary<string, string> ParseForm(string body)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach(string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = pair.IndexOf('=');
				string key = eq < 0 ? pair : pair.Substring(0, eq);
				string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
				form[WebUtility.UrlDecode(key)] = WebUtility.UrlDecode(value);
			}
			return form;
		}

		static void Send(HttpListenerContext context, int status, Reply reply)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(reply, json));
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}
}

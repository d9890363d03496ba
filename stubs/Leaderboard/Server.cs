/*
 * Stand-in for the game's leaderboard web server: it listens on 127.0.0.1, keeps the scores in
 * memory and answers by the query value r, as the game asks.
 *   dotnet run --project stubs/Leaderboard -- PORT [SEEDFILE]
 * Seed lines: today|yesterday,username,mobilenumber,score. The game reaches it through the
 * engine stand-in's WWW_ORIGIN setting.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace Leaderboard
{
	public class Server
	{
		public class Row
		{
			public string username { get; set; }
			public string mobilenumber { get; set; }
			public long score { get; set; }
		}

		readonly HttpListener listener = new HttpListener();
		readonly List<Row> today = new List<Row>(), yesterday = new List<Row>();

		public Server(int port, IEnumerable<string> seed)
		{
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			foreach (string line in seed.Where(line => line.Trim().Length > 0))
			{
				string[] fields = line.Trim().Split(',');
				(fields[0] == "yesterday" ? yesterday : today).Add(new Row { username = fields[1], mobilenumber = fields[2], score = long.Parse(fields[3]) });
			}
		}

		public static void Main(string[] args)
		{
			new Server(int.Parse(args[0]), args.Length > 1 ? File.ReadAllLines(args[1]) : new string[0]).Start();
			Console.WriteLine("leaderboard listening on http://127.0.0.1:" + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop() { listener.Close(); }

		void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
				{
					return;
				}
				Console.WriteLine(context.Request.Url.PathAndQuery);
				byte[] body = Encoding.UTF8.GetBytes(Answer(context.Request.QueryString));
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		/// <summary>
		/// Stores a submitted score for today; lists today's best ten, or yesterday's best three
		/// padded with rows whose number is Contest, the game's mark for no winner yet; anything else
		/// is the game's connection check.
		/// </summary>
		string Answer(NameValueCollection query)
		{
			switch (query["r"])
			{
				case "webservice/submitscore":
					today.Add(new Row { username = query["username"], mobilenumber = query["mobilenumber"], score = long.Parse(query["score"]) });
					return "ok";
				case "webservice/todaytopscore":
					return JsonSerializer.Serialize(today.OrderByDescending(row => row.score).Take(10));
				case "webservice/yesterdaytopscore":
					List<Row> best = yesterday.OrderByDescending(row => row.score).Take(3).ToList();
					while (best.Count < 3)
						best.Add(new Row { username = "-", mobilenumber = "Contest", score = 0 });
					return JsonSerializer.Serialize(best);
				default:
					return "ok";
			}
		}
	}
}

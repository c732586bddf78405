// Stand-in for the game's web server: answers the client's posts on 127.0.0.1 in the formats its callbacks parse.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace PrilaTro.GameServer
{
	public class GameWebServer : IDisposable
	{
		// Joins the fields of a getitem/query reply; the client splits on Game1.g_tommySeparator.
		public const string FieldSeparator = "|";

		// Field order of a getitem reply (PVP_ResponseCallbacks.ParseGetItemResponse).
		public static readonly string[] GetItemFields = {
			"version", "battlerecords", "battledata", "frozendice", "heroindex", "levelstatus", "leveltoheroindex",
			"privatetrophydice", "timestamp", "trophydice", "displayname", "ration", "randomvalue", "playerid"
		};

		// Field order of each item in a query reply (HeroPartyClient.GetFromHeroPartyTable_QueryCallback).
		public static readonly string[] QueryFields = {
			"version", "ration", "randomvalue", "displayname", "playerid", "level", "battledata"
		};

		// Posted fields that steer a request rather than name an attribute.
		static readonly string[] ControlFields = {
			"tddw_auth", "tablename", "consistentread", "returnconsumedcapacity", "requesterid", "indexname",
			"limit", "scanindexforward"
		};

		readonly HttpListener mListener = new HttpListener();
		readonly ItemStore mItems;
		readonly Dictionary<string, string> mObjects = new Dictionary<string, string>();
		readonly Dictionary<string, byte[]> mUserFiles = new Dictionary<string, byte[]>();
		Thread mThread;

		public GameWebServer(int port, string dataPath = null)
		{
			Port = port;
			mItems = new ItemStore(dataPath);
			mListener.Prefixes.Add(BaseUrl + "/");
		}

		public int Port { get; private set; }

		public string BaseUrl
		{
			get { return "http://127.0.0.1:" + Port; }
		}

		public ItemStore Items
		{
			get { return mItems; }
		}

		public void Start()
		{
			mListener.Start();
			mThread = new Thread(Serve) { IsBackground = true, Name = "GameWebServer" };
			mThread.Start();
		}

		public void Dispose()
		{
			if (mListener.IsListening)
			{
				mListener.Stop();
			}
			mListener.Close();
		}

		void Serve()
		{
			while (mListener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = mListener.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(_ => Answer(context));
			}
		}

		void Answer(HttpListenerContext context)
		{
			int status = 200;
			byte[] reply;
			try
			{
				byte[] body;
				using (MemoryStream ms = new MemoryStream())
				{
					context.Request.InputStream.CopyTo(ms);
					body = ms.ToArray();
				}
				PostedForm form = PostedForm.Parse(context.Request.ContentType, body);
				string path = context.Request.Url.AbsolutePath;
				reply = Route(path, form, ref status);
			}
			catch (Exception e)
			{
				status = 500;
				reply = Encoding.UTF8.GetBytes(e.Message);
			}
			try
			{
				context.Response.StatusCode = status;
				context.Response.ContentType = "text/plain; charset=utf-8";
				context.Response.ContentLength64 = reply.Length;
				context.Response.OutputStream.Write(reply, 0, reply.Length);
				context.Response.OutputStream.Close();
			}
			catch (HttpListenerException)
			{
			}
			catch (ObjectDisposedException)
			{
				// The server was stopped while this answer was on its way.
			}
		}

		byte[] Route(string path, PostedForm form, ref int status)
		{
			string script = path.Substring(path.LastIndexOf('/') + 1);
			if (path.Contains("/aws-php-sample/"))
			{
				switch (script)
				{
				case "getitem.php": return Text(GetItem(form));
				case "putitem.php": return Text(PutItem(form));
				case "updateitem.php": return Text(UpdateItem(form));
				case "query.php": return Text(Query(form));
				case "gettime.php": return Text(GetTime());
				case "putobject.php": return Text(PutObject(form));
				case "getobject.php":
				{
					string obj = GetObject(form);
					if (obj == null)
					{
						status = 404;
						return Text("NoSuchKey");
					}
					return Text(obj);
				}
				}
			}
			else if (path == "/api/kong_consume_item.php")
			{
				return Text(ConsumeItem(form));
			}
			else if (path == "/TDDWebSaveData/upload.php")
			{
				return Text(Upload(form));
			}
			else if (path.StartsWith("/TDDWebSaveData/Users/", StringComparison.Ordinal))
			{
				byte[] data;
				lock (mUserFiles)
				{
					if (mUserFiles.TryGetValue(WebUtility.UrlDecode(script), out data))
					{
						return data;
					}
				}
			}
			status = 404;
			return Text("Not Found");
		}

		static byte[] Text(string text)
		{
			return Encoding.UTF8.GetBytes(text);
		}

		static bool IsControl(string name)
		{
			return ControlFields.Contains(name);
		}

		// The table's key attributes as posted.
		Dictionary<string, string> KeyOf(string table, PostedForm form)
		{
			Dictionary<string, string> key = new Dictionary<string, string>();
			foreach (string name in mItems.Schema(table).KeyAttributes)
			{
				key[name] = form.Get(name) ?? string.Empty;
			}
			return key;
		}

		// Every other posted field names an attribute to return ("playeridfromitem" stands for
		// playerid, which may be the key itself); none named means all of them.
		string GetItem(PostedForm form)
		{
			string table = form.Get("tablename");
			Dictionary<string, string> key = KeyOf(table, form);
			HashSet<string> wanted = new HashSet<string>();
			foreach (KeyValuePair<string, string> field in form.Fields)
			{
				if (!IsControl(field.Key) && !key.ContainsKey(field.Key))
				{
					wanted.Add(field.Key == "playeridfromitem" ? "playerid" : field.Key);
				}
			}
			Dictionary<string, string> item = mItems.Get(table, key);
			string[] values = new string[GetItemFields.Length];
			for (int i = 0; i < GetItemFields.Length; i++)
			{
				string value = null;
				if (item != null && (wanted.Count == 0 || wanted.Contains(GetItemFields[i])))
				{
					item.TryGetValue(GetItemFields[i], out value);
				}
				values[i] = value ?? string.Empty;
			}
			return string.Join(FieldSeparator, values);
		}

		string PutItem(PostedForm form)
		{
			Dictionary<string, string> item = new Dictionary<string, string>();
			foreach (KeyValuePair<string, string> field in form.Fields)
			{
				if (!IsControl(field.Key))
				{
					item[field.Key] = field.Value;
				}
			}
			mItems.Put(form.Get("tablename"), item);
			return string.Empty;
		}

		// Updates come as NAME_act (PUT, ADD or DELETE) with an optional NAME_val.
		string UpdateItem(PostedForm form)
		{
			string table = form.Get("tablename");
			List<AttributeUpdate> updates = new List<AttributeUpdate>();
			foreach (KeyValuePair<string, string> field in form.Fields)
			{
				if (field.Key.EndsWith("_act", StringComparison.Ordinal))
				{
					string name = field.Key.Substring(0, field.Key.Length - "_act".Length);
					updates.Add(new AttributeUpdate { Attribute = name, Action = field.Value, Value = form.Get(name + "_val") });
				}
			}
			mItems.Update(table, KeyOf(table, form), updates);
			return string.Empty;
		}

		// Conditions come as NAME_val with NAME_comp (EQ, LT, GT, ...).
		string Query(PostedForm form)
		{
			List<KeyCondition> conditions = new List<KeyCondition>();
			foreach (KeyValuePair<string, string> field in form.Fields)
			{
				if (field.Key.EndsWith("_comp", StringComparison.Ordinal))
				{
					string name = field.Key.Substring(0, field.Key.Length - "_comp".Length);
					conditions.Add(new KeyCondition { Attribute = name, Operator = field.Value, Value = form.Get(name + "_val") });
				}
			}
			int limit;
			int.TryParse(form.Get("limit"), NumberStyles.Integer, CultureInfo.InvariantCulture, out limit);
			bool forward = form.Get("scanindexforward") != "false";
			List<Dictionary<string, string>> items = mItems.Query(form.Get("tablename"), form.Get("indexname"), conditions,
				forward, limit, form.Get("requesterid"));

			List<string> values = new List<string>();
			foreach (Dictionary<string, string> item in items)
			{
				foreach (string name in QueryFields)
				{
					string value;
					values.Add(item.TryGetValue(name, out value) ? value : string.Empty);
				}
			}
			return string.Join(FieldSeparator, values);
		}

		// The server clock in the client's yymmddhhmm form (PlayerDataClient.ConvertStringToDateTime).
		static string GetTime()
		{
			return DateTime.UtcNow.ToString("yyMMddHHmm", CultureInfo.InvariantCulture);
		}

		// An empty reply tells UnityCloudSave the object was stored.
		string PutObject(PostedForm form)
		{
			string key = form.Get("key");
			if (string.IsNullOrEmpty(key))
			{
				return "missing key";
			}
			lock (mObjects)
			{
				mObjects[key] = form.Get("body") ?? string.Empty;
			}
			return string.Empty;
		}

		string GetObject(PostedForm form)
		{
			string key = form.Get("key") ?? string.Empty;
			lock (mObjects)
			{
				string body;
				return mObjects.TryGetValue(key, out body) ? body : null;
			}
		}

		// Item use goes through the store's billing, which this stand-in does not have: nothing is
		// ever consumed.
		static string ConsumeItem(PostedForm form)
		{
			return "{\"success\":false,\"error\":\"not_consumed\",\"error_description\":\"No paid item to consume.\",\"id\":\""
				+ (form.Get("id") ?? string.Empty) + "\",\"remaining_uses\":0}";
		}

		// Uploaded files are kept under their file name and served back from Users/.
		string Upload(PostedForm form)
		{
			if (form.Files.Count == 0)
			{
				return "no file";
			}
			lock (mUserFiles)
			{
				foreach (PostedFile file in form.Files)
				{
					mUserFiles[Path.GetFileName(file.FileName)] = file.Data;
				}
			}
			return string.Empty;
		}
	}
}

// Stand-in for the game's web server: the key-value tables behind the aws-php-sample scripts, kept in memory
// (and in a data file when one is given).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace PrilaTro.GameServer
{
	public class KeyCondition
	{
		public string Attribute;
		public string Operator;
		public string Value;
	}

	public class AttributeUpdate
	{
		public string Attribute;
		public string Action;
		public string Value;
	}

	public class TableSchema
	{
		public string HashKey;
		public string RangeKey;
		// Index name -> range attribute the index sorts on (its hash key is the table's).
		public Dictionary<string, string> IndexRangeKeys = new Dictionary<string, string>();

		public IEnumerable<string> KeyAttributes
		{
			get
			{
				yield return HashKey;
				if (RangeKey != null)
				{
					yield return RangeKey;
				}
			}
		}
	}

	/// <summary>
	/// Items are attribute-name to value maps, values as the client posts them: strings, numbers
	/// as decimal text, binary sets as base64 entries each followed by "$$$".
	/// </summary>
	public class ItemStore
	{
		public const string SetSeparator = "$$$";

		readonly object mLock = new object();
		readonly Dictionary<string, List<Dictionary<string, string>>> mTables = new Dictionary<string, List<Dictionary<string, string>>>();
		readonly Dictionary<string, TableSchema> mSchemas = new Dictionary<string, TableSchema>();
		// The tables are read from this file at the start if it exists and written to it after each change.
		readonly string mDataPath;

		public ItemStore(string dataPath = null)
		{
			mDataPath = dataPath;
			if (File.Exists(dataPath))
			{
				mTables = JsonSerializer.Deserialize<Dictionary<string, List<Dictionary<string, string>>>>(File.ReadAllText(dataPath));
			}
			mSchemas["playersavedata_v2"] = new TableSchema { HashKey = "playerid" };
			mSchemas["web_heropartyx_v2"] = new TableSchema { HashKey = "playerid" };
			TableSchema heroParty = new TableSchema { HashKey = "level", RangeKey = "playerid" };
			heroParty.IndexRangeKeys["randomvalueindex"] = "randomvalue";
			mSchemas["web_heroparty_v2"] = heroParty;
		}

		public TableSchema Schema(string table)
		{
			TableSchema schema;
			if (table != null && mSchemas.TryGetValue(table, out schema))
			{
				return schema;
			}
			// A table with no schema here is keyed on playerid alone, and Rows creates any table
			// on first use; DynamoDB instead rejects a request that names a table that does not
			// exist.
			return new TableSchema { HashKey = "playerid" };
		}

		public void Put(string table, Dictionary<string, string> item)
		{
			lock (mLock)
			{
				List<Dictionary<string, string>> rows = Rows(table);
				Dictionary<string, string> old = Find(rows, Schema(table), item);
				if (old != null)
				{
					rows.Remove(old);
				}
				rows.Add(new Dictionary<string, string>(item));
				Save();
			}
		}

		public Dictionary<string, string> Get(string table, Dictionary<string, string> key)
		{
			lock (mLock)
			{
				Dictionary<string, string> item = Find(Rows(table), Schema(table), key);
				return item == null ? null : new Dictionary<string, string>(item);
			}
		}

		/// <summary>
		/// Applies PUT, ADD and DELETE to the item with this key, creating it (with its key
		/// attributes) when it does not exist yet.
		/// </summary>
		public void Update(string table, Dictionary<string, string> key, IEnumerable<AttributeUpdate> updates)
		{
			lock (mLock)
			{
				List<Dictionary<string, string>> rows = Rows(table);
				Dictionary<string, string> item = Find(rows, Schema(table), key);
				if (item == null)
				{
					item = new Dictionary<string, string>(key);
					rows.Add(item);
				}
				foreach (AttributeUpdate update in updates)
				{
					Apply(item, update);
				}
				Save();
			}
		}

		/// <summary>
		/// Items matching every condition, sorted on the index's range attribute (the table's
		/// when no index is named), ascending when forward, at most limit of them when limit is
		/// above 0. Items whose playerid is excludePlayerId are left out.
		/// </summary>
		public List<Dictionary<string, string>> Query(string table, string index, IList<KeyCondition> conditions,
			bool forward, int limit, string excludePlayerId)
		{
			lock (mLock)
			{
				TableSchema schema = Schema(table);
				string sortKey = schema.RangeKey;
				string indexKey;
				if (!string.IsNullOrEmpty(index) && schema.IndexRangeKeys.TryGetValue(index, out indexKey))
				{
					sortKey = indexKey;
				}

				List<Dictionary<string, string>> found = new List<Dictionary<string, string>>();
				// Every row is scanned, and a condition may name any attribute. A DynamoDB Query
				// instead needs an equality condition on the hash key and takes conditions on the
				// range key only.
				foreach (Dictionary<string, string> item in Rows(table))
				{
					if (!string.IsNullOrEmpty(excludePlayerId) && Value(item, "playerid") == excludePlayerId)
					{
						continue;
					}
					if (conditions.All(c => Matches(item, c)))
					{
						found.Add(new Dictionary<string, string>(item));
					}
				}
				if (sortKey != null)
				{
					found.Sort((a, b) => CompareValues(Value(a, sortKey), Value(b, sortKey)));
					if (!forward)
					{
						found.Reverse();
					}
				}
				if (limit > 0 && found.Count > limit)
				{
					found.RemoveRange(limit, found.Count - limit);
				}
				return found;
			}
		}

		void Save()
		{
			if (mDataPath != null)
			{
				File.WriteAllText(mDataPath, JsonSerializer.Serialize(mTables, new JsonSerializerOptions { WriteIndented = true }));
			}
		}

		List<Dictionary<string, string>> Rows(string table)
		{
			List<Dictionary<string, string>> rows;
			if (!mTables.TryGetValue(table ?? string.Empty, out rows))
			{
				rows = new List<Dictionary<string, string>>();
				mTables[table ?? string.Empty] = rows;
			}
			return rows;
		}

		static Dictionary<string, string> Find(List<Dictionary<string, string>> rows, TableSchema schema, Dictionary<string, string> key)
		{
			foreach (Dictionary<string, string> row in rows)
			{
				if (schema.KeyAttributes.All(k => Value(row, k) == Value(key, k)))
				{
					return row;
				}
			}
			return null;
		}

		static string Value(Dictionary<string, string> item, string attribute)
		{
			string value;
			return item.TryGetValue(attribute, out value) ? value : null;
		}

		static bool Matches(Dictionary<string, string> item, KeyCondition condition)
		{
			string value = Value(item, condition.Attribute);
			if (value == null)
			{
				return false;
			}
			int cmp = CompareValues(value, condition.Value);
			switch ((condition.Operator ?? string.Empty).ToUpperInvariant())
			{
			case "EQ": return cmp == 0;
			case "NE": return cmp != 0;
			case "LT": return cmp < 0;
			case "LE": return cmp <= 0;
			case "GT": return cmp > 0;
			case "GE": return cmp >= 0;
			case "BEGINS_WITH": return value.StartsWith(condition.Value ?? string.Empty, StringComparison.Ordinal);
			default: return false;
			}
		}

		// Numbers compare as numbers, everything else by ordinal string order.
		static int CompareValues(string a, string b)
		{
			decimal da, db;
			if (a != null && b != null && TryNumber(a, out da) && TryNumber(b, out db))
			{
				return da.CompareTo(db);
			}
			return string.CompareOrdinal(a, b);
		}

		static bool TryNumber(string text, out decimal number)
		{
			return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		}

		static void Apply(Dictionary<string, string> item, AttributeUpdate update)
		{
			string current = Value(item, update.Attribute);
			switch ((update.Action ?? string.Empty).ToUpperInvariant())
			{
			case "ADD":
			{
				decimal a, b;
				if (current == null)
				{
					item[update.Attribute] = update.Value ?? string.Empty;
				}
				else if (!IsSet(current) && !IsSet(update.Value) && TryNumber(current, out a) && TryNumber(update.Value, out b))
				{
					item[update.Attribute] = (a + b).ToString(CultureInfo.InvariantCulture);
				}
				else
				{
					List<string> elements = SetElements(current);
					foreach (string element in SetElements(update.Value))
					{
						if (!elements.Contains(element))
						{
							elements.Add(element);
						}
					}
					item[update.Attribute] = JoinSet(elements);
				}
			}
				break;
			case "DELETE":
			{
				List<string> remove = SetElements(update.Value);
				if (current == null || remove.Count == 0)
				{
					item.Remove(update.Attribute);
				}
				else
				{
					List<string> elements = SetElements(current);
					elements.RemoveAll(e => remove.Contains(e));
					if (elements.Count == 0)
					{
						item.Remove(update.Attribute);
					}
					else
					{
						item[update.Attribute] = JoinSet(elements);
					}
				}
			}
				break;
			default: // PUT
				item[update.Attribute] = update.Value ?? string.Empty;
				break;
			}
		}

		static bool IsSet(string value)
		{
			return value != null && value.Contains(SetSeparator);
		}

		static List<string> SetElements(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return new List<string>();
			}
			return value.Split(new string[] { SetSeparator }, StringSplitOptions.RemoveEmptyEntries).ToList();
		}

		static string JoinSet(List<string> elements)
		{
			return string.Concat(elements.Select(e => e + SetSeparator));
		}
	}
}

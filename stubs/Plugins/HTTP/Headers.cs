// Stand-in for the HTTP web-request library (UnityHTTP-style): request and response headers.
using System;
using System.Collections.Generic;

namespace HTTP
{
    /// <summary>
    /// Header names are case-insensitive; a name may carry several values.
    /// </summary>
    public class Headers
    {
        private readonly Dictionary<string, List<string>> values = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public void Add(string name, string value)
        {
            List<string> list;
            if (!values.TryGetValue(name, out list))
            {
                list = new List<string>();
                values[name] = list;
            }
            list.Add(value);
        }

        public void Set(string name, string value)
        {
            values[name] = new List<string> { value };
        }

        public List<string> GetAll(string name)
        {
            List<string> list;
            return values.TryGetValue(name, out list) ? new List<string>(list) : new List<string>();
        }

        public ICollection<string> Keys
        {
            get { return values.Keys; }
        }
    }
}

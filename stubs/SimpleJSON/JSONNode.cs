// Stands in for SimpleJSON: a JSON node tree whose parsing and writing are handed to Newtonsoft.Json (JToken).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SimpleJSON
{
    /// <summary>
    /// A node of a parsed document. Looking up a key or index that is not there gives a "missing"
    /// node: it compares equal to null, has Count 0, an empty Value, prints as empty text (ToString;
    /// a null stored in a document prints "null"), and is created in its parent when it is written
    /// to (Value, AsArray).
    /// </summary>
    public class JSONNode
    {
        JToken token;
        readonly JSONNode parent;
        readonly string parentKey;

        JSONNode(JToken token, JSONNode parent, string parentKey)
        {
            this.token = token;
            this.parent = parent;
            this.parentKey = parentKey;
        }

        static JSONNode Wrap(JToken token)
        {
            return token == null ? null : new JSONNode(token, null, null);
        }

        bool IsNullLike
        {
            get { return token == null || token.Type == JTokenType.Null; }
        }

        public static JSONNode Parse(string aJSON)
        {
            if (aJSON == null)
            {
                throw new ArgumentNullException("aJSON");
            }
            if (aJSON.Trim().Length == 0)
            {
                return null;
            }
            using (var reader = new JsonTextReader(new StringReader(aJSON)) { DateParseHandling = DateParseHandling.None })
            {
                // Which text parses, and which exception bad text throws, follow Newtonsoft's
                // JsonTextReader here rather than SimpleJSON's own parser.
                JToken token = JToken.ReadFrom(reader);
                while (reader.Read())
                {
                    if (reader.TokenType != JsonToken.Comment)
                    {
                        throw new JsonReaderException("Unexpected content after the JSON value.");
                    }
                }
                return Wrap(token);
            }
        }

        public JSONNode this[string aKey]
        {
            get
            {
                var obj = token as JObject;
                JToken child = obj != null ? obj[aKey] : null;
                return new JSONNode(child, obj != null || token == null ? this : null, aKey);
            }
            set
            {
                JObject obj = token as JObject ?? Create(new JObject()) as JObject;
                if (obj == null)
                {
                    return;
                }
                obj[aKey] = value == null || value.token == null ? JValue.CreateNull() : value.token;
            }
        }

        /// <summary>Element of an array, or the value of an object's property at that position.</summary>
        public JSONNode this[int aIndex]
        {
            get
            {
                JToken child = null;
                if (token is JArray array && aIndex >= 0 && aIndex < array.Count)
                {
                    child = array[aIndex];
                }
                else if (token is JObject obj && aIndex >= 0 && aIndex < obj.Count)
                {
                    int i = 0;
                    foreach (var property in obj.Properties())
                    {
                        if (i++ == aIndex)
                        {
                            child = property.Value;
                            break;
                        }
                    }
                }
                return new JSONNode(child, null, null);
            }
        }

        public string Value
        {
            get
            {
                var value = token as JValue;
                if (value == null)
                {
                    return string.Empty;
                }
                switch (value.Type)
                {
                    case JTokenType.Null:
                        return "null";
                    case JTokenType.Boolean:
                        return (bool)value.Value ? "true" : "false";
                    default:
                        return Convert.ToString(value.Value, CultureInfo.InvariantCulture);
                }
            }
            set
            {
                if (token is JValue existing)
                {
                    existing.Value = value;
                }
                else if (token == null)
                {
                    Create(new JValue(value));
                }
            }
        }

        public int Count
        {
            get
            {
                var container = token as JContainer;
                return container is JArray || container is JObject ? container.Count : 0;
            }
        }

        /// <summary>This node when it is an array; a missing node becomes an empty array in its parent.</summary>
        public JSONNode AsArray
        {
            get
            {
                if (token == null)
                {
                    Create(new JArray());
                }
                return token is JArray ? this : null;
            }
        }

        /// <summary>Property names of an object; an array gives one entry per element.</summary>
        public IEnumerable<string> keys
        {
            get
            {
                if (token is JObject obj)
                {
                    foreach (var property in obj.Properties())
                    {
                        yield return property.Name;
                    }
                }
                else if (token is JArray array)
                {
                    for (int i = 0; i < array.Count; i++)
                    {
                        yield return i.ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
        }

        // Puts a missing node into the object it was looked up in, under its key.
        JToken Create(JToken value)
        {
            if (token != null)
            {
                return null;
            }
            if (parent != null && parentKey != null)
            {
                var owner = parent.token as JObject ?? parent.Create(new JObject()) as JObject;
                if (owner == null)
                {
                    return null;
                }
                owner[parentKey] = value;
                value = owner[parentKey];
            }
            token = value;
            return token;
        }

        public override string ToString()
        {
            return token == null ? string.Empty : token.ToString(Formatting.None);
        }

        /// <summary>Indented text, aIndent spaces a level.</summary>
        public string ToString(int aIndent)
        {
            if (token == null)
            {
                return "null";
            }
            using (var text = new StringWriter(CultureInfo.InvariantCulture))
            using (var writer = new JsonTextWriter(text) { Formatting = Formatting.Indented, Indentation = aIndent, IndentChar = ' ' })
            {
                token.WriteTo(writer);
                writer.Flush();
                return text.ToString();
            }
        }

        public static implicit operator string(JSONNode d)
        {
            return d == null ? null : d.Value;
        }

        /// <summary>A string value node, e.g. to write a text into an object: node["key"] = "text".</summary>
        public static implicit operator JSONNode(string s)
        {
            return new JSONNode(new JValue(s), null, null);
        }

        public static bool operator ==(JSONNode a, object b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            bool aNull = ReferenceEquals(a, null) || a.IsNullLike;
            if (b == null)
            {
                return aNull;
            }
            var other = b as JSONNode;
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (aNull || other.IsNullLike)
            {
                return aNull && other.IsNullLike;
            }
            return ReferenceEquals(a.token, other.token);
        }

        public static bool operator !=(JSONNode a, object b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj;
        }

        public override int GetHashCode()
        {
            return token == null ? 0 : token.GetHashCode();
        }
    }

    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            return JSONNode.Parse(aJSON);
        }
    }
}

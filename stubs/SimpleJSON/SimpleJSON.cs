// Stand-in for SimpleJSON as the App42 Unity SDK bundles it (namespace SimpleJSON, node class JObject):
// JSON.Parse and a node with indexers by key and index, Count and Value, backed by System.Text.Json.
using System.Text.Json.Nodes;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JObject Parse(string aJSON)
		{
			return new JObject(JsonNode.Parse(aJSON));
		}
	}

	/// <summary>A node; a missing key or index gives an empty node (Count 0, Value "").</summary>
	public class JObject
	{
		readonly JsonNode m_node;

		internal JObject(JsonNode node)
		{
			m_node = node;
		}

		public virtual JObject this[string aKey]
		{
			get
			{
				JsonObject o = m_node as JsonObject;
				JsonNode child;
				return new JObject(o != null && o.TryGetPropertyValue(aKey, out child) ? child : null);
			}
		}

		public virtual JObject this[int aIndex]
		{
			get
			{
				JsonArray a = m_node as JsonArray;
				return new JObject(a != null && aIndex >= 0 && aIndex < a.Count ? a[aIndex] : null);
			}
		}

		/// <summary>Items of an array, members of an object, 0 otherwise.</summary>
		public virtual int Count
		{
			get
			{
				if (m_node is JsonArray) return ((JsonArray)m_node).Count;
				if (m_node is JsonObject) return ((JsonObject)m_node).Count;
				return 0;
			}
		}

		/// <summary>The text of a string, number or bool value; "" otherwise.</summary>
		public virtual string Value
		{
			get
			{
				JsonValue v = m_node as JsonValue;
				if (v == null) return "";
				string s;
				return v.TryGetValue(out s) ? s : v.ToJsonString();
			}
		}

		public override string ToString()
		{
			return m_node == null ? "" : m_node.ToJsonString();
		}
	}
}

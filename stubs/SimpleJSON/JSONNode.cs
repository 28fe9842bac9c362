// Stand-in for SimpleJSON's JSONNode: a real reader that hands the text on to System.Text.Json and gives
// a node's members by key or index, as a bool, an int or a string.
using System.Text.Json;

namespace SimpleJSON {
	public class JSONNode {
		readonly JsonElement element;
		readonly bool exists;

		JSONNode (JsonElement element, bool exists) {
			this.element = element;
			this.exists = exists;
		}

		public static JSONNode Parse (string aJSON) {
			using (JsonDocument doc = JsonDocument.Parse(aJSON))
				return new JSONNode(doc.RootElement.Clone(), true);
		}

		// A missing member gives an empty node: null as a string, false, 0.
		public JSONNode this[string aKey] {
			get {
				JsonElement member;
				if (exists && element.ValueKind == JsonValueKind.Object && element.TryGetProperty(aKey, out member))
					return new JSONNode(member, true);
				return new JSONNode(default(JsonElement), false);
			}
		}

		// An array's element, or an object's member in the order written.
		public JSONNode this[int aIndex] {
			get {
				if (exists && aIndex >= 0) {
					if (element.ValueKind == JsonValueKind.Array && aIndex < element.GetArrayLength())
						return new JSONNode(element[aIndex], true);
					if (element.ValueKind == JsonValueKind.Object) {
						int i = 0;
						foreach (JsonProperty p in element.EnumerateObject())
							if (i++ == aIndex) return new JSONNode(p.Value, true);
					}
				}
				return new JSONNode(default(JsonElement), false);
			}
		}

		string Value {
			get {
				if (!exists || element.ValueKind == JsonValueKind.Null) return null;
				return element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText();
			}
		}

		public bool AsBool {
			get {
				bool v;
				return bool.TryParse(Value, out v) ? v : !string.IsNullOrEmpty(Value);
			}
		}

		public int AsInt {
			get {
				int v;
				return int.TryParse(Value, out v) ? v : 0;
			}
		}

		public static implicit operator string (JSONNode aNode) {
			return aNode == null ? null : aNode.Value;
		}
	}
}

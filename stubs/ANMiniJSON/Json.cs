// Stand-in for ANMiniJSON: hands on to System.Text.Json; objects come as Dictionary<string, object>,
// arrays as List<object>, integers as long, other numbers as double; text that isn't JSON gives null.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace ANMiniJSON {

	public static class Json {
		public static object Deserialize(string json) {
			try {
				using (JsonDocument document = JsonDocument.Parse(json))
					return Convert(document.RootElement);
			} catch (JsonException) {
				return null;
			}
		}

		static object Convert(JsonElement e) {
			switch (e.ValueKind) {
				case JsonValueKind.Object:
					return e.EnumerateObject().ToDictionary(p => p.Name, p => Convert(p.Value));
				case JsonValueKind.Array:
					return e.EnumerateArray().Select(Convert).ToList();
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					long whole;
					return e.TryGetInt64(out whole) ? (object)whole : e.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}

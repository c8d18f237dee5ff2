// Stand-in for MiniJSON: Deserialize gives Dictionary<string, object>, List<object>, string, long,
// double, bool or null, and null for text that is not JSON. The parsing is System.Text.Json's.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace MiniJSON
{
	public static class Json
	{
		public static object Deserialize (string json)
		{
			try {
				using (JsonDocument document = JsonDocument.Parse (json))
					return Convert (document.RootElement);
			} catch (JsonException) {
				return null;
			}
		}

		private static object Convert (JsonElement element)
		{
			switch (element.ValueKind) {
			case JsonValueKind.Object:
				return element.EnumerateObject ().ToDictionary (p => p.Name, p => Convert (p.Value));
			case JsonValueKind.Array:
				return element.EnumerateArray ().Select (Convert).ToList ();
			case JsonValueKind.String:
				return element.GetString ();
			case JsonValueKind.Number:
				long integer;
				return element.TryGetInt64 (out integer) ? (object)integer : element.GetDouble ();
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

/* Stand-in for the JSONObject library: reads a JSON text through System.Text.Json.
 * */
using System.Text.Json;

public class JSONObject
{
	JsonElement element;
	// The value, when it is a string.
	public string str;

	public JSONObject (string text) : this (JsonDocument.Parse (text).RootElement)
	{
	}

	JSONObject (JsonElement element)
	{
		this.element = element;
		if (element.ValueKind == JsonValueKind.String) {
			str = element.GetString ();
		}
	}

	// The member's value; null when there is no such key.
	public JSONObject this [string key] {
		get { return element.ValueKind == JsonValueKind.Object && element.TryGetProperty (key, out JsonElement value) ? new JSONObject (value) : null; }
	}
}

// Stand-in for the JSONObject plug-in: not JSONObject; hands on to System.Text.Json.
using System.Text.Json.Nodes;

public class JSONObject
{
	public enum Type { OBJECT }
	readonly JsonObject node = new JsonObject ();
	public JSONObject (Type type) { }
	public void AddField (string name, string value) { node [name] = value; }
	public override string ToString () { return node.ToJsonString (); }
}

/*
 * Extension methods that encode to and decode from JSON through MiniJSON.
 */
using System.Collections.Generic;
using System.Collections;

public static class MiniJsonExtensions
{
	public static string toJson( this Hashtable obj )
	{
		return MiniJSON.jsonEncode(obj);
	}
	public static string toJson(this Dictionary<string,string> obj)
	{
		return MiniJSON.jsonEncode(obj);
	}
	public static ArrayList arrayListFromJson( this string json )
	{
		// Returns null when the decoded value is not an ArrayList, because of the as cast.
		return MiniJSON.jsonDecode(json) as ArrayList;
	}
	public static Hashtable hashtableFromJson(this string json)
	{
		return MiniJSON.jsonDecode(json) as Hashtable;
	}
}

/*
 * Typed getters over Hashtable that fall back to a default when the table is null, the key is
 * missing or the value has the wrong kind.
 */
using System;
using System.Collections;

public static class HashtableExtensions
{
    public static object GetObject(this Hashtable data, string key)
    {
        return (data != null && data.ContainsKey(key)) ? data[key] : null;
    }

    public static string GetString(this Hashtable o, string key, string defaultValue = null)
    {
        object result = GetObject(o, key);
        // Any non-null value is turned into text, so a stored number 5 comes back as "5".
        return (result != null) ? result.ToString() : defaultValue;
    }

    public static int GetInt(this Hashtable o, string key, int defaultValue = 0)
    {
        object result = GetObject(o, key);
        // Only primitive values convert, so the string "5" returns defaultValue. A double is
        // rounded by Convert.ToInt32.
        return (result != null && result.GetType().IsPrimitive) ? Convert.ToInt32(result) : defaultValue;
    }

    public static float GetFloat(this Hashtable o, string key, float defaultValue = 0)
    {
        object result = GetObject(o, key);
        return (result != null && result.GetType().IsPrimitive) ? (float)Convert.ToDouble(result) : defaultValue;
    }

    public static bool GetBool(this Hashtable o, string key, bool defaultValue = false)
    {
        object result = GetObject(o, key);
        // Numeric primitives also convert, with zero giving false and any other number giving
        // true.
        return (result != null && result.GetType().IsPrimitive) ? Convert.ToBoolean(result) : defaultValue;
    }

    public static bool HasAllKeys(this Hashtable o, params string[] keys)
    {
        // An empty key list returns true.
        for (int i = 0; i < keys.Length; ++i)
        {
            if (!o.ContainsKey(keys[i]))
                return false;
        }

        return true;
    }
}

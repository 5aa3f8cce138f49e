// Stand-in for the PlayerPrefsX helper: bool and array values kept in PlayerPrefs as text.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string name, bool defaultValue)
	{
		return PlayerPrefs.HasKey(name) ? PlayerPrefs.GetInt(name) == 1 : defaultValue;
	}

	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }

	/// <summary>The saved array, or an empty one when nothing is saved under the name.</summary>
	public static int[] GetIntArray(string key)
	{
		return Parts(key).Select(p => int.Parse(p, CultureInfo.InvariantCulture)).ToArray();
	}

	public static float[] GetFloatArray(string key)
	{
		return Parts(key).Select(p => float.Parse(p, CultureInfo.InvariantCulture)).ToArray();
	}

	public static void SetIntArray(string key, int[] values)
	{
		PlayerPrefs.SetString(key, string.Join(";", values.Select(v => v.ToString(CultureInfo.InvariantCulture))));
	}

	public static void SetFloatArray(string key, float[] values)
	{
		PlayerPrefs.SetString(key, string.Join(";", values.Select(v => v.ToString("R", CultureInfo.InvariantCulture))));
	}

	static string[] Parts(string key)
	{
		return PlayerPrefs.GetString(key, "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
	}
}

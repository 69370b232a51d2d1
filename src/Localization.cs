using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Looks up the text shown for a key in the current language. The key table is the text asset
/// Resources/Localization: comma-separated, a header row "KEY,&lt;language&gt;,..." and one row per
/// key. A field may be quoted ("..." with "" for a quote), and \n in a text stands for a line break.
/// </summary>
public static class Localization
{
	static Dictionary<string, string[]> table;
	static List<string> languages;
	static string currentLanguage = "English";

	/// <summary>
	/// The language texts are returned in. A language the table has no column for reads the first
	/// language column (English).
	/// </summary>
	public static string language
	{
		get { return currentLanguage; }
		set { currentLanguage = value; }
	}

	/// <summary>
	/// Returns the text for key in the current language, or key itself when the table has no
	/// text for it.
	/// </summary>
	public static string Get(string key)
	{
		if (string.IsNullOrEmpty(key))
			return key;
		string text;
		if (TryGet(key, out text))
			return text;
		return key;
	}

	/// <summary>
	/// Returns the text for key with every oldValue in it replaced by newValue, for example the
	/// "XX" of a download message replaced by its size.
	/// </summary>
	public static string ReplaceLocalize(string key, string oldValue, string newValue)
	{
		return Get(key).Replace(oldValue, newValue);
	}

	/// <summary>
	/// Localizes a text that carries a value, such as an upgrade's info line. The first number in
	/// the text is taken out and replaced by "XX" to make the key; the number is put back into
	/// that key's text. A text the table has no entry for, either way, comes back unchanged.
	/// </summary>
	public static string LocalizeAndReplaceVal(string text)
	{
		if (string.IsNullOrEmpty(text))
			return text;
		string localized;
		Match value = Regex.Match(text, @"\d+(\.\d+)?");
		if (value.Success)
		{
			string key = text.Substring(0, value.Index) + "XX" + text.Substring(value.Index + value.Length);
			if (TryGet(key, out localized))
				return localized.Replace("XX", value.Value);
		}
		if (TryGet(text, out localized))
			return localized;
		return text;
	}

	static bool TryGet(string key, out string text)
	{
		Load();
		text = null;
		string[] row;
		if (!table.TryGetValue(key, out row))
			return false;
		int column = languages.IndexOf(currentLanguage);
		if (column < 0)
			column = 0;
		if (column >= row.Length || string.IsNullOrEmpty(row[column]))
			return false;
		text = row[column];
		return true;
	}

	static void Load()
	{
		if (table != null)
			return;
		table = new Dictionary<string, string[]>();
		languages = new List<string>();
		TextAsset asset = Resources.Load<TextAsset>("Localization");
		if (asset == null)
			return;
		List<List<string>> rows = ReadCSV(asset.text);
		if (rows.Count == 0)
			return;
		for (int i = 1; i < rows[0].Count; i++)
			languages.Add(rows[0][i].Trim());
		for (int r = 1; r < rows.Count; r++)
		{
			List<string> fields = rows[r];
			if (fields.Count < 2 || string.IsNullOrEmpty(fields[0]))
				continue;
			string[] texts = new string[fields.Count - 1];
			for (int i = 1; i < fields.Count; i++)
				texts[i - 1] = fields[i].Replace("\\n", "\n");
			table[fields[0].Trim()] = texts;
		}
	}

	/// <summary>
	/// Splits CSV text into rows of fields; ServerControlLocalization reads its data with it too.
	/// </summary>
	public static List<List<string>> ReadCSV(string text)
	{
		List<List<string>> rows = new List<List<string>>();
		List<string> fields = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (quoted)
			{
				if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
				{
					field.Append('"');
					i++;
				}
				else if (c == '"')
					quoted = false;
				else
					field.Append(c);
			}
			else if (c == '"')
				quoted = true;
			else if (c == ',')
			{
				fields.Add(field.ToString());
				field.Length = 0;
			}
			else if (c == '\n' || c == '\r')
			{
				if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
					i++;
				fields.Add(field.ToString());
				field.Length = 0;
				rows.Add(fields);
				fields = new List<string>();
			}
			else
				field.Append(c);
		}
		if (field.Length > 0 || fields.Count > 0)
		{
			fields.Add(field.ToString());
			rows.Add(fields);
		}
		return rows;
	}
}

using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Translations of the server-controlled store texts. The data is a CSV: the first row is "KEY"
/// followed by the language names, every other row a key followed by its text in each language.
/// Fields may be quoted ("..."), with "" for a quote inside. Get returns the text of the key in
/// the current language, or the key itself when there is none.
/// </summary>
public static class ServerControlLocalization
{
    public static string language = "English";

    static string[] languages = new string[0];
    static Dictionary<string, string[]> texts = new Dictionary<string, string[]>();

    /// <summary>
    /// Loads the CSV; with merge the rows are added to what is loaded, otherwise they replace it.
    /// </summary>
    public static void LoadCSV(byte[] bytes, bool merge)
    {
        List<List<string>> rows = Localization.ReadCSV(Encoding.UTF8.GetString(bytes));
        if (rows.Count == 0)
            return;

        if (!merge)
            texts.Clear();

        List<string> header = rows[0];
        languages = header.GetRange(1, header.Count - 1).ToArray();

        for (int r = 1; r < rows.Count; r++)
        {
            List<string> row = rows[r];
            if (row.Count == 0 || string.IsNullOrEmpty(row[0]))
                continue;
            string[] values = new string[languages.Length];
            for (int c = 0; c < languages.Length; c++)
                values[c] = c + 1 < row.Count ? row[c + 1] : string.Empty;
            texts[row[0]] = values;
        }
    }

    public static string Get(string key)
    {
        if (string.IsNullOrEmpty(key))
            return key;

        string[] values;
        if (!texts.TryGetValue(key, out values))
            return key;

        int column = Array.IndexOf(languages, language);
        if (column < 0)
            column = 0;
        if (column >= values.Length || string.IsNullOrEmpty(values[column]))
            return key;
        return values[column];
    }
}

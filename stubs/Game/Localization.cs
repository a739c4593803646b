// Stand-in for the game's localization: words added by key, and text whose $tokens are swapped
// for them.
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class Localization
{
    public static Localization instance { get; } = new Localization();

    private readonly Dictionary<string, string> _words = new Dictionary<string, string>();

    public void AddWord(string key, string value)
    {
        _words[key] = value;
    }

    /// <summary>
    /// A token with no word stays as it is.
    /// </summary>
    public string Localize(string text)
    {
        return Regex.Replace(text, @"\$(\w+)", match => _words.TryGetValue(match.Groups[1].Value, out string word) ? word : match.Value);
    }
}

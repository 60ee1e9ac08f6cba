// Stand-in of Unity's PlayerPrefs: whole numbers kept in a plain text file in the working folder,
// one "key<TAB>value" a line, written on each change.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public static class PlayerPrefs
{
    public const string FileName = "PlayerPrefs.txt";
    private static Dictionary<string, int> _values;

    private static Dictionary<string, int> Values
    {
        get
        {
            if (_values == null)
            {
                _values = File.Exists(FileName)
                    ? File.ReadAllLines(FileName).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                    : new Dictionary<string, int>();
            }
            return _values;
        }
    }

    public static int GetInt(string key, int defaultValue)
    {
        int value;
        return Values.TryGetValue(key, out value) ? value : defaultValue;
    }

    public static void SetInt(string key, int value)
    {
        Values[key] = value;
        File.WriteAllLines(FileName, Values.Select(p => p.Key + "\t" + p.Value));
    }
}

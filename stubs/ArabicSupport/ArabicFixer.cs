// Stands in for the ArabicSupport plugin: joins Arabic letters into their presentation forms and orders the text for left-to-right display.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        // Letters in the order of the Arabic Presentation Forms-B block (from U+FE80), each with the
        // number of forms it has there: 1 = isolated only (does not join), 2 = isolated and final
        // (joins to the letter before it only), 4 = isolated, final, initial, medial (joins both ways).
        static readonly int[,] Letters =
        {
            { 0x0621, 1 }, { 0x0622, 2 }, { 0x0623, 2 }, { 0x0624, 2 }, { 0x0625, 2 }, { 0x0626, 4 },
            { 0x0627, 2 }, { 0x0628, 4 }, { 0x0629, 2 }, { 0x062A, 4 }, { 0x062B, 4 }, { 0x062C, 4 },
            { 0x062D, 4 }, { 0x062E, 4 }, { 0x062F, 2 }, { 0x0630, 2 }, { 0x0631, 2 }, { 0x0632, 2 },
            { 0x0633, 4 }, { 0x0634, 4 }, { 0x0635, 4 }, { 0x0636, 4 }, { 0x0637, 4 }, { 0x0638, 4 },
            { 0x0639, 4 }, { 0x063A, 4 }, { 0x0641, 4 }, { 0x0642, 4 }, { 0x0643, 4 }, { 0x0644, 4 },
            { 0x0645, 4 }, { 0x0646, 4 }, { 0x0647, 4 }, { 0x0648, 2 }, { 0x0649, 2 }, { 0x064A, 4 },
        };

        const char Lam = '\u0644';
        const char Tatweel = '\u0640';

        // letter -> (first presentation form, number of forms)
        static readonly Dictionary<char, (char first, int forms)> Forms = BuildForms();

        // alef variant after lam -> isolated form of the lam-alef ligature (the final form follows it)
        static readonly Dictionary<char, char> LamAlef = new Dictionary<char, char>
        {
            { '\u0622', '\uFEF5' }, { '\u0623', '\uFEF7' }, { '\u0625', '\uFEF9' }, { '\u0627', '\uFEFB' },
        };

        static Dictionary<char, (char, int)> BuildForms()
        {
            var forms = new Dictionary<char, (char, int)>();
            int code = 0xFE80;
            for (int i = 0; i < Letters.GetLength(0); i++)
            {
                forms[(char)Letters[i, 0]] = ((char)code, Letters[i, 1]);
                code += Letters[i, 1];
            }
            return forms;
        }

        public static string Fix(string str)
        {
            return Fix(str, false, false);
        }

        /// <summary>
        /// Shapes and orders every line of the text. Tashkeel (the vowel marks) is dropped unless
        /// showTashkeel is set; Western digits become Arabic-Indic digits only when useHinduNumbers is set.
        /// Text without Arabic letters comes back unchanged.
        /// </summary>
        public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
        {
            if (string.IsNullOrEmpty(str) || !HasArabic(str))
            {
                return str;
            }
            string[] lines = str.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = Order(Shape(lines[i], showTashkeel, useHinduNumbers));
            }
            return string.Join("\n", lines);
        }

        static bool HasArabic(string s)
        {
            foreach (char c in s)
            {
                if (c >= '\u0600' && c <= '\u06FF') return true;
            }
            return false;
        }

        static bool IsTashkeel(char c)
        {
            return (c >= '\u064B' && c <= '\u065F') || c == '\u0670';
        }

        // Can this letter connect to the letter that follows it (in reading order)?
        static bool JoinsForward(char c)
        {
            return c == Tatweel || (Forms.TryGetValue(c, out var f) && f.forms == 4);
        }

        // Can this letter connect to the letter before it?
        static bool JoinsBackward(char c)
        {
            return c == Tatweel || (Forms.TryGetValue(c, out var f) && f.forms >= 2);
        }

        // Replaces each letter by its isolated/final/initial/medial form, lam-alef by its ligature.
        static string Shape(string line, bool showTashkeel, bool useHinduNumbers)
        {
            var letters = new List<char>();
            var marks = new List<string>();     // tashkeel kept after each letter
            foreach (char c in line)
            {
                if (IsTashkeel(c))
                {
                    if (showTashkeel && letters.Count > 0) marks[marks.Count - 1] += c;
                    continue;
                }
                letters.Add(useHinduNumbers && c >= '0' && c <= '9' ? (char)('\u0660' + (c - '0')) : c);
                marks.Add(string.Empty);
            }

            var sb = new StringBuilder(line.Length);
            for (int i = 0; i < letters.Count; i++)
            {
                char c = letters[i];
                bool prevJoins = i > 0 && JoinsForward(letters[i - 1]);
                if (c == Lam && i + 1 < letters.Count && LamAlef.TryGetValue(letters[i + 1], out char ligature))
                {
                    sb.Append(prevJoins ? (char)(ligature + 1) : ligature).Append(marks[i]).Append(marks[i + 1]);
                    i++;
                    continue;
                }
                if (!Forms.TryGetValue(c, out var f))
                {
                    sb.Append(c).Append(marks[i]);
                    continue;
                }
                bool nextJoins = f.forms == 4 && i + 1 < letters.Count && JoinsBackward(letters[i + 1]);
                prevJoins = prevJoins && f.forms >= 2;
                int form = prevJoins && nextJoins ? 3 : nextJoins ? 2 : prevJoins ? 1 : 0;
                sb.Append((char)(f.first + form)).Append(marks[i]);
            }
            return sb.ToString();
        }

        enum Dir { Rtl, Ltr, Neutral }

        static Dir DirectionOf(char c)
        {
            if ((c >= '\u0600' && c <= '\u06FF' && !(c >= '\u0660' && c <= '\u0669') && !(c >= '\u06F0' && c <= '\u06F9'))
                || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF'))
            {
                return Dir.Rtl;
            }
            if (char.IsLetterOrDigit(c) || char.IsSurrogate(c))
            {
                return Dir.Ltr;
            }
            return Dir.Neutral;
        }

        static char Mirror(char c)
        {
            switch (c)
            {
                case '(': return ')';
                case ')': return '(';
                case '[': return ']';
                case ']': return '[';
                case '{': return '}';
                case '}': return '{';
                case '<': return '>';
                case '>': return '<';
                default: return c;
            }
        }

        // Lays a right-to-left line out for left-to-right display: the line is reversed as a whole,
        // except that runs of Latin letters and digits (with the spaces or punctuation between them)
        // keep their own order. Brackets outside those runs are mirrored.
        static string Order(string line)
        {
            int n = line.Length;
            var ltr = new bool[n];
            int lastLtr = -1;
            for (int i = 0; i < n; i++)
            {
                Dir d = DirectionOf(line[i]);
                if (d == Dir.Ltr)
                {
                    // neutrals between two left-to-right characters belong to the same run
                    if (lastLtr >= 0)
                    {
                        bool onlyNeutrals = true;
                        for (int k = lastLtr + 1; k < i; k++)
                        {
                            if (DirectionOf(line[k]) != Dir.Neutral) { onlyNeutrals = false; break; }
                        }
                        if (onlyNeutrals)
                        {
                            for (int k = lastLtr + 1; k < i; k++) ltr[k] = true;
                        }
                    }
                    ltr[i] = true;
                    lastLtr = i;
                }
                else if (d == Dir.Rtl)
                {
                    lastLtr = -1;
                }
            }

            var sb = new StringBuilder(n);
            int j = n - 1;
            while (j >= 0)
            {
                if (ltr[j])
                {
                    int end = j;
                    while (j >= 0 && ltr[j]) j--;
                    sb.Append(line, j + 1, end - j);
                }
                else
                {
                    // a letter keeps its vowel marks after it
                    int mark = j;
                    while (j > 0 && IsTashkeel(line[j])) j--;
                    sb.Append(Mirror(line[j])).Append(line, j + 1, mark - j);
                    j--;
                }
            }
            return sb.ToString();
        }
    }
}

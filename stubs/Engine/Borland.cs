// Stand-in for the report engine's Delphi runtime (Borland.Vcl, Borland.Delphi): only the members
// that the site calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Borland.Vcl
{
    /// <summary>
    /// A list of strings with Delphi's name=value access (Values) and delimited text; the items
    /// are enumerated as strings.
    /// </summary>
    public class TStrings : IEnumerable
    {
        protected readonly List<string> FLines = new List<string>();

        public char Delimiter { get; set; } = ',';

        public char QuoteChar { get; set; } = '"';

        public IEnumerator GetEnumerator() => FLines.GetEnumerator();

        /// <summary>The value of the line "name=value"; "" when no line has that name.</summary>
        public string get_Values(string name)
        {
            int index = IndexOfName(name);
            return index < 0 ? string.Empty : FLines[index].Substring(FLines[index].IndexOf('=') + 1);
        }

        /// <summary>Sets the line "name=value"; an empty value removes the line.</summary>
        public void set_Values(string name, string value)
        {
            int index = IndexOfName(name);
            if (string.IsNullOrEmpty(value))
            {
                if (index >= 0)
                    FLines.RemoveAt(index);
            }
            else if (index < 0)
                FLines.Add(name + "=" + value);
            else
                FLines[index] = name + "=" + value;
        }

        public int IndexOf(string line)
        {
            return FLines.FindIndex(l => string.Equals(l, line, StringComparison.OrdinalIgnoreCase));
        }

        private int IndexOfName(string name)
        {
            return FLines.FindIndex(l => l.IndexOf('=') > 0 && string.Equals(l.Substring(0, l.IndexOf('=')), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The lines joined by Delimiter; setting it splits on Delimiter, QuoteChar quoting.</summary>
        public string DelimitedText
        {
            get
            {
                return string.Join(Delimiter.ToString(), FLines.Select(l => l.IndexOfAny(new[] { Delimiter, QuoteChar, ' ' }) >= 0
                    ? QuoteChar + l.Replace(QuoteChar.ToString(), new string(QuoteChar, 2)) + QuoteChar : l));
            }
            set
            {
                FLines.Clear();
                if (string.IsNullOrEmpty(value))
                    return;
                var current = new StringBuilder();
                bool quoted = false;
                for (int i = 0; i < value.Length; i++)
                {
                    char c = value[i];
                    if (quoted)
                    {
                        if (c == QuoteChar && i + 1 < value.Length && value[i + 1] == QuoteChar)
                        {
                            current.Append(c);
                            i++;
                        }
                        else if (c == QuoteChar)
                            quoted = false;
                        else
                            current.Append(c);
                    }
                    else if (c == QuoteChar)
                        quoted = true;
                    else if (c == Delimiter)
                    {
                        FLines.Add(current.ToString());
                        current.Clear();
                    }
                    else
                        current.Append(c);
                }
                FLines.Add(current.ToString());
            }
        }
    }

    public class TStringList : TStrings
    {
    }
}

namespace Borland.Delphi
{
    /// <summary>A Delphi date; 0 (no date) converts to DateTime.MinValue.</summary>
    public struct TDateTime
    {
        private readonly DateTime FValue;

        public TDateTime(DateTime value)
        {
            FValue = value;
        }

        public DateTime ToDateTime(IFormatProvider provider) => FValue;
    }
}

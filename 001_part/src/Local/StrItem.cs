/*
 * Holds one row of a localization table and turns it back into a comma-separated line. The row has
 * a key, three metadata columns and five language columns, written in the order GetHeader lists
 * them. Only the language fields are quoted when needed; Key, Source, Context and Changes are
 * written as they are.
 */
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace 七日杀工具集.Local
{
    public class StrItem
    {
        public string Key { get; set; }
        public string Source { get; set; }
        public string Context { get; set; }
        public string Changes { get; set; }
        public string English { get; set; }
        public string French { get; set; }
        public string German { get; set; }
        public string Klingon { get; set; }
        public string Spanish { get; set; }

        /// <summary>
        /// Builds nine fields separated by commas, with no comma after the last. For example, an
        /// English value of Say "hi", ok becomes "Say ""hi"", ok". A null metadata field appends
        /// nothing, but a null language field makes Regex.Matches throw ArgumentNullException.
        /// </summary>
        public string ToStr()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Key).Append(",");
            sb.Append(Source).Append(",");
            sb.Append(Context).Append(",");
            sb.Append(Changes).Append(",");

            // A language field is wrapped in double quotes only when it contains a comma or a
            // quote, so that the comma is not read as a column break; a quote inside is doubled.
            if (Regex.Matches(English, "[,\"]").Count > 0)
            {
                sb.Append("\"").Append(English.Replace("\"", "\"\"")).Append("\",");
            }
            else
            {
                sb.Append(English).Append(",");
            }

            if (Regex.Matches(French, "[,\"]").Count > 0)
            {
                sb.Append("\"").Append(French.Replace("\"", "\"\"")).Append("\",");
            }
            else
            {
                sb.Append(French).Append(",");
            }

            if (Regex.Matches(German, "[,\"]").Count > 0)
            {
                sb.Append("\"").Append(German.Replace("\"", "\"\"")).Append("\",");
            }
            else
            {
                sb.Append(German).Append(",");
            }

            if (Regex.Matches(Klingon, "[,\"]").Count > 0)
            {
                sb.Append("\"").Append(Klingon.Replace("\"", "\"\"")).Append("\",");
            }
            else
            {
                sb.Append(Klingon).Append(",");
            }

            // Spanish is the last column, so neither branch adds a trailing comma.
            if (Regex.Matches(Spanish, "[,\"]").Count > 0)
            {
                sb.Append("\"").Append(Spanish.Replace("\"", "\"\"")).Append("\"");
            }
            else
            {
                sb.Append(Spanish);
            }

            return sb.ToString();
        }

        /// <summary>
        /// The column order here must stay in step with the append order in ToStr.
        /// </summary>
        public static string GetHeader()
        {
            string header = "Key,Source,Context,Changes,English,French,German,Klingon,Spanish";
            return header;
        }
    }
}

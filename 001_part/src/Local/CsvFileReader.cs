/*
 * Splits a UTF-8 text file into rows of string fields, one physical line per call. CsvFileReader
 * is a StreamReader whose ReadRow fills a CsvRow the caller passes in, so one row object can serve
 * a whole read loop.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace 七日杀工具集.Local
{
    /// <summary>
    /// CSV文件中的一行数据
    /// </summary>
    public class CsvRow : List<string>
    {
    }

    /// <summary>
    /// 按行读取UTF-8编码的CSV文件
    /// </summary>
    public class CsvFileReader : StreamReader
    {
        public CsvFileReader(string filename)
            : base(filename, Encoding.UTF8)
        {
        }

        /// <summary>
        /// 读取下一行到row中。字段以逗号分隔，以双引号开头的字段可含逗号，其中的""表示一个引号。
        /// </summary>
        /// <param name="row">接收字段的行</param>
        /// <returns>已到文件末尾时为false</returns>
        public bool ReadRow(CsvRow row)
        {
            string line = ReadLine();
            // ReadLine gives null only at the end of the stream, and the row is then left as it
            // was, so callers must stop on false and not read the row.
            if (line == null)
            {
                return false;
            }

            row.Clear();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c != '"')
                    {
                        field.Append(c);
                    }
                    else if (i + 1 < line.Length && line[i + 1] == '"')
                    {
                        // Inside quotes a doubled quote adds one quote and skips the second, so
                        // a""b becomes a"b; a single quote ends the quoting.
                        field.Append('"');
                        i++;
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (c == '"' && field.Length == 0)
                {
                    // A quote opens quoting only at the start of a field; anywhere else it is kept
                    // as an ordinary character.
                    quoted = true;
                }
                else if (c == ',')
                {
                    row.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
            // The last field has no comma after it, so it is added here; an empty line gives one
            // empty field, and a, gives two.
            row.Add(field.ToString());
            return true;
        }
    }
}

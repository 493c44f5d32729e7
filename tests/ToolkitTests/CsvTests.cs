/*
 * Checks that CsvFileReader splits quoted fields correctly and that a StrItem written by ToStr
 * reads back as the same nine columns.
 */
using System.IO;
using System.Text;
using Xunit;
using 七日杀工具集.Local;

namespace ToolkitTests
{
    public class CsvTests
    {
        [Fact]
        public void QuotedFieldsKeepCommasAndDoubledQuotesAndStrItemRoundTrips()
        {
            var item = new StrItem { Key = "k", Source = "s", Context = "", Changes = "", English = "He said \"One, two\"", French = "\"Un\" deux",
                German = "", Klingon = "", Spanish = "uno, dos" };
            string file = Path.GetTempFileName();
            // Written without a BOM so the first field is exactly "a". The trailing comma after
            // the third field yields a fourth, empty field, and doubled quotes collapse to one.
            File.WriteAllText(file, "a,\"b, c\",\"say \"\"hi\"\"\",\n" + item.ToStr() + "\n", new UTF8Encoding(false));
            using (var reader = new CsvFileReader(file))
            {
                var row = new CsvRow();
                Assert.True(reader.ReadRow(row));
                Assert.Equal(new[] { "a", "b, c", "say \"hi\"", "" }, row);
                Assert.True(reader.ReadRow(row));
                Assert.Equal(new[] { "k", "s", "", "", "He said \"One, two\"", "\"Un\" deux", "", "", "uno, dos" }, row);
                // ReadRow returns false once the file is exhausted.
                Assert.False(reader.ReadRow(row));
            }
        }
    }
}

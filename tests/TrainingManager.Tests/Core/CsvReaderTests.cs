using System.IO;
using TelreRo.Common.Csv;
using Xunit;

namespace TrainingManager.Tests.Core
{
    public class CsvReaderTests
    {
        static CachedCsvReader Reader(string text, char quote = '"') =>
            new CachedCsvReader(new StringReader(text), true, ',', quote, '"', '#', ValueTrimmingOptions.UnquotedOnly);

        [Fact]
        public void ReadsHeadersQuotesAndDistinctValues()
        {
            var csv = Reader("Name,Group\n# comment\n\"Smith, Ann\", Ops \n\"Say \"\"hi\"\"\",Ops\nLee,\"Lab\"\n");
            csv.MissingFieldAction = MissingFieldAction.ReplaceByEmpty;
            csv.ReadToEnd();
            Assert.Equal(new[] { "Name", "Group" }, csv.GetFieldHeaders());
            Assert.True(csv.ReadNextRecord());
            Assert.Equal("Smith, Ann", csv[0]);
            Assert.Equal("Ops", csv[1]);
            Assert.True(csv.ReadNextRecord());
            Assert.Equal("Say \"hi\"", csv[0]);
            Assert.Equal(new object[] { "Ops", "Lab" }, csv.GetDistinctValues(1).ToArray());
            csv.MoveToStart();
            int n = 0;
            while (csv.ReadNextRecord()) n++;
            Assert.Equal(3, n);
        }

        [Fact]
        public void MissingFieldsAndUnquotedFiles()
        {
            var csv = Reader("A,B\n1\n");
            Assert.Throws<MissingFieldCsvException>(() => csv.ReadNextRecord());
            csv = Reader("A,B\n1\n");
            csv.MissingFieldAction = MissingFieldAction.ReplaceByEmpty;
            Assert.True(csv.ReadNextRecord());
            Assert.Equal("", csv[1]);
            csv = Reader("A,B\n\"x,y\n", '\0');
            csv.ReadNextRecord();
            Assert.Equal("y", csv[1]);
        }
    }
}

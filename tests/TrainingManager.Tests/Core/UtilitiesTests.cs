using System.Data;
using TelreRo.Common;
using Xunit;

namespace TrainingManager.Tests.Core
{
    public class UtilitiesTests
    {
        [Fact]
        public void EscapesAndSanitizes()
        {
            Assert.Equal("O''Brien", Utilities.EscapeApostrophes("O'Brien"));
            var t = new DataTable();
            t.Columns.Add("Name");
            t.Rows.Add("50% O'Neil [*]");
            t.Rows.Add("50 ONeil");
            var v = new DataView(t) { RowFilter = "Name LIKE '%" + Utilities.EscapeSpecialCharactersFilter("% O'Neil [*]") + "%'" };
            Assert.Single(v);
            Assert.Equal("a_b_c_.txt", Utilities.SanitizeFilename("a/b:c?.txt", "_"));
        }

        [Fact]
        public void DataColumnChangedComparesOriginalValue()
        {
            var t = new DataTable();
            t.Columns.Add("Status_ID", typeof(int));
            t.Columns.Add("Name");
            var row = t.Rows.Add(5, "x");
            Assert.False(Utilities.DataColumnChanged(row, "Status_ID")); // added: no original
            t.AcceptChanges();
            row["Name"] = "y";
            Assert.False(Utilities.DataColumnChanged(row, "Status_ID"));
            row["Status_ID"] = 6;
            Assert.True(Utilities.DataColumnChanged(row, "Status_ID"));
        }
    }
}

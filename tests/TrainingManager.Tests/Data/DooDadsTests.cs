using System;
using System.Collections.Specialized;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.BLL;
using Xunit;

namespace TrainingManager.Tests.Data
{
    public class DooDadsTests : IClassFixture<DataDatabase>
    {
        private readonly DataDatabase _db;
        public DooDadsTests(DataDatabase db) { _db = db; }

        private Reports New() => new Reports(_db.ConnectionString);

        [Fact]
        public void LoadByPrimaryKey()
        {
            var r = New();
            Assert.True(r.LoadByPrimaryKey(2));
            Assert.Equal("Class Roster", r.REPORTNAME);
            Assert.Equal(1, r.PAGEBREAK);
            Assert.False(r.LoadByPrimaryKey(99));
        }

        [Fact]
        public void WhereWithConjunctionParenthesesAndOrder()
        {
            var r = New();
            r.Where.FOOTER.Value = "F1";
            r.Query.AddConjunction(WhereParameter.Conj.And);
            r.Query.OpenParenthesis();
            r.Where.HEADER.Value = "H1";
            r.Where.REPORTNAME.Value = "Class%";
            r.Where.REPORTNAME.Operator = WhereParameter.Operand.Like;
            r.Where.REPORTNAME.Conjuction = WhereParameter.Conj.Or;
            r.Query.CloseParenthesis();
            r.Query.OpenParenthesis();
            r.Query.CloseParenthesis();
            r.Query.AddOrderBy("REPORTNAME", WhereParameter.Dir.DESC);
            Assert.True(r.Query.Load());
            Assert.Equal(new[] { "Course Catalog", "Class Roster" }, r.DefaultView.Cast<System.Data.DataRowView>().Select(v => v["REPORTNAME"]));
            Assert.Equal(8, r.Query.ParameterCount);
        }

        [Fact]
        public void SaveGetsGeneratedIdThenUpdatesAndDeletes()
        {
            var r = New();
            r.AddNew();
            r.REPORTNAME = "Audit";
            r.Save();
            int id = r.REPORTID;
            Assert.True(id > 3);
            r.HEADER = "New header";
            r.Save();
            Assert.Equal("New header", _db.Scalar("SELECT HEADER FROM REPORTS WHERE REPORTID = " + id));
            r.MarkAsDeleted();
            r.Save();
            Assert.False(New().LoadByPrimaryKey(id));
        }

        [Fact]
        public void FailedSaveRaisesAndRollsBack()
        {
            var r = New();
            r.AddNew();
            r.REPORTNAME = "Kept back";
            r.AddNew();
            Assert.Throws<FbException>(() => r.Save());
            Assert.Equal(0, _db.Count("SELECT COUNT(*) FROM REPORTS WHERE REPORTNAME = 'Kept back'"));
            var partial = New();
            partial.Query.AddResultColumn("HEADER");
            partial.Query.Load();
            Assert.Throws<InvalidOperationException>(() => partial.Save());
        }

        [Fact]
        public void StoredProcedureAndScalar()
        {
            var r = New();
            Assert.True(r.LoadFromSql("REPORTSWITHHEADER", new ListDictionary { { "@HDR", "H1" } }));
            Assert.Equal(2, r.RowCount);
            Assert.Equal(3, Convert.ToInt32(r.LoadFromSqlScalar("SELECT COUNT(*) FROM REPORTS WHERE REPORTID <= 3")));
            Assert.Equal(3, r.LoadFromSqlScalar("REPORTCOUNT"));
        }

        private class ReportView : FirebirdSqlEntity
        {
            public ReportView(string cs) { ConnectionString = cs; QuerySource = MappingName = "REPORTVIEW"; }
        }

        [Fact]
        public void ViewWithDistinctResultColumn()
        {
            var v = new ReportView(_db.ConnectionString);
            v.Query.AddWhereParameter(new WhereParameter("REPORTID", null) { Value = 2, Operator = WhereParameter.Operand.LessThanOrEqual });
            v.Query.AddResultColumn("NAME");
            v.Query.Distinct = true;
            v.Sort = "NAME";
            Assert.True(v.Query.Load());
            Assert.Equal("REPORTVIEW", v.DefaultView.Table.TableName);
            Assert.Equal("CLASS ROSTER", v.GetColumn("NAME"));
            Assert.True(v.MoveNext());
            Assert.False(v.MoveNext());
        }
    }
}

using System;
using System.Data;
using SolvoRio.StdLib.DBHelper;
using Xunit;

namespace MasterTables.Tests
{
    public class DataLayerTests
    {
        private static PortOperatorDBCls OpenPortOperators()
        {
            PortOperatorDBCls sql = new PortOperatorDBCls();
            sql.SetPortOperatorSqlCommand();
            Assert.True(sql.OpenPortOperator(""), sql.GetErrorMsg);
            sql.ds.Tables["STUFFPT"].PrimaryKey = new[] { sql.ds.Tables["STUFFPT"].Columns["CODE"] };
            return sql;
        }

        [Fact]
        public void InsertUpdateAndDeleteAreSavedAndReadBack()
        {
            Db.Clear("STUFFPT");
            Db.Run("INSERT INTO STUFFPT(CODE, DESC1, PORT, STATION) VALUES ('OLD', 'Old one', 'PKG', 'B10')");
            PortOperatorDBCls sql = OpenPortOperators();
            DataTable table = sql.ds.Tables["STUFFPT"];
            DataRow added = table.NewRow();
            added["CODE"] = "NEW";
            added["DESCRIPTION"] = "New one";
            table.Rows.Add(added);
            table.Rows.Find("OLD")["DESCRIPTION"] = "Changed";
            Assert.True(sql.UpdateTable("STUFFPT"), sql.GetErrorMsg);

            Assert.True(sql.OpenPortOperator(""));
            Assert.Equal("Changed", table.Rows.Find("OLD")["DESCRIPTION"]);
            Assert.Equal("New one", table.Rows.Find("NEW")["DESCRIPTION"]);
            Assert.IsType<DateTime>(Db.Scalar("SELECT LAST_UPDATE FROM STUFFPT WHERE CODE = 'OLD'"));

            table.Rows.Find("OLD").Delete();
            Assert.True(sql.UpdateTable("STUFFPT"), sql.GetErrorMsg);
            Assert.True(sql.OpenPortOperator(""));
            Assert.Null(table.Rows.Find("OLD"));
            Assert.Equal(1, table.Rows.Count);
        }

        [Fact]
        public void ExcuteScalarIntCountsAKey()
        {
            Db.Clear("STUFFPT");
            Db.Run("INSERT INTO STUFFPT(CODE, DESC1) VALUES ('ONE', 'One')");
            PortOperatorDBCls sql = OpenPortOperators();
            int count = -1;
            Assert.True(sql.ExcuteScalarInt("select count(*) from  STUFFPT  where CODE ='one'", ref count), sql.GetErrorMsg);
            Assert.Equal(1, count);
        }

        [Fact]
        public void DuplicateKeyFailsWithItsMessage()
        {
            Db.Clear("STUFFPT");
            PortOperatorDBCls sql = OpenPortOperators();
            Db.Run("INSERT INTO STUFFPT(CODE, DESC1) VALUES ('DUP', 'Saved elsewhere')");
            DataRow row = sql.ds.Tables["STUFFPT"].NewRow();
            row["CODE"] = "DUP";
            sql.ds.Tables["STUFFPT"].Rows.Add(row);
            Assert.False(sql.UpdateTable("STUFFPT"));
            Assert.Contains("duplicate", sql.GetErrorMsg, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void FilterRefillsTheSameTableWithMatchingRowsOnly()
        {
            Db.Clear("SCN");
            Db.Run("INSERT INTO SCN(SCN, VESSELID, ETADate) VALUES ('S1', 'V1', '2026-12-13 08:00:00')",
                   "INSERT INTO SCN(SCN, VESSELID, ETADate) VALUES ('S2', 'V1', '2026-12-14 08:00:00')");
            SCNDBCls sql = new SCNDBCls();
            Assert.True(sql.OpenSCN(""), sql.GetErrorMsg);
            DataTable table = sql.ds.Tables["SCN"];
            table.PrimaryKey = new[] { table.Columns["SCN"] };

            Assert.True(sql.OpenSCN("WHERE ETADate >= '13/12/2026 00:00:00'  and ETADate<='13/12/2026 23:59:59'"), sql.GetErrorMsg);
            Assert.Same(table, sql.ds.Tables["SCN"]);
            Assert.Equal(1, table.Rows.Count);
            Assert.NotNull(table.Rows.Find("S1"));
            Assert.Equal(new DateTime(2026, 12, 13, 8, 0, 0), table.Rows.Find("S1")["ETA"]);
        }
    }
}

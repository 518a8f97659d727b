/*
 * Exercises the data classes directly, without forms. Each test empties its own tables through Db,
 * opens a DataSet through a data class, edits its DataTables in memory, then checks with plain SQL
 * what the update methods wrote. OpenPortOperators shows the call order these classes need: set
 * the SQL commands, then open, then give the table a key so rows can be found by code. Reopening,
 * with or without a filter, refills the DataTable object already held rather than replacing it,
 * and several tests depend on that.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SolvoRio.StdLib.DBHelper;
using Xunit;

namespace MasterTables.Tests
{
    public class DataLayerTests
    {
        private static PortOperatorDBCls OpenPortOperators()
        {
            PortOperatorDBCls sql = new PortOperatorDBCls();
            // The SQL commands must be set before OpenPortOperator is called.
            sql.SetPortOperatorSqlCommand();
            // An empty filter opens every row. On failure the assertion shows the class's own
            // error message.
            Assert.True(sql.OpenPortOperator(""), sql.GetErrorMsg);
            // Rows.Find needs a primary key. The tests rely on this key staying in place through
            // later reopens of the same table.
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
            // The DataSet column is DESCRIPTION while the database column is DESC1, so opening and
            // updating must map one to the other.
            added["DESCRIPTION"] = "New one";
            table.Rows.Add(added);
            table.Rows.Find("OLD")["DESCRIPTION"] = "Changed";
            // One call saves both the added row and the changed one.
            Assert.True(sql.UpdateTable("STUFFPT"), sql.GetErrorMsg);

            // The reopen refills the same table object, so the finds below see the values read
            // back.
            Assert.True(sql.OpenPortOperator(""));
            Assert.Equal("Changed", table.Rows.Find("OLD")["DESCRIPTION"]);
            Assert.Equal("New one", table.Rows.Find("NEW")["DESCRIPTION"]);
            // The seed gave OLD no LAST_UPDATE, so a DateTime here shows that the update stamped
            // the row.
            Assert.IsType<DateTime>(Db.Scalar("SELECT LAST_UPDATE FROM STUFFPT WHERE CODE = 'OLD'"));

            table.Rows.Find("OLD").Delete();
            Assert.True(sql.UpdateTable("STUFFPT"), sql.GetErrorMsg);
            Assert.True(sql.OpenPortOperator(""));
            Assert.Null(table.Rows.Find("OLD"));
            // Only NEW is left after the delete is saved and reread.
            Assert.Equal(1, table.Rows.Count);
        }

        [Fact]
        public void ExcuteScalarIntCountsAKey()
        {
            Db.Clear("STUFFPT");
            Db.Run("INSERT INTO STUFFPT(CODE, DESC1) VALUES ('ONE', 'One')");
            PortOperatorDBCls sql = OpenPortOperators();
            // The count starts at -1, so the assertion fails if the call never writes it.
            int count = -1;
            // The key is asked for in lower case yet matches ONE, so the count of 1 depends on a
            // case-insensitive comparison in the database.
            Assert.True(sql.ExcuteScalarInt("select count(*) from  STUFFPT  where CODE ='one'", ref count), sql.GetErrorMsg);
            Assert.Equal(1, count);
        }

        [Fact]
        public void DuplicateKeyFailsWithItsMessage()
        {
            Db.Clear("STUFFPT");
            PortOperatorDBCls sql = OpenPortOperators();
            // The row is written after the table was opened, so the local copy does not know the
            // key is taken and the insert meets the database's duplicate check.
            Db.Run("INSERT INTO STUFFPT(CODE, DESC1) VALUES ('DUP', 'Saved elsewhere')");
            DataRow row = sql.ds.Tables["STUFFPT"].NewRow();
            row["CODE"] = "DUP";
            sql.ds.Tables["STUFFPT"].Rows.Add(row);
            Assert.False(sql.UpdateTable("STUFFPT"));
            Assert.Contains("duplicate", sql.GetErrorMsg, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void ContactsSaveWithNoChangesAndSavedContactsAreNotSentAgain()
        {
            Db.Clear("TRD_CONTACT");
            TradingPartnerDBCls sql = new TradingPartnerDBCls();
            Assert.True(sql.OpenTraderPartnerContact(""), sql.GetErrorMsg);
            // A save with no changes must still succeed.
            Assert.True(sql.UpdateTable3("TRD_CONTACT"), sql.GetErrorMsg);
            DataTable contacts = sql.ds.Tables["TRD_CONTACT"];
            // The values are given by position, in the column order of the opened table.
            contacts.Rows.Add("K1", "KL", "ALI");
            Assert.True(sql.UpdateTable3("TRD_CONTACT"), sql.GetErrorMsg);
            contacts.Rows.Add("K1", "KL", "SITI");
            Assert.True(sql.UpdateTable3("TRD_CONTACT"), sql.GetErrorMsg);
            // Exactly two names show that the second save did not send the first contact again.
            Assert.Equal("ALI;SITI", Db.Scalar("SELECT group_concat(STAFFNAME, ';') FROM TRD_CONTACT"));
        }

        [Fact]
        public void KeyEditsAreWrittenToTheRowsTheyWereLoadedFrom()
        {
            Db.Clear("TRADER", "TRD_CONTACT", "TRD_DOC", "TRD_PRODUCT");
            Db.Run("INSERT INTO TRADER(TRADER, ROC_NO) VALUES ('K1', 'R1')",
                   "INSERT INTO TRD_CONTACT(TRADER, BRANCH, STAFFNAME) VALUES ('K1', 'KL', 'ALI')",
                   "INSERT INTO TRD_DOC(TRADER, DOC_ID, BRANCH) VALUES ('K1', 'D1', 'KL')",
                   "INSERT INTO TRD_PRODUCT(TRADER, PRODUCT_ID, BRANCH) VALUES ('K1', 'P1', 'KL'), ('K1', 'P2', 'KL')");
            TradingPartnerDBCls sql = new TradingPartnerDBCls();
            Assert.True(sql.OpenTradingPartner(""), sql.GetErrorMsg);
            Assert.True(sql.OpenTraderPartnerContact(""), sql.GetErrorMsg);
            // These adapters fill into the class's own DataSet on its connection, so the class's
            // update methods can save the tables.
            new SqlDataAdapter("SELECT * FROM TRD_DOC", sql.GetConnection).Fill(sql.ds, "TRD_DOC");
            new SqlDataAdapter("SELECT * FROM TRD_PRODUCT", sql.GetConnection).Fill(sql.ds, "TRD_PRODUCT");
            // The remark is longer than sixteen characters, so the read-back checks that the full
            // text is stored.
            string remark = "A STATUS REMARK LONGER THAN SIXTEEN CHARACTERS";

            DataRow trader = sql.ds.Tables["TRADER"].Rows[0];
            // The key itself changes, so the update must find the row by the key it was loaded
            // with, or nothing is written.
            trader["TRADER"] = "K2";
            trader["STATUSREMARK"] = remark;
            Assert.True(sql.UpdateTable1("TRADER"), sql.GetErrorMsg);
            Assert.Equal("K2|" + remark, Db.Scalar("SELECT TRADER || '|' || STATUSREMARK FROM TRADER"));

            sql.ds.Tables["TRD_CONTACT"].Rows[0]["BRANCH"] = "PG";
            sql.ds.Tables["TRD_CONTACT"].Rows[0]["STAFFNAME"] = "SITI";
            Assert.True(sql.UpdateTable3("TRD_CONTACT"), sql.GetErrorMsg);
            Assert.Equal("PG:SITI", Db.Scalar("SELECT BRANCH || ':' || STAFFNAME FROM TRD_CONTACT"));

            sql.ds.Tables["TRD_DOC"].Rows[0]["BRANCH"] = "PG";
            Assert.True(sql.UpdateTable2("TRD_DOC"), sql.GetErrorMsg);
            Assert.Equal("PG", Db.Scalar("SELECT BRANCH FROM TRD_DOC"));

            // The two product rows are saved by different update methods, with one row edited
            // before each call. The ordered read-back shows each row got its own branch.
            sql.ds.Tables["TRD_PRODUCT"].Rows[0]["BRANCH"] = "PG";
            Assert.True(sql.UpdateTable4("TRD_PRODUCT"), sql.GetErrorMsg);
            sql.ds.Tables["TRD_PRODUCT"].Rows[1]["BRANCH"] = "JB";
            Assert.True(sql.UpdateTable6("TRD_PRODUCT"), sql.GetErrorMsg);
            Assert.Equal("P1:PG;P2:JB", Db.Scalar("SELECT group_concat(P, ';') FROM (SELECT PRODUCT_ID || ':' || BRANCH AS P FROM TRD_PRODUCT ORDER BY PRODUCT_ID)"));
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

            // The filter gives dates day first and matches only S1. The second open must refill
            // the same table object and drop rows outside the filter.
            Assert.True(sql.OpenSCN("WHERE ETADate >= '13/12/2026 00:00:00'  and ETADate<='13/12/2026 23:59:59'"), sql.GetErrorMsg);
            Assert.Same(table, sql.ds.Tables["SCN"]);
            Assert.Equal(1, table.Rows.Count);
            Assert.NotNull(table.Rows.Find("S1"));
            // The ETA column of the DataSet carries the ETADate value.
            Assert.Equal(new DateTime(2026, 12, 13, 8, 0, 0), table.Rows.Find("S1")["ETA"]);
        }
    }
}

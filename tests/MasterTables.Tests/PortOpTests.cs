/*
 * Drives the port operator maintenance form against the database. Each test reseeds one port, one
 * customs station and one operator, OP1, that refers to both, then opens the form and checks the
 * grid, the description labels and the rows read back through Db. Inner reaches the ComboBox
 * inside each combo control, which holds the items and the typed text. The portal tests feed the
 * merge through the XML file that Db.Portal writes. Last-update stamps then decide which portal
 * rows are taken, and errors must leave the list untouched.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.StdLib.MasterTables;
using Xunit;

namespace MasterTables.Tests
{
    public class PortOpTests : IDisposable
    {
        /// <summary>
        /// xUnit runs this before each test, so every test sees OP1, linked to the seeded port and
        /// station, as the only row in STUFFPT.
        /// </summary>
        public PortOpTests()
        {
            Db.Clear("STUFFPT", "PORT", "CUSTOMS_STATION");
            Db.Run("INSERT INTO PORT(CODE, DESCRIPTION) VALUES ('MYPKG', 'PORT KLANG')",
                   "INSERT INTO CUSTOMS_STATION(CODE, DESCRIPTION) VALUES ('B10', 'WESTPORT')",
                   "INSERT INTO STUFFPT(CODE, DESC1, PORT, STATION) VALUES ('OP1', 'OPERATOR ONE', 'MYPKG', 'B10')");
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// The cast throws if the combo's first child is not a ComboBox.
        /// </summary>
        private static ComboBox Inner(Form form, string combo)
        {
            return (ComboBox)Ui.Find<Control>(form, combo).Controls[0];
        }

        [Fact]
        public void ListLoadsWithItsCountAndTheCombosFill()
        {
            Db.Run("INSERT INTO STUFFPT(CODE, DESC1) VALUES ('OP2', 'SECOND')");
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            // Each grid row is code and description joined by '|'. The combos list only the codes
            // from PORT and CUSTOMS_STATION.
            Assert.Equal(new[] { "OP1|OPERATOR ONE", "OP2|SECOND" }, Ui.GridRows(form, "dbGrid"));
            Assert.Equal("2", Ui.GetText(form, "lblCount"));
            Assert.Equal(new object[] { "MYPKG" }, Ui.Do(() => Inner(form, "ucmbPort").Items.Cast<object>().ToArray()));
            Assert.Equal(new object[] { "B10" }, Ui.Do(() => Inner(form, "ucmbCS").Items.Cast<object>().ToArray()));
        }

        [Fact]
        public void NewThenSaveAddsAPortOperator()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "txtCode", "OP2");
            Ui.SetText(form, "txtDesc", "OPERATOR TWO");
            Ui.SetText(form, "ucmbPort", "MYPKG");
            Ui.SetText(form, "ucmbCS", "B10");
            // The port label already shows the description for the typed code before the save.
            Assert.Equal("PORT KLANG", Ui.GetText(form, "lblPort"));
            Ui.StartClick(form, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
            Assert.Equal("OPERATOR TWO", Db.Scalar("SELECT DESC1 FROM STUFFPT WHERE CODE = 'OP2'"));
            Assert.Equal("MYPKG", Db.Scalar("SELECT PORT FROM STUFFPT WHERE CODE = 'OP2'"));
            Assert.Equal("B10", Db.Scalar("SELECT STATION FROM STUFFPT WHERE CODE = 'OP2'"));
            // The count label rises from 1 to 2 without a manual refresh.
            Assert.Equal("2", Ui.GetText(form, "lblCount"));
        }

        [Fact]
        public void EditThenSaveChangesTheSelectedOne()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.SelectRow(form, "dbGrid", "OP1");
            Ui.Click(form, "btnEdit");
            // Edit fills the fields from the selected row.
            Assert.Equal("OPERATOR ONE", Ui.GetText(form, "txtDesc"));
            Ui.SetText(form, "txtDesc", "RENAMED");
            Ui.StartClick(form, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
            Assert.Equal("RENAMED", Db.Scalar("SELECT DESC1 FROM STUFFPT WHERE CODE = 'OP1'"));
            Assert.Equal(new[] { "OP1|RENAMED" }, Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void DeleteConfirmedThenSaveRemovesIt()
        {
            Db.Run("INSERT INTO STUFFPT(CODE, DESC1) VALUES ('OP2', 'SECOND')");
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.SelectRow(form, "dbGrid", "OP2");
            Ui.StartClick(form, "btnDel");
            Ui.Answer("Delete Confirmation", DialogResult.Yes);
            Ui.Idle();
            Ui.StartClick(form, "btnSave");
            Ui.Idle();
            // A count of zero shows that the row is gone, and the grid and count label drop to OP1
            // and 1.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM STUFFPT WHERE CODE = 'OP2'")));
            Assert.Equal(new[] { "OP1|OPERATOR ONE" }, Ui.GridRows(form, "dbGrid"));
            Assert.Equal("1", Ui.GetText(form, "lblCount"));
        }

        [Fact]
        public void CancelLeavesTheRecordAsItWas()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.SelectRow(form, "dbGrid", "OP1");
            Ui.Click(form, "btnEdit");
            Ui.SetText(form, "txtDesc", "NOT SAVED");
            Ui.Click(form, "btnCancel");
            // Cancel clears the fields and enables New again. The database and grid keep the
            // original description.
            Assert.Equal("", Ui.GetText(form, "txtDesc"));
            Assert.True(Ui.Do(() => Ui.Find<Button>(form, "btnNew").Enabled));
            Assert.Equal("OPERATOR ONE", Db.Scalar("SELECT DESC1 FROM STUFFPT WHERE CODE = 'OP1'"));
            Assert.Equal(new[] { "OP1|OPERATOR ONE" }, Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void FindFiltersOnTheChosenColumn()
        {
            Db.Run("INSERT INTO STUFFPT(CODE, DESC1) VALUES ('OP2', 'SECOND')");
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            ComboBox column = Inner(form, "cboFind");
            // The find combo offers these four column names, in this order.
            Assert.Equal(new object[] { "CODE", "DESCRIPTION", "BY_USER", "BEENUSED" }, Ui.Do(() => column.Items.Cast<object>().ToArray()));
            Ui.Do(() => column.SelectedIndex = column.Items.IndexOf("CODE"));
            Ui.SetText(form, "txtFind", "OP2");
            Ui.Click(form, "btnFind");
            Assert.Equal(new[] { "OP2|SECOND" }, Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void RefreshReloadsTheListFromTheDatabase()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            // The row is inserted after the form has loaded, so only the reload can make it
            // appear.
            Db.Run("INSERT INTO STUFFPT(CODE, DESC1) VALUES ('OP2', 'SECOND')");
            Ui.Click(form, "btnRefresh");
            Assert.Equal(new[] { "OP1|OPERATOR ONE", "OP2|SECOND" }, Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void PrintShowsThePreviewUnderTheHeader()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Assert.Equal("Port Operator Maintenance", Ui.PrintPreview(form));
        }

        [Fact]
        public void LookupsPutTheChosenPortAndStationOnTheForm()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.Click(form, "btnNew");
            // Port and station each have their own lookup, pbLook and pbLookCS. Each fills its
            // matching combo and description label.
            Ui.StartClick(form, "pbLook");
            Ui.Lookup("MYPKG");
            Assert.Equal("MYPKG", Ui.GetText(form, "ucmbPort"));
            Assert.Equal("PORT KLANG", Ui.GetText(form, "lblPort"));
            Ui.StartClick(form, "pbLookCS");
            Ui.Lookup("B10");
            Assert.Equal("B10", Ui.GetText(form, "ucmbCS"));
            Assert.Equal("WESTPORT", Ui.GetText(form, "lblCS"));
        }

        [Fact]
        public void TypingACodeInEitherComboShowsItsDescription()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.Click(form, "btnNew");
            // The text is set on the inner ComboBox directly, so the labels must follow that
            // combo's own text changes.
            Ui.Do(() => Inner(form, "ucmbPort").Text = "MYPKG");
            Ui.Do(() => Inner(form, "ucmbCS").Text = "B10");
            Assert.Equal("PORT KLANG", Ui.GetText(form, "lblPort"));
            Assert.Equal("WESTPORT", Ui.GetText(form, "lblCS"));
        }

        [Fact]
        public void UpdateWithPortalMergesTheNewerRows()
        {
            // Every local row gets one old stamp, and each portal row is judged against it.
            Db.Run("UPDATE STUFFPT SET LAST_UPDATE = '2020-01-01 14:05:00'");
            DataTable portal = new DataTable("STUFFPT");
            portal.Columns.Add("CODE");
            portal.Columns.Add("DESCRIPTION");
            portal.Columns.Add("PORT");
            portal.Columns.Add("STATION");
            portal.Columns.Add("LAST_UPDATE", typeof(DateTime));
            // OP1 and OP7 are newer than the local stamp and OP8 is older. So OP1 is updated, OP7
            // is inserted and OP8 is skipped, which gives the count of 2.
            portal.Rows.Add("OP1", "FROM PORTAL", "MYPKG", "B10", new DateTime(2021, 1, 1));
            portal.Rows.Add("OP7", "SEVEN", "MYPKG", "B10", new DateTime(2021, 1, 1));
            portal.Rows.Add("OP8", "TOO OLD", "MYPKG", "B10", new DateTime(2019, 1, 1));
            Db.Portal(portal);
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.StartClick(form, "btnDownWs");
            // The Last Updated message shows the local stamp as year-month-day
            // hours:minutes:seconds.
            Assert.Equal("2020-01-01 14:05:00", Ui.Answer("          Last Updated", DialogResult.OK));
            Ui.Idle();
            string count = Ui.Answer("          Update with Portal", DialogResult.OK);
            Assert.Equal("Num of data updated : 2", count);
            string done;
            while ((done = Ui.Answer("          Update with Portal", DialogResult.OK)) == count) System.Threading.Thread.Sleep(50);
            Assert.Equal("Table successfully updated.", done);
            Assert.Equal("FROM PORTAL", Db.Scalar("SELECT DESC1 FROM STUFFPT WHERE CODE = 'OP1'"));
            Assert.Equal("SEVEN", Db.Scalar("SELECT DESC1 FROM STUFFPT WHERE CODE = 'OP7'"));
            // A null result means OP8 was never written.
            Assert.Null(Db.Scalar("SELECT DESC1 FROM STUFFPT WHERE CODE = 'OP8'"));
            Assert.Equal(new[] { "OP1|FROM PORTAL", "OP7|SEVEN" }, Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void UpdateWithPortalShowsThePortalsErrorAndMergesNothing()
        {
            // Without this file the portal read must fail. File.Delete does nothing if the file is
            // already gone, so the test does not depend on test order.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PortalDataFolder"], "STUFFPT.xml"));
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            // Visible windows are counted before the failure, so the test can show afterwards that
            // none is left open.
            int windows = Ui.Do(() => Application.OpenForms.Cast<Form>().Count(f => f.Visible));
            Ui.StartClick(form, "btnDownWs");
            Ui.Answer("          Last Updated", DialogResult.OK);
            Ui.Idle();
            // The error text names the file that could not be read.
            Assert.Contains("STUFFPT.xml", Ui.Answer("", DialogResult.OK));
            Ui.Do(() => Application.DoEvents());
            Assert.Equal(windows, Ui.Do(() => Application.OpenForms.Cast<Form>().Count(f => f.Visible)));
            // Nothing was merged: the grid still shows only the seeded row.
            Assert.Equal(new[] { "OP1|OPERATOR ONE" }, Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void ExitClosesTheScreen()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.Click(form, "btnExit");
            Assert.True(Ui.Do(() => form.IsDisposed));
        }

        [Fact]
        public void ADuplicateOrEmptyCodeIsRefused()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "txtCode", "OP1");
            Ui.SetText(form, "txtDesc", "SAME CODE");
            Ui.StartClick(form, "btnSave");
            Assert.Contains("already exist", Ui.Answer("Information", DialogResult.OK));
            Ui.Idle();
            // After the duplicate is refused the code box is cleared, so the next save has an
            // empty code.
            Assert.Equal("", Ui.GetText(form, "txtCode"));
            Ui.StartClick(form, "btnSave");
            Assert.Contains("Empty record is not allowed", Ui.Answer("Save", DialogResult.OK));
            Ui.Idle();
            // Neither refused save changed STUFFPT.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM STUFFPT")));
            Assert.Equal("OPERATOR ONE", Db.Scalar("SELECT DESC1 FROM STUFFPT WHERE CODE = 'OP1'"));
        }

        [Fact]
        public void ARefusedAccessRightIsRefused()
        {
            // The form is built directly instead of being opened from btnPortOp. Its accessRight
            // and the OP1 row are passed to ClickEachRefusedAction, and afterwards Save must stay
            // disabled with the table unchanged.
            frmPortOp form = Ui.Do(() => new frmPortOp());
            Ui.ClickEachRefusedAction(form, form.accessRight, "OP1");
            Assert.False(Ui.Do(() => Ui.Find<Button>(form, "btnSave").Enabled));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM STUFFPT")));
        }
    }
}

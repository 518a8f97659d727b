/*
 * Drives the exchange rate maintenance form end to end against the database. Each test reseeds the
 * XRATE and CURRENCY tables, opens the form, works its buttons and fields, and then checks both
 * what the form shows and what Db reads back from the tables. Rate is the read-back helper: it
 * finds one stored rate by its currency and start date, which together act as the row's key, since
 * the form refuses a repeat of them. The assembly disables test parallelization, so no two tests
 * reseed the shared tables at once.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.StdLib.MasterTables;
using Xunit;

namespace MasterTables.Tests
{
    public class CERTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from exactly two
        /// currencies and one USD rate. The row counts of 1 asserted across the tests come from
        /// this seed.
        /// </summary>
        public CERTests()
        {
            Db.Clear("XRATE", "CURRENCY");
            // The seeded end date carries 23:59:59, the same end-of-day time the form stores when
            // a user types only a day, so seeded and saved rows look alike.
            Db.Run("INSERT INTO CURRENCY(CODE, DESCRIPTION) VALUES ('USD', 'US DOLLAR')",
                   "INSERT INTO CURRENCY(CODE, DESCRIPTION) VALUES ('EUR', 'EURO')",
                   "INSERT INTO XRATE(CURRENCY, STRDATE, ENDDATE, IMPRATE, EXPRATE) VALUES ('USD', '2026-12-01', '2026-12-31 23:59:59', 4.4, 4.3)");
        }

        /// <summary>
        /// xUnit calls this after each test, before the next test's constructor reseeds the tables.
        /// </summary>
        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// The arguments are pasted into the SQL text, so column may be an expression, as in the
        /// portal test's rate concatenation. start must use the year-first text the seed uses.
        /// ExecuteScalar gives null when no row matches.
        /// </summary>
        private static object Rate(string column, string currency, string start)
        {
            return Db.Scalar("SELECT " + column + " FROM XRATE WHERE CURRENCY = '" + currency + "' AND STRDATE = '" + start + "'");
        }

        [Fact]
        public void LoadShowsTheRatesWithTheirCountAndFillsTheCurrencyCombo()
        {
            frmCER form = Ui.Open<frmCER>("btnCER");
            Assert.Equal("1", Ui.GetText(form, "lblCount"));
            // Each grid row is its cells joined by '|'. Dates print day first, and rates are
            // padded to four integer and five decimal digits, so 4.4 shows as 0004.40000.
            Assert.Equal(new[] { "USD|01/12/2026|31/12/2026|0004.40000|0004.30000" }, Ui.GridRows(form, "dbGrid"));
            // The currency combo is a container, and its first child is the ComboBox holding the
            // items, one per seeded currency.
            ComboBox currencies = (ComboBox)Ui.Find<Control>(form, "ucmbCurr").Controls[0];
            Assert.Equal(2, Ui.Do(() => currencies.Items.Count));
            // Nothing is selected at load, so the currency starts empty.
            Assert.Equal("", Ui.GetText(form, "ucmbCurr"));
        }

        [Fact]
        public void NewThenSaveAddsARate()
        {
            frmCER form = Ui.Open<frmCER>("btnCER");
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "ucmbCurr", "EUR");
            Ui.SetText(form, "dtpStartDate", "01/11/2026");
            // Only a day is typed here, yet the assertion below expects the end date to be stored
            // at 23:59:59 of that day.
            Ui.SetText(form, "dtpEndDate", "30/11/2026");
            Ui.SetText(form, "uneImpRate", "5.25");
            Ui.SetText(form, "uneExpRate", "5.15");
            Ui.StartClick(form, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
            // The start date is typed day first above but queried year first here.
            Assert.Equal(5.25, Convert.ToDouble(Rate("IMPRATE", "EUR", "2026-11-01")));
            Assert.Equal(5.15, Convert.ToDouble(Rate("EXPRATE", "EUR", "2026-11-01")));
            Assert.Equal(new DateTime(2026, 11, 30, 23, 59, 59), Convert.ToDateTime(Rate("ENDDATE", "EUR", "2026-11-01")));
            // The count label rises from the seeded 1 to 2 without a manual refresh.
            Assert.Equal("2", Ui.GetText(form, "lblCount"));
        }

        [Fact]
        public void EditThenSaveChangesTheSelectedRate()
        {
            frmCER form = Ui.Open<frmCER>("btnCER");
            // The key fields are left alone, so Rate can still find the row by its original start
            // date.
            Ui.SelectRow(form, "dbGrid", "USD");
            Ui.Click(form, "btnEdit");
            Ui.SetText(form, "dtpEndDate", "15/12/2026");
            Ui.SetText(form, "uneImpRate", "4.75");
            Ui.SetText(form, "uneExpRate", "4.65");
            Ui.StartClick(form, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
            // As with new rows, the typed end day is saved with 23:59:59.
            Assert.Equal(new DateTime(2026, 12, 15, 23, 59, 59), Convert.ToDateTime(Rate("ENDDATE", "USD", "2026-12-01")));
            Assert.Equal(4.75, Convert.ToDouble(Rate("IMPRATE", "USD", "2026-12-01")));
            Assert.Equal(4.65, Convert.ToDouble(Rate("EXPRATE", "USD", "2026-12-01")));
        }

        [Fact]
        public void DeleteConfirmedThenSaveRemovesTheRate()
        {
            frmCER form = Ui.Open<frmCER>("btnCER");
            Ui.SelectRow(form, "dbGrid", "USD");
            Ui.StartClick(form, "btnDel");
            Ui.Answer("Delete Confirmation", DialogResult.Yes);
            Ui.Idle();
            Ui.StartClick(form, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
            // The table is checked only after both the confirmed delete and the save.
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT count(*) FROM XRATE")));
            Assert.Equal("0", Ui.GetText(form, "lblCount"));
        }

        [Fact]
        public void CancelLeavesNewModeWithoutAdding()
        {
            frmCER form = Ui.Open<frmCER>("btnCER");
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "ucmbCurr", "EUR");
            Ui.Click(form, "btnCancel");
            // After Cancel the typed currency is cleared, Save is disabled again and the grid
            // still holds only the seeded row.
            Assert.Equal("", Ui.GetText(form, "ucmbCurr"));
            Button save = Ui.Find<Button>(form, "btnSave");
            Assert.False(Ui.Do(() => save.Enabled));
            Assert.Single(Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void FindFiltersTheListOnTheCurrency()
        {
            // This EUR rate shares a start date with the seeded USD one, so the filter must drop
            // the USD row. Single throws unless exactly one row is left.
            Db.Run("INSERT INTO XRATE(CURRENCY, STRDATE, ENDDATE, IMPRATE, EXPRATE) VALUES ('EUR', '2026-12-01', '2026-12-31', 5.1, 5.0)");
            frmCER form = Ui.Open<frmCER>("btnCER");
            Ui.SetText(form, "txtFind", "EUR");
            Ui.Click(form, "btnFind");
            Assert.StartsWith("EUR|", Ui.GridRows(form, "dbGrid").Single());
        }

        [Fact]
        public void RefreshReloadsTheListFromTheDatabase()
        {
            frmCER form = Ui.Open<frmCER>("btnCER");
            // The row is inserted after the form has loaded, so only the reload can make it
            // appear.
            Db.Run("INSERT INTO XRATE(CURRENCY, STRDATE, ENDDATE, IMPRATE, EXPRATE) VALUES ('EUR', '2026-12-01', '2026-12-31', 5.1, 5.0)");
            Ui.Click(form, "btnRefresh");
            Assert.Contains(Ui.GridRows(form, "dbGrid"), r => r.StartsWith("EUR|"));
        }

        [Fact]
        public void GroupByGroupsTheListByCurrencyOrStartDate()
        {
            // This gives three rows: two USD rates on different start dates and one EUR rate that
            // shares its start date with the seeded USD rate.
            Db.Run("INSERT INTO XRATE(CURRENCY, STRDATE, ENDDATE, IMPRATE, EXPRATE) VALUES ('EUR', '2026-12-01', '2026-12-31', 5.1, 5.0)",
                   "INSERT INTO XRATE(CURRENCY, STRDATE, ENDDATE, IMPRATE, EXPRATE) VALUES ('USD', '2026-11-01', '2026-11-30', 4.2, 4.1)");
            frmCER form = Ui.Open<frmCER>("btnCER");
            ComboBox group = (ComboBox)Ui.Find<Control>(form, "cboGroup").Controls[0];
            Ui.Do(() => group.SelectedIndex = group.Items.IndexOf("CURRENCY CODE"));
            // Grouped by currency, EUR heads the list with its one row; the USD group would hold
            // two.
            Assert.StartsWith("Currency Code : EUR (1 item)", Ui.GridRows(form, "dbGrid")[0]);
            Ui.Do(() => group.SelectedIndex = group.Items.IndexOf("START DATE"));
            // Grouped by start date, the first group is the date shared by the EUR and seeded USD
            // rates, hence 2 items.
            Assert.StartsWith("Start Date : 01/12/2026 (2 items)", Ui.GridRows(form, "dbGrid")[0]);
            Ui.Do(() => group.SelectedIndex = group.Items.IndexOf("Default"));
            // Under Default the grid lists the three data rows with no group header rows.
            Assert.Equal(3, Ui.GridRows(form, "dbGrid").Length);
        }

        [Fact]
        public void PrintShowsThePreviewUnderTheHeader()
        {
            frmCER form = Ui.Open<frmCER>("btnCER");
            Assert.Equal("Custom Exchange Rate Maintenance", Ui.PrintPreview(form));
        }

        [Fact]
        public void CurrencyLookupAndTypingShowTheDescription()
        {
            frmCER form = Ui.Open<frmCER>("btnCER");
            Ui.Click(form, "btnNew");
            Ui.StartClick(form, "pbLook");
            Ui.Lookup("EUR");
            Assert.Equal("EUR", Ui.GetText(form, "ucmbCurr"));
            // The label shows the DESCRIPTION stored for the chosen code in CURRENCY, and typing a
            // code below refreshes it too.
            Assert.Equal("EURO", Ui.GetText(form, "lblCode"));
            Ui.SetText(form, "ucmbCurr", "USD");
            Assert.Equal("US DOLLAR", Ui.GetText(form, "lblCode"));
        }

        [Fact]
        public void UpdateWithPortalMergesTheNewerRates()
        {
            // Db.Portal saves this table as XRATE.xml, named after the table, in the
            // PortalDataFolder folder. Its start column is STARTDATE, not the STRDATE column of
            // XRATE.
            DataTable portal = new DataTable("XRATE");
            portal.Columns.Add("CURRENCY", typeof(string));
            portal.Columns.Add("STARTDATE", typeof(DateTime));
            portal.Columns.Add("ENDDATE", typeof(DateTime));
            portal.Columns.Add("IMPRATE", typeof(double));
            portal.Columns.Add("EXPRATE", typeof(double));
            portal.Columns.Add("LAST_UPDATE", typeof(DateTime));
            // LAST_UPDATE lies a day ahead, so both rows are newer than anything stored. USD
            // repeats the seeded key and must update it, while EUR is new and must be inserted,
            // which gives the count of 2.
            portal.Rows.Add("USD", new DateTime(2026, 12, 1), new DateTime(2026, 12, 15), 4.5, 4.45, DateTime.Now.AddDays(1));
            portal.Rows.Add("EUR", new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), 5.2, 5.1, DateTime.Now.AddDays(1));
            Db.Portal(portal);
            frmCER form = Ui.Open<frmCER>("btnCER");
            Ui.StartClick(form, "btnDownWs");
            // The message titles are matched with their ten leading spaces.
            Ui.Answer("          Last Updated", DialogResult.OK);
            Ui.Idle();
            Assert.Equal("Num of data updated : 2", Ui.Answer("          Update with Portal", DialogResult.OK));
            string done;
            // This keeps answering while the message still starts with Num, until the closing
            // message arrives.
            do done = Ui.Answer("          Update with Portal", DialogResult.OK); while (done.StartsWith("Num"));
            Assert.Equal("Table successfully updated.", done);
            // Two rows mean the USD rate was updated in place rather than added beside the seed.
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT count(*) FROM XRATE")));
            // Portal end dates are kept as given, with no 23:59:59 added.
            Assert.Equal(new DateTime(2026, 12, 15), Rate("ENDDATE", "USD", "2026-12-01"));
            Assert.Equal(new DateTime(2026, 12, 31), Rate("ENDDATE", "EUR", "2026-12-01"));
            Assert.Equal("4.5|4.45", Rate("IMPRATE || '|' || EXPRATE", "USD", "2026-12-01"));
            Assert.Equal("5.2|5.1", Rate("IMPRATE || '|' || EXPRATE", "EUR", "2026-12-01"));
        }

        [Fact]
        public void ExitClosesTheScreen()
        {
            frmCER form = Ui.Open<frmCER>("btnCER");
            Ui.Click(form, "btnExit");
            Assert.True(Ui.Do(() => form.IsDisposed));
        }

        [Fact]
        public void ADuplicateOrEmptyKeyIsRefused()
        {
            frmCER form = Ui.Open<frmCER>("btnCER");
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "ucmbCurr", "USD");
            Ui.SetText(form, "dtpStartDate", "01/12/2026");
            Ui.StartClick(form, "btnSave");
            // The currency and start date match the seeded rate, so the key already exists.
            Assert.Contains("already exist", Ui.Answer("Information", DialogResult.OK));
            Ui.Idle();
            // An empty currency leaves the key empty, which is refused with its own message under
            // a Save title.
            Ui.SetText(form, "ucmbCurr", "");
            Ui.StartClick(form, "btnSave");
            Assert.Contains("Empty Primary Keys", Ui.Answer("Save", DialogResult.OK));
            Ui.Idle();
            // Neither refused save wrote anything: there is still one row, and its rate is
            // unchanged at 4.4.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT count(*) FROM XRATE")));
            Assert.Equal(4.4, Convert.ToDouble(Rate("IMPRATE", "USD", "2026-12-01")));
        }

        [Fact]
        public void RefusedRightsDenyNewEditDeleteAndPrint()
        {
            // The form is built directly instead of being opened from btnCER. Its accessRight and
            // the USD row are passed to ClickEachRefusedAction.
            frmCER form = Ui.Do(() => new frmCER());
            Ui.ClickEachRefusedAction(form, form.accessRight, "USD");
            Button save = Ui.Find<Button>(form, "btnSave");
            Assert.False(Ui.Do(() => save.Enabled));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT count(*) FROM XRATE")));
        }
    }
}

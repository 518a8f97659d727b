/*
 * Drives the ship call maintenance screen and checks both the grid and the SCN table after add,
 * edit, delete, cancel, find by column and by date, refresh, print, vessel lookup, portal merge,
 * exit and refused actions. Each test starts from two vessels and two ship calls; SCN1's ETA
 * carries a time of day and SCN2 has plain dates. Open reaches the screen from the main window and
 * Row reads a call back from the database as text. Save clicks Save and expects the success
 * message, so every test that ends in a save shares one sequence.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.StdLib.MasterTables;
using Xunit;

namespace MasterTables.Tests
{
    public class SCNTests : IDisposable
    {
        /// <summary>
        /// xUnit runs this before every test. The time of day on SCN1's ETA is dropped both in the
        /// grid and by Row.
        /// </summary>
        public SCNTests()
        {
            Db.Clear("SCN", "VESSEL");
            Db.Run("INSERT INTO VESSEL(VSL_ID, VSL_DESC) VALUES ('V1', 'VESSEL ONE')",
                   "INSERT INTO VESSEL(VSL_ID, VSL_DESC) VALUES ('V2', 'VESSEL TWO')",
                   "INSERT INTO SCN(SCN, VESSELID, VOYAGE, ETADate, ETDDate) VALUES ('SCN1', 'V1', 'VOY1', '2026-03-05 10:00:00', '2026-03-07')",
                   "INSERT INTO SCN(SCN, VESSELID, VOYAGE, ETADate, ETDDate) VALUES ('SCN2', 'V2', 'VOY2', '2026-04-01', '2026-04-03')");
        }

        public void Dispose()
        {
            Ui.CloseAll();
        }

        private static frmSCN Open()
        {
            return Ui.Open<frmSCN>("btnSCN");
        }

        /// <summary>The ship call's vessel, voyage, ETA and ETD in the database, joined by "|".</summary>
        private static string Row(string scn)
        {
            // Runs one query per column and formats each DateTime as year-month-day, so any stored
            // time is dropped. Convert.ToString turns a NULL or missing value into empty text, so
            // a deleted SCN reads '|||' and a call with no ETD ends in '|'.
            return string.Join("|", new[] { "VESSELID", "VOYAGE", "ETADate", "ETDDate" }.Select(column =>
            {
                object value = Db.Scalar("SELECT " + column + " FROM SCN WHERE SCN = '" + scn + "'");
                return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : Convert.ToString(value);
            }));
        }

        private static void Save(frmSCN form)
        {
            // Passes only if an 'Update' dialog containing 'successfully' appears.
            Ui.StartClick(form, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
        }

        [Fact]
        public void ListLoadsWithCountVesselNamesAndVesselCombo()
        {
            frmSCN form = Open();
            Assert.Equal("2", Ui.GetText(form, "lblCount"));
            // The grid is expected to show the vessel description instead of its ID, and dates day
            // first with no time. The vessel combo holds both seeded vessels.
            Assert.Equal(new[] { "SCN1|VESSEL ONE|VOY1|05/03/2026|07/03/2026", "SCN2|VESSEL TWO|VOY2|01/04/2026|03/04/2026" },
                Ui.GridRows(form, "dbGrid"));
            ComboBox vessels = (ComboBox)Ui.Find<Control>(form, "cboVID").Controls[0];
            Assert.Equal(2, Ui.Do(() => vessels.Items.Count));
        }

        [Fact]
        public void NewThenSaveAddsAShipCallWithAnEmptyEtd()
        {
            frmSCN form = Open();
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "txtCode", "SCN3");
            // Typing a vessel ID is expected to fill lblVID at once. The ETA is typed day first,
            // and the ETD is cleared, so the stored ETDDate is empty and Row ends in '|'.
            Ui.SetText(form, "cboVID", "V2");
            Assert.Equal("VESSEL TWO", Ui.GetText(form, "lblVID"));
            Ui.SetText(form, "txtVoyage", "VOY3");
            Ui.SetText(form, "dtpETA", "10/05/2026");
            Ui.SetText(form, "dtpETD", "");
            Save(form);
            Assert.Equal("V2|VOY3|2026-05-10|", Row("SCN3"));
            Assert.Equal("3", Ui.GetText(form, "lblCount"));
        }

        [Fact]
        public void EditThenSaveChangesTheSelectedShipCall()
        {
            frmSCN form = Open();
            Ui.SelectRow(form, "dbGrid", "SCN1");
            Ui.Click(form, "btnEdit");
            Assert.Equal("V1", Ui.GetText(form, "cboVID"));
            Ui.SetText(form, "cboVID", "V2");
            Ui.SetText(form, "txtVoyage", "VOY1B");
            Save(form);
            // Only the vessel and voyage change; both dates are expected to be kept.
            Assert.Equal("V2|VOY1B|2026-03-05|2026-03-07", Row("SCN1"));
        }

        [Fact]
        public void DeleteConfirmedThenSaveRemovesTheShipCall()
        {
            frmSCN form = Open();
            Ui.SelectRow(form, "dbGrid", "SCN2");
            Ui.StartClick(form, "btnDel");
            Ui.Answer("Delete Confirmation", DialogResult.Yes);
            Ui.Idle();
            Save(form);
            // Once SCN2 is gone, Row reads '|||' and the count drops to 1.
            Assert.Equal("|||", Row("SCN2"));
            Assert.Equal("1", Ui.GetText(form, "lblCount"));
        }

        [Fact]
        public void CancelDropsTheEditAndReturnsToTheList()
        {
            frmSCN form = Open();
            Ui.SelectRow(form, "dbGrid", "SCN1");
            Ui.Click(form, "btnEdit");
            Ui.SetText(form, "txtVoyage", "CHANGED");
            Ui.Click(form, "btnCancel");
            // Cancel clears the entry fields and re-enables New, and the stored row keeps its old
            // voyage.
            Assert.Equal("", Ui.GetText(form, "txtVoyage"));
            Button btnNew = Ui.Find<Button>(form, "btnNew");
            Assert.True(Ui.Do(() => btnNew.Enabled));
            Assert.Equal("V1|VOY1|2026-03-05|2026-03-07", Row("SCN1"));
        }

        [Fact]
        public void FindFiltersTheListOnTheChosenColumn()
        {
            frmSCN form = Open();
            Ui.SetText(form, "cboFind", "VOYAGE NO");
            Ui.SetText(form, "txtFind", "VOY2");
            Ui.Click(form, "btnFind");
            Assert.Equal(new[] { "SCN2|VESSEL TWO|VOY2|01/04/2026|03/04/2026" }, Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void FindOnEtaOrEtdSearchesTheDatabaseForThatDate()
        {
            frmSCN form = Open();
            // SCN5 is added after the form is open, with only an ETA that has a time of day. The
            // ETA search runs after a voyage filter that left only SCN2 on the list, yet it
            // returns SCN5 too. So the date find reads the table rather than the list shown,
            // matches on the day alone, and replaces the earlier filter.
            Db.Run("INSERT INTO SCN(SCN, VESSELID, VOYAGE, ETADate) VALUES ('SCN5', 'V1', 'VOY5', '2026-04-01 08:00:00')");
            Ui.SetText(form, "cboFind", "VOYAGE NO");
            Ui.SetText(form, "txtFind", "VOY2");
            Ui.Click(form, "btnFind");
            Ui.SetText(form, "cboFind", "ETA");
            Ui.SetText(form, "txtFind", "01/04/2026");
            Ui.Click(form, "btnFind");
            Assert.Equal(new[] { "SCN2|VESSEL TWO|VOY2|01/04/2026|03/04/2026", "SCN5|VESSEL ONE|VOY5|01/04/2026|" },
                Ui.GridRows(form, "dbGrid"));
            Ui.SetText(form, "cboFind", "ETD");
            Ui.SetText(form, "txtFind", "07/03/2026");
            Ui.Click(form, "btnFind");
            Assert.Equal(new[] { "SCN1|VESSEL ONE|VOY1|05/03/2026|07/03/2026" }, Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void RefreshReloadsTheListFromTheDatabase()
        {
            frmSCN form = Open();
            // One row is removed and one added while the form is open. Refresh must show exactly
            // SCN2 and SCN5, with SCN5's dates empty.
            Db.Run("DELETE FROM SCN WHERE SCN = 'SCN1'",
                   "INSERT INTO SCN(SCN, VESSELID, VOYAGE) VALUES ('SCN5', 'V1', 'VOY5')");
            Ui.Click(form, "btnRefresh");
            Assert.Equal(new[] { "SCN2|VESSEL TWO|VOY2|01/04/2026|03/04/2026", "SCN5|VESSEL ONE|VOY5||" },
                Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void PrintShowsThePreviewOfTheListUnderTheHeader()
        {
            frmSCN form = Open();
            Assert.Equal("Ship Call No. Maintenance", Ui.PrintPreview(form));
        }

        [Fact]
        public void VesselLookupPutsTheChosenVesselInTheCombo()
        {
            frmSCN form = Open();
            Ui.Click(form, "btnNew");
            Ui.StartClick(form, "pbVID");
            Ui.Lookup("V2");
            Assert.Equal("V2", Ui.GetText(form, "cboVID"));
            Assert.Equal("VESSEL TWO", Ui.GetText(form, "lblVID"));
        }

        [Fact]
        public void UpdateWithPortalMergesTheShipCallsChangedSince()
        {
            // The two calls meant to merge have LAST_UPDATE one day ahead of now, so they are
            // newer than any local stamp. SCNOLD's stamp is far older, so it must not be written,
            // hence ': 2'. SCN1 is overwritten and SCN9 is added with an empty ETD.
            DataTable portal = new DataTable("SCN");
            portal.Columns.Add("SCN");
            portal.Columns.Add("VESSELID");
            portal.Columns.Add("VOYAGE");
            portal.Columns.Add("ETADate", typeof(DateTime));
            portal.Columns.Add("ETDDate", typeof(DateTime));
            portal.Columns.Add("LAST_UPDATE", typeof(DateTime));
            portal.Rows.Add("SCN1", "V2", "PVOY1", new DateTime(2026, 6, 1), new DateTime(2026, 6, 2), DateTime.Now.AddDays(1));
            portal.Rows.Add("SCN9", "V1", "PVOY9", new DateTime(2026, 7, 1), DBNull.Value, DateTime.Now.AddDays(1));
            portal.Rows.Add("SCNOLD", "V1", "OLD", DBNull.Value, DBNull.Value, new DateTime(2000, 1, 1));
            Db.Portal(portal);
            frmSCN form = Open();
            Ui.StartClick(form, "btnDownWs");
            // The text of the last-update dialog is not checked here, only answered.
            Ui.Answer("          Last Updated", DialogResult.OK);
            Ui.Idle();
            Assert.Contains(": 2", Ui.Answer("          Update with Portal", DialogResult.OK));
            Assert.Contains("successfully", Ui.Answer("          Update with Portal", DialogResult.OK));
            Assert.Equal("V2|PVOY1|2026-06-01|2026-06-02", Row("SCN1"));
            Assert.Equal("V1|PVOY9|2026-07-01|", Row("SCN9"));
            Assert.Equal("|||", Row("SCNOLD"));
        }

        [Fact]
        public void ExitClosesTheScreen()
        {
            frmSCN form = Open();
            Ui.Click(form, "btnExit");
            Assert.True(Ui.Do(() => form.IsDisposed));
        }

        [Fact]
        public void DuplicateOrEmptyScnIsRefused()
        {
            // First a duplicate SCN1 is refused and the stored row is kept. Then, after Cancel, a
            // new entry with only a voyage is refused as empty, and the table keeps its two rows.
            frmSCN form = Open();
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "txtCode", "SCN1");
            Ui.SetText(form, "txtVoyage", "OTHER");
            Ui.StartClick(form, "btnSave");
            Assert.Contains("already exist", Ui.Answer("Information", DialogResult.OK));
            Ui.Idle();
            Assert.Equal("V1|VOY1|2026-03-05|2026-03-07", Row("SCN1"));

            Ui.Click(form, "btnCancel");
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "txtVoyage", "EMPTY");
            Ui.StartClick(form, "btnSave");
            Assert.Contains("Empty record is not allowed", Ui.Answer("Save", DialogResult.OK));
            Ui.Idle();
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT count(*) FROM SCN")));
        }

        [Fact]
        public void RefusedAccessRightDeniesTheAction()
        {
            // The form is built directly rather than opened from the main window. SCN1 and the
            // count of 2 must survive every refused action.
            frmSCN form = Ui.Do(() => new frmSCN());
            Ui.ClickEachRefusedAction(form, form.accessRight, "SCN1");
            Assert.Equal("V1|VOY1|2026-03-05|2026-03-07", Row("SCN1"));
            Assert.Equal("2", Ui.GetText(form, "lblCount"));
        }
    }
}

/*
 * Drives the product code maintenance screen through its list, new, edit, delete, cancel, tariff
 * and sub code display, lookups, find, refresh, print, portal merge, exit and refused actions, and
 * checks each result on the form and in the COMMODITY table. Every test starts from the same seed:
 * one TARIFF row, one TARIFF_AHTN_ITEM row, one SUBCODE row, product P1 tied to the tariff and sub
 * code, and product P2 tied only to the AHTN item. The private helpers read a product back as one
 * pipe-joined string, pick or count entries in the combo held inside a named control, and read a
 * run of labels and check boxes as one space-joined string, so a whole tariff panel can be
 * compared in a single assertion.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.StdLib.MasterTables;
using Xunit;

namespace MasterTables.Tests
{
    public class ProdCodeTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a fresh instance for each test, so this seed runs before every test. Counts
        /// in the tests depend on it exactly, such as a list count of 2 and one entry in each of
        /// the three combos.
        /// </summary>
        public ProdCodeTests()
        {
            Db.Clear("COMMODITY", "TARIFF", "TARIFF_AHTN_ITEM", "SUBCODE");
            // The tariff and AHTN rows get distinct figures so the label tests can tell every
            // field apart. The flags TC_EXWITHCESS, TC_GAZETTED and TC_EXPERMIT are 1, 0, 1 on the
            // tariff and 0, 1, 0 on the AHTN item, and they are expected to show as True, False,
            // True and False, True, False. P1 has no AHTN_CODE and P2 no TC_CODE or SUB_CODE,
            // which the grid and Row assertions rely on.
            Db.Run("INSERT INTO TARIFF(TC_CODE, TC_DESC, TC_IMPDUTY, TC_IMPQTY, TC_STDUTY, TC_STQTY, TC_STUNIT, TC_EXDUTY, TC_EXQTY, TC_EXWITHCESS, TC_GAZETTED, TC_EXPERMIT) " +
                   "VALUES ('0101100000', 'LIVE HORSES', 5, 1, 10, 2, 'KG', 3, 4, 1, 0, 1)",
                   "INSERT INTO TARIFF_AHTN_ITEM(TC_CODE, TC_DESC, TC_IMPDUTY, TC_IMPQTY, TC_STDUTY, TC_STQTY, TC_STUNIT, TC_EXDUTY, TC_EXQTY, TC_EXWITHCESS, TC_GAZETTED, TC_EXPERMIT) " +
                   "VALUES ('01011000', 'PURE BRED HORSES', 6, 7, 8, 9, 'U', 11, 12, 0, 1, 0)",
                   "INSERT INTO SUBCODE(SUB_CODE, SUB_DESC, SUB_TYPE) VALUES ('A', 'SUB ALPHA', 'X')",
                   "INSERT INTO COMMODITY(CODE, DESC1, DESC2, TC_CODE, HS_TYPE, SUB_CODE) VALUES ('P1', 'PRODUCT ONE', 'ONE', '0101100000', 'P', 'A')",
                   "INSERT INTO COMMODITY(CODE, DESC1, DESC2, HS_TYPE, AHTN_CODE) VALUES ('P2', 'PRODUCT TWO', 'TWO', 'A', '01011000')");
        }

        /// <summary>
        /// xUnit calls this after every test, whether it passed or failed.
        /// </summary>
        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// Joins DESC1, DESC2, TC_CODE, HS_TYPE, AHTN_CODE and SUB_CODE with '|', turning each NULL
        /// into empty text, so the seeded P2 reads 'PRODUCT TWO|TWO||A|01011000|'. When no product
        /// has the code, the tests expect null back. The code is pasted into the SQL text, so it
        /// must not contain a quote.
        /// </summary>
        private static string Row(string code)
        {
            return (string)Db.Scalar("SELECT IFNULL(DESC1, '') || '|' || IFNULL(DESC2, '') || '|' || IFNULL(TC_CODE, '') || '|' || IFNULL(HS_TYPE, '') || '|' || IFNULL(AHTN_CODE, '') || '|' || IFNULL(SUB_CODE, '') FROM COMMODITY WHERE CODE = '" + code + "'");
        }

        /// <summary>
        /// The named control is expected to hold its ComboBox as its first child control; if it
        /// does not, the cast throws.
        /// </summary>
        private static void Choose(Form form, string combo, int index)
        {
            ComboBox list = (ComboBox)Ui.Find<Control>(form, combo).Controls[0];
            Ui.Do(() => list.SelectedIndex = index);
        }

        /// <summary>
        /// Reads the item count of the same inner ComboBox that Choose uses, which tells how many
        /// rows the screen loaded into that combo.
        /// </summary>
        private static int Items(Form form, string combo)
        {
            ComboBox list = (ComboBox)Ui.Find<Control>(form, combo).Controls[0];
            return Ui.Do(() => list.Items.Count);
        }

        /// <summary>
        /// A name that starts with 'chb' is read as a check box state ('True' or 'False'); any
        /// other name is read as control text. The parts are joined by single spaces, so a two-word
        /// description such as 'LIVE HORSES' only lengthens the string, and the expected text must
        /// match it as a whole.
        /// </summary>
        private static string Figures(Form form, params string[] names)
        {
            return string.Join(" ", names.Select(n => n.StartsWith("chb") ? Ui.Find<CheckBox>(form, n).Checked.ToString() : Ui.GetText(form, n)));
        }

        [Fact]
        public void TheListLoadsWithItsCountTariffNamesAndCombos()
        {
            // Each grid row holds the code, the tariff description and the AHTN description. P1
            // has only a tariff and P2 only an AHTN item, so each row has one empty field. Each
            // combo holds the single row seeded into its table.
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Assert.Equal(new[] { "P1|LIVE HORSES|", "P2||PURE BRED HORSES" }, Ui.GridRows(form, "dbGrid"));
            Assert.Equal("2", Ui.GetText(form, "lblCount"));
            Assert.Equal(1, Items(form, "ucboTariffCode"));
            Assert.Equal(1, Items(form, "ucboAHTNCode"));
            Assert.Equal(1, Items(form, "ucboSubCode"));
        }

        [Fact]
        public void NewThenSaveAddsAProductCode()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "txtCode", "P3");
            Ui.SetText(form, "txtDesc", "PRODUCT THREE");
            Ui.SetText(form, "txtDesc2", "THREE");
            // Index 0 is the only tariff in the combo, so P3 is expected to get TC_CODE
            // '0101100000' and, as the Row check shows, HS_TYPE 'P', with AHTN_CODE left empty.
            Choose(form, "ucboTariffCode", 0);
            Ui.SetText(form, "ucboSubCode", "A");
            Ui.StartClick(form, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
            Assert.Equal("PRODUCT THREE|THREE|0101100000|P||A", Row("P3"));
            Assert.Equal("3", Ui.GetText(form, "lblCount"));
        }

        [Fact]
        public void EditThenSaveChangesTheSelectedProductCode()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Ui.SelectRow(form, "dbGrid", "P2");
            Ui.Click(form, "btnEdit");
            Ui.SetText(form, "txtDesc", "CHANGED");
            Ui.StartClick(form, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
            // Only DESC1 was changed. The expected row shows DESC2, HS_TYPE and AHTN_CODE kept
            // from the seed, and the empty TC_CODE and SUB_CODE left empty.
            Assert.Equal("CHANGED|TWO||A|01011000|", Row("P2"));
        }

        [Fact]
        public void DeleteConfirmedThenSaveRemovesTheProductCode()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            // The delete is not checked on its own. P1 is expected to be gone from COMMODITY only
            // after the Save, leaving P2 as the only grid row.
            Ui.SelectRow(form, "dbGrid", "P1");
            Ui.StartClick(form, "btnDel");
            Ui.Answer("Delete Confirmation", DialogResult.Yes);
            Ui.Idle();
            Ui.StartClick(form, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM COMMODITY WHERE CODE = 'P1'")));
            Assert.Equal(new[] { "P2||PURE BRED HORSES" }, Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void CancelDropsTheNewProductCode()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "txtCode", "P3");
            // After Cancel the code box is empty, Save is disabled and no P3 row exists in the
            // table.
            Ui.Click(form, "btnCancel");
            Assert.Equal("", Ui.GetText(form, "txtCode"));
            Button save = Ui.Find<Button>(form, "btnSave");
            Assert.False(Ui.Do(() => save.Enabled));
            Assert.Null(Row("P3"));
        }

        [Fact]
        public void ChoosingATariffInItsComboShowsItsFiguresAndFlags()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Ui.Click(form, "btnNew");
            // Traced from the seed: the description, then TC_IMPDUTY 5, TC_IMPQTY 1, TC_STDUTY 10,
            // TC_STQTY 2, TC_STUNIT KG, TC_EXDUTY 3 and TC_EXQTY 4, then the flags 1, 0, 1 as
            // True, False, True. The AHTN half repeats this on the controls whose names end in
            // '2'.
            Choose(form, "ucboTariffCode", 0);
            Assert.Equal("LIVE HORSES 5 1 10 2 KG 3 4 True False True",
                Figures(form, "lblTariffCode", "lblImpDuty", "lblImpSpecDuty", "lblImpSTax", "lblImpSSTax", "lblImpSSTaxU", "lblExpDuty", "lblExpSpecDuty", "chbExpWC", "chbExpGazet", "chbExpPermit"));
            // Cancel followed by New gives the AHTN half a fresh entry, so no tariff figures are
            // left on the form.
            Ui.Click(form, "btnCancel");
            Ui.Click(form, "btnNew");
            Choose(form, "ucboAHTNCode", 0);
            Assert.Equal("PURE BRED HORSES 6 7 8 9 U 11 12 False True False",
                Figures(form, "lblAHTNCode", "lblImpDuty2", "lblImpSpecDuty2", "lblImpSTax2", "lblImpSSTax2", "lblImpSSTaxU2", "lblExpDuty2", "lblExpSpecDuty2", "chbExpWC2", "chbExpGazet2", "chbExpPermit2"));
        }

        [Fact]
        public void TariffLookupsPutTheChosenTariffAndItsFiguresOnTheForm()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Ui.Click(form, "btnNew");
            PictureBox look = Ui.Find<PictureBox>(form, "pbLookTariffCode");
            // Maps the picture box's client area to screen coordinates and then into its
            // grandparent's client coordinates. The assertion passes only if that rectangle lies
            // fully inside the grandparent's client area, which the message names as the tab page.
            Assert.True(Ui.Do(() => look.Parent.Parent.ClientRectangle.Contains(look.Parent.Parent.RectangleToClient(look.RectangleToScreen(look.ClientRectangle)))),
                "the lookup button lies inside its tab page");
            Ui.StartClick(form, "pbLookTariffCode");
            Ui.Lookup("0101100000");
            // These are the same figures as in the combo test, led by the code that the lookup put
            // into the combo.
            Assert.Equal("0101100000 LIVE HORSES 5 1 10 2 KG 3 4 True False True",
                Figures(form, "ucboTariffCode", "lblTariffCode", "lblImpDuty", "lblImpSpecDuty", "lblImpSTax", "lblImpSSTax", "lblImpSSTaxU", "lblExpDuty", "lblExpSpecDuty", "chbExpWC", "chbExpGazet", "chbExpPermit"));
            Ui.Click(form, "btnCancel");
            Ui.Click(form, "btnNew");
            Ui.StartClick(form, "pbLookAHTNCode");
            Ui.Lookup("01011000");
            Assert.Equal("01011000 PURE BRED HORSES 6 7 8 9 U 11 12 False True False",
                Figures(form, "ucboAHTNCode", "lblAHTNCode", "lblImpDuty2", "lblImpSpecDuty2", "lblImpSTax2", "lblImpSSTax2", "lblImpSSTaxU2", "lblExpDuty2", "lblExpSpecDuty2", "chbExpWC2", "chbExpGazet2", "chbExpPermit2"));
        }

        [Fact]
        public void ATariffWithEmptyFlagsIsShownWithItsFlagsLeftAlone()
        {
            // Only the code, description and import duty are set, and all three flags are NULL.
            // The screen is expected to show the flags unchecked.
            Db.Run("INSERT INTO TARIFF(TC_CODE, TC_DESC, TC_IMPDUTY, TC_EXWITHCESS, TC_GAZETTED, TC_EXPERMIT) VALUES ('0202000000', 'BEEF', 7, NULL, NULL, NULL)",
                   "INSERT INTO TARIFF_AHTN_ITEM(TC_CODE, TC_DESC, TC_IMPDUTY, TC_EXWITHCESS, TC_GAZETTED, TC_EXPERMIT) VALUES ('02020000', 'FROZEN BEEF', 8, NULL, NULL, NULL)");
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "ucboTariffCode", "0202000000");
            Assert.Equal("BEEF 7 False False False", Figures(form, "lblTariffCode", "lblImpDuty", "chbExpWC", "chbExpGazet", "chbExpPermit"));
            // With a tariff code typed, gbMain2 is expected to be disabled.
            Assert.False(Ui.Do(() => Ui.Find<Control>(form, "gbMain2").Enabled));
            Ui.Click(form, "btnCancel");
            Ui.Click(form, "btnNew");
            Ui.StartClick(form, "pbLookAHTNCode");
            Ui.Lookup("02020000");
            Assert.Equal("02020000 FROZEN BEEF 8 False False False", Figures(form, "ucboAHTNCode", "lblAHTNCode", "lblImpDuty2", "chbExpWC2", "chbExpGazet2", "chbExpPermit2"));
        }

        [Fact]
        public void SubCodeLookupAndTypingShowTheSubCodeDescription()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Ui.Click(form, "btnNew");
            Ui.StartClick(form, "pbLookSubCode");
            Ui.Lookup("A");
            Assert.Equal("A SUB ALPHA", Figures(form, "ucboSubCode", "lblSubCode"));
            // Clearing the combo and typing the code again checks that typing alone, not only the
            // lookup, fills lblSubCode.
            Ui.SetText(form, "ucboSubCode", "");
            Ui.SetText(form, "ucboSubCode", "A");
            Assert.Equal("SUB ALPHA", Ui.GetText(form, "lblSubCode"));
        }

        [Fact]
        public void FindFiltersTheListOnTheChosenColumn()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            // The find column is chosen by its display text. Searching on the AHTN code leaves
            // only P2.
            Ui.SetText(form, "cboFind", "AHTN TARIFF NAME");
            Ui.SetText(form, "txtFind", "01011000");
            Ui.Click(form, "btnFind");
            Assert.Equal(new[] { "P2||PURE BRED HORSES" }, Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void RefreshReloadsTheListFromTheDatabase()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            // The row is added after the form is already open, so it can appear only if Refresh
            // reloads from the table. With no DESC2 and no tariff or AHTN code, its grid row is
            // 'P9||'.
            Db.Run("INSERT INTO COMMODITY(CODE, DESC1) VALUES ('P9', 'ADDED ELSEWHERE')");
            Ui.Click(form, "btnRefresh");
            Assert.Contains("P9||", Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void PrintShowsThePreviewUnderTheHeader()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Assert.Equal("Product Code Maintenance", Ui.PrintPreview(form));
        }

        [Fact]
        public void UpdateWithPortalMergesTheNewerProductCodes()
        {
            // Every local product gets the same LAST_UPDATE, and the first dialog is expected to
            // show exactly that value. Of the three portal rows, P1 and P5 carry a later stamp and
            // P6 an earlier one. That gives 'Num of data updated : 2': P1 is overwritten, P5 is
            // added and P6 is never written.
            Db.Run("UPDATE COMMODITY SET LAST_UPDATE = '2020-01-01 10:00:00'");
            DataTable portal = new DataTable("COMMODITY");
            // The portal columns are named differently from COMMODITY. The Row checks show
            // DESCRIPTION1 landing in DESC1, 'PDK TARIFF NAME' in TC_CODE and 'AHTN TARIFF NAME'
            // in AHTN_CODE.
            foreach (string column in new[] { "CODE", "DESCRIPTION1", "DESCRIPTION2", "PDK TARIFF NAME", "HS_TYPE", "AHTN TARIFF NAME", "SUB_CODE" })
                portal.Columns.Add(column);
            portal.Columns.Add("LAST_UPDATE", typeof(DateTime));
            portal.Rows.Add("P1", "NEW ONE", "N1", "0101100000", "P", "", "A", new DateTime(2021, 1, 1));
            portal.Rows.Add("P5", "FIVE", "", "", "A", "01011000", "", new DateTime(2021, 1, 1));
            portal.Rows.Add("P6", "OLD", "", "", "A", "01011000", "", new DateTime(2019, 1, 1));
            Db.Portal(portal);
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Ui.StartClick(form, "btnDownWs");
            Assert.Equal("2020-01-01 10:00:00", Ui.Answer("          Last Updated", DialogResult.OK));
            Ui.Idle();
            Assert.Equal("Num of data updated : 2", Ui.Answer("          Update with Portal", DialogResult.OK));
            // The three dialogs come in a set order: the last-update value, then the count, then
            // the success message. Each one is answered before the next is read.
            Assert.Equal("Table successfully updated.", Ui.Answer("          Update with Portal", DialogResult.OK));
            Assert.Equal("NEW ONE|N1|0101100000|P||A", Row("P1"));
            Assert.Equal("FIVE|||A|01011000|", Row("P5"));
            Assert.Null(Row("P6"));
            Assert.Contains("P5||PURE BRED HORSES", Ui.GridRows(form, "dbGrid"));
        }

        [Fact]
        public void ExitClosesTheScreenAndItsLookupList()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Ui.Click(form, "btnNew");
            Ui.StartClick(form, "pbLookSubCode");
            // The lookup form is kept so the test can check that it is disposed together with the
            // screen on Exit.
            Form lookup = Ui.Lookup("A");
            Ui.Click(form, "btnCancel");
            Ui.Click(form, "btnExit");
            Assert.True(Ui.Do(() => form.IsDisposed));
            Assert.True(Ui.Do(() => lookup.IsDisposed));
        }

        [Fact]
        public void ADuplicateOrEmptyCodeIsTurnedAway()
        {
            frmProdCode form = Ui.Open<frmProdCode>("btnProdCode");
            Ui.Click(form, "btnNew");
            // P1 already exists, so the first save is refused. The second save, with nothing typed
            // again, is expected to be refused as an empty record. P1 and the row count of 2 stay
            // as seeded.
            Ui.SetText(form, "txtCode", "P1");
            Ui.SetText(form, "txtDesc", "SECOND ONE");
            Ui.StartClick(form, "btnSave");
            Assert.Contains("already exist", Ui.Answer("Information", DialogResult.OK));
            Ui.Idle();
            Ui.StartClick(form, "btnSave");
            Assert.Contains("Empty record is not allowed", Ui.Answer("Save", DialogResult.OK));
            Ui.Idle();
            Assert.Equal("PRODUCT ONE|ONE|0101100000|P||A", Row("P1"));
            Assert.Equal(2L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM COMMODITY")));
        }

        [Fact]
        public void ARefusedRightIsTurnedAway()
        {
            // The form is built directly rather than opened from the main window. After every
            // refused action, txtCode must stay disabled and no product may be added.
            frmProdCode form = Ui.Do(() => new frmProdCode());
            Ui.ClickEachRefusedAction(form, form.accessRight, "P1");
            Control code = Ui.Find<Control>(form, "txtCode");
            Assert.False(Ui.Do(() => code.Enabled));
            Assert.Equal(2L, Convert.ToInt64(Db.Scalar("SELECT count(*) FROM COMMODITY")));
        }
    }
}

/*
 * Drives the trading partner list and its separate editor form. On the list it covers find,
 * refresh, print, delete, exit and refused rights; on the editor it covers the trader fields, the
 * contacts tab, lookups, cancel, exit and failed or refused saves, all checked against the TRADER
 * and TRD_CONTACT tables. The helpers open the list from the main window, open the editor from a
 * list button, move the editor to its second tab for a chosen trader, save with the success check,
 * and fill a new contact without saving it. Texts and Contacts flatten form fields and the contact
 * table into joined strings, so each check is a single assertion.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using SolvoRio.StdLib.MasterTables;
using Xunit;

namespace MasterTables.Tests
{
    public class TrdPrtTests : IDisposable
    {
        public TrdPrtTests()
        {
            // xUnit runs this before every test. Only T001 has an address, a phone number and a
            // contact; the list's address row and the contact tests depend on that.
            Db.Clear("TRADER", "TRD_CONTACT", "TRADER_CATEGORY", "ORGANIZATION_TYPE", "DEPARTMENT");
            Db.Run("INSERT INTO TRADER_CATEGORY(CODE, DESCRIPTION) VALUES ('2', 'LOCAL'), ('3', 'SHIPPING AGENT')",
                   "INSERT INTO ORGANIZATION_TYPE(CODE, DESCRIPTION) VALUES ('SB', 'SDN BHD')",
                   "INSERT INTO DEPARTMENT(CODE, DESCRIPTION) VALUES ('ACC', 'ACCOUNTS')",
                   "INSERT INTO TRADER(TRADER, ROC_NO, NAME, CATEGORY, ADDRESS1, TEL_NO1) VALUES ('T001', 'R1', 'ALPHA', '2', 'JALAN SATU', '0312')",
                   "INSERT INTO TRADER(TRADER, ROC_NO, NAME, CATEGORY) VALUES ('T002', 'R2', 'BETA', '3')",
                   "INSERT INTO TRD_CONTACT(TRADER, BRANCH, STAFFNAME, STAFFLEVEL) VALUES ('T001', 'KL', 'ALI', 'CLERK')");
        }

        public void Dispose() => Ui.CloseAll();

        private static frmTrdPrtNewList List() => Ui.Open<frmTrdPrtNewList>("btnTrdPrt");

        private static string Texts(Form form, params string[] names) => string.Join("|", names.Select(n => Ui.GetText(form, n)));

        /// <summary>
        /// Each contact reads branch:name:level, and contacts are joined by ';'. With no contacts,
        /// the aggregate is NULL and Convert.ToString gives '', which the delete test relies on.
        /// </summary>
        private static string Contacts() => Convert.ToString(Db.Scalar("SELECT group_concat(BRANCH||':'||STAFFNAME||':'||STAFFLEVEL, ';') FROM TRD_CONTACT"));

        private static int Traders() => Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM TRADER"));

        /// <summary>
        /// The editor is a form of its own, so after the click it is found by its type and cast.
        /// </summary>
        private static frmTrdPrtNew Editor(frmTrdPrtNewList list, string button)
        {
            Ui.Click(list, button);
            return (frmTrdPrtNew)Ui.WaitForm(f => f is frmTrdPrtNew);
        }

        /// <summary>
        /// Selects the trader in the list, opens it for editing and switches to tab index 1, which
        /// the contact tests work on. The default is T001 because it is the trader with the seeded
        /// contact.
        /// </summary>
        private static frmTrdPrtNew ContactTab(string trader = "T001")
        {
            frmTrdPrtNewList list = List();
            Ui.SelectRow(list, "dbGrid", trader);
            frmTrdPrtNew editor = Editor(list, "btnEdit");
            UltraTabControl tabs = Ui.Find<UltraTabControl>(editor, "ultraTabControl1");
            Ui.Do(() => tabs.SelectedTab = tabs.Tabs[1]);
            return editor;
        }

        private static void SaveEdited(frmTrdPrtNew editor)
        {
            Ui.StartClick(editor, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
        }

        /// <summary>
        /// Fills the name, the branch and a fixed MANAGER level but does not save the contact. Each
        /// caller then chooses contact Save, Cancel or Refresh, or checks a refusal.
        /// </summary>
        private static void NewContact(frmTrdPrtNew editor, string name, string branch)
        {
            Ui.Click(editor, "btnNewContact");
            Ui.SetText(editor, "txttp2CP", name);
            Ui.SetText(editor, "txttp2Br", branch);
            Ui.SetText(editor, "txttp2Pst", "MANAGER");
        }

        [Fact]
        public void ListShowsTradersWithCountCategoryNameAndAddressRow()
        {
            frmTrdPrtNewList list = List();
            Assert.Equal("2", Ui.GetText(list, "lblCount"));
            string[] rows = Ui.GridRows(list, "dbGrid");
            // Each trader row is followed by an address row, so row 0 is T001, row 1 is T001's
            // address and phone line, and row 2 is T002.
            Assert.StartsWith("T001|R1|ALPHA|LOCAL|", rows[0]);
            Assert.StartsWith("ADDRESS1: JALAN SATU    ADDRESS2:     ADDRESS3:     TEL No.: 0312", rows[1]);
            Assert.StartsWith("T002|R2|BETA|SHIPPING AGENT|", rows[2]);
        }

        [Fact]
        public void FindFiltersOnTheChosenColumn()
        {
            frmTrdPrtNewList list = List();
            Ui.SetText(list, "txtFind", "T002");
            Ui.Click(list, "btnFind");
            // The filter on StartsWith("T") skips the address rows, which start with 'ADDRESS1'.
            // The default find column matches the code; index 1 of the inner combo matches the
            // name.
            Assert.StartsWith("T002|", Ui.GridRows(list, "dbGrid").Single(r => r.StartsWith("T")));
            ComboBox column = (ComboBox)Ui.Find<Control>(list, "cmbFind").Controls[0];
            Ui.Do(() => column.SelectedIndex = 1);
            Ui.SetText(list, "txtFind", "ALPHA");
            Ui.Click(list, "btnFind");
            Assert.StartsWith("T001|", Ui.GridRows(list, "dbGrid").Single(r => r.StartsWith("T")));
        }

        [Fact]
        public void RefreshReloadsTheList()
        {
            frmTrdPrtNewList list = List();
            Db.Run("INSERT INTO TRADER(TRADER, ROC_NO, NAME) VALUES ('T003', 'R3', 'GAMMA')");
            Ui.Click(list, "btnRefresh");
            // T003 is added with no category, so its category field in the grid is empty.
            Assert.Contains("T003|R3|GAMMA||", Ui.GridRows(list, "dbGrid"));
        }

        [Fact]
        public void PrintPreviewsTheListUnderTheHeader()
        {
            Assert.Equal("Trading Partner", Ui.PrintPreview(List()));
        }

        [Fact]
        public void DeleteConfirmedRemovesTheTrader()
        {
            frmTrdPrtNewList list = List();
            Ui.SelectRow(list, "dbGrid", "T002");
            Ui.StartClick(list, "btnDel");
            Ui.Answer("Delete Confirmation", DialogResult.Yes);
            // After the confirmation, the list deletes at once and reports it in a dialog with an
            // empty caption; no save follows.
            Assert.Contains("removed", Ui.Answer("", DialogResult.OK));
            Ui.Idle();
            Assert.Equal(1, Traders());
            Assert.DoesNotContain(Ui.GridRows(list, "dbGrid"), r => r.StartsWith("T002"));
        }

        [Fact]
        public void ExitClosesTheList()
        {
            frmTrdPrtNewList list = List();
            Ui.Click(list, "btnExit");
            Assert.True(Ui.Do(() => list.IsDisposed));
        }

        [Fact]
        public void NewThenSaveAddsATrader()
        {
            frmTrdPrtNewList list = List();
            frmTrdPrtNew editor = Editor(list, "btnNew");
            // fields and values are parallel arrays. The SQL joins the stored columns in the same
            // order, so the row equals the values joined by '|' only if each field lands in its
            // own column. Category '3' is then expected to show as SHIPPING AGENT in the list once
            // the editor is hidden.
            string[] fields = { "txtCode", "txtROCNo", "txtName", "ucboCategory", "ucboOrganization", "txtAuthCode",
                "txtMailAddress1", "txtMailAddress2", "txtMailAddress3", "txtTelNo", "txtFaxNo", "txtEmail" };
            string[] values = { "T003", "R3", "GAMMA", "3", "SB", "AG1", "A1", "A2", "A3", "031", "032", "g@x.my" };
            for (int i = 0; i < fields.Length; i++) Ui.SetText(editor, fields[i], values[i]);
            Ui.StartClick(editor, "btnSave");
            Assert.Equal("Save Successful", Ui.Answer("Save", DialogResult.OK));
            Ui.Idle();
            Assert.Equal(string.Join("|", values), Db.Scalar("SELECT TRADER||'|'||ROC_NO||'|'||NAME||'|'||CATEGORY||'|'||ORG_TYPE||'|'||AUTH_CODE||'|'"
                + "||ADDRESS1||'|'||ADDRESS2||'|'||ADDRESS3||'|'||TEL_NO1||'|'||FAX_NO1||'|'||EMAIL FROM TRADER WHERE TRADER = 'T003'"));
            Assert.False(Ui.Do(() => editor.Visible));
            Assert.Contains("T003|R3|GAMMA|SHIPPING AGENT|AG1", Ui.GridRows(list, "dbGrid"));
        }

        [Fact]
        public void EditByDoubleClickShowsTheTraderAndItsContactsAndSaveWritesTheChanges()
        {
            frmTrdPrtNewList list = List();
            Ui.SelectRow(list, "dbGrid", "T001");
            DataGridView view = (DataGridView)Ui.Find<Control>(list, "dbGrid").Controls[0];
            // DataGridView has no public member that raises a cell double click, so its protected
            // OnCellDoubleClick is invoked by reflection for column 0 of the current row.
            Ui.Do(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(0, view.CurrentCell.RowIndex) }));
            frmTrdPrtNew editor = (frmTrdPrtNew)Ui.WaitForm(f => f is frmTrdPrtNew);
            Assert.Equal("T001|R1|ALPHA|JALAN SATU|LOCAL", Texts(editor, "txtCode", "txtROCNo", "txtName", "txtMailAddress1", "lblCategory"));
            // The contact row shows the trader, branch, name and level followed by three empty
            // fields.
            Assert.Equal(new[] { "T001|KL|ALI|CLERK|||" }, Ui.GridRows(editor, "ugContact"));
            Ui.SetText(editor, "txtROCNo", "R9");
            Ui.SetText(editor, "txtName", "ALPHA BARU");
            SaveEdited(editor);
            Assert.Equal("R9|ALPHA BARU", Db.Scalar("SELECT ROC_NO || '|' || NAME FROM TRADER WHERE TRADER = 'T001'"));
            Assert.StartsWith("T001|R9|ALPHA BARU|LOCAL", Ui.GridRows(list, "dbGrid")[0]);
        }

        [Fact]
        public void NewContactIsWrittenWithTheTradersSave()
        {
            frmTrdPrtNew editor = ContactTab();
            NewContact(editor, "SITI", "PG");
            // The contact Save puts the row into the grid and raises the count to 2; TRD_CONTACT
            // receives it only with the trader's SaveEdited.
            Ui.Click(editor, "btnSaveContact");
            Assert.Contains("T001|PG|SITI|MANAGER|||", Ui.GridRows(editor, "ugContact"));
            Assert.Equal("2", Ui.GetText(editor, "lblCount"));
            SaveEdited(editor);
            Assert.Equal("KL:ALI:CLERK;PG:SITI:MANAGER", Contacts());
        }

        [Fact]
        public void EditContactThenSaveChangesIt()
        {
            frmTrdPrtNew editor = ContactTab();
            Ui.SelectRow(editor, "ugContact", "ALI");
            Ui.Click(editor, "btnEditContact");
            Ui.SetText(editor, "txttp2Pst", "SUPERVISOR");
            Ui.Click(editor, "btnSaveContact");
            SaveEdited(editor);
            // Only the level changes, and the change reaches the table with the trader's save.
            Assert.Equal("KL:ALI:SUPERVISOR", Contacts());
        }

        [Fact]
        public void DeleteContactConfirmedRemovesIt()
        {
            frmTrdPrtNew editor = ContactTab();
            Ui.SelectRow(editor, "ugContact", "ALI");
            Ui.StartClick(editor, "btnDelContact");
            Ui.Answer("Delete Confirmation", DialogResult.Yes);
            Ui.Idle();
            Assert.Empty(Ui.GridRows(editor, "ugContact"));
            Assert.Equal("0", Ui.GetText(editor, "lblCount"));
            SaveEdited(editor);
            // With the only contact removed, Contacts reads '' after the save.
            Assert.Equal("", Contacts());
        }

        [Fact]
        public void ContactCancelClearsTheEntryAndAddsNothing()
        {
            frmTrdPrtNew editor = ContactTab();
            NewContact(editor, "SITI", "PG");
            Ui.Click(editor, "btnCancelContact");
            // Cancel empties the name and branch, and the grid still holds only the seeded
            // contact.
            Assert.Equal("|", Texts(editor, "txttp2CP", "txttp2Br"));
            Assert.Single(Ui.GridRows(editor, "ugContact"));
        }

        [Fact]
        public void ContactRefreshDropsUnsavedContactChanges()
        {
            frmTrdPrtNew editor = ContactTab();
            NewContact(editor, "SITI", "PG");
            Ui.Click(editor, "btnSaveContact");
            Ui.Click(editor, "btnNewContact");
            // A contact saved to the grid but not to the table, plus a pending new entry, are both
            // dropped by the contact Refresh, leaving the one stored contact.
            Ui.Click(editor, "btnRefreshContact");
            Assert.Equal(new[] { "T001|KL|ALI|CLERK|||" }, Ui.GridRows(editor, "ugContact"));
            Assert.Equal("1", Ui.GetText(editor, "lblCount"));
        }

        [Fact]
        public void LookupsAndTypedCodesPutTheCodeAndItsDescriptionOnTheForm()
        {
            frmTrdPrtNew editor = ContactTab("T002");
            // Typed codes must fill their description labels. The organization and department
            // combos are then cleared and refilled by lookups; the category lookup is picked by
            // its description and still puts code 3 into the combo. The last lookup form is kept
            // to check that it is disposed after the pick.
            Ui.SetText(editor, "ucboCategory", "2");
            Ui.SetText(editor, "ucboOrganization", "SB");
            Ui.Click(editor, "btnNewContact");
            Ui.SetText(editor, "uCboDepartment", "ACC");
            Assert.Equal("LOCAL|SDN BHD|ACCOUNTS", Texts(editor, "lblCategory", "lblOrgType", "lbltp2Dept"));
            Ui.SetText(editor, "ucboOrganization", "");
            Ui.SetText(editor, "uCboDepartment", "");
            Ui.StartClick(editor, "pbCategory");
            Ui.Lookup("SHIPPING AGENT");
            Ui.StartClick(editor, "pbLook");
            Ui.Lookup("SB");
            Ui.StartClick(editor, "pbtp2LookDept");
            Form lookup = Ui.Lookup("ACC");
            string[] fields = { "ucboCategory", "lblCategory", "ucboOrganization", "lblOrgType", "uCboDepartment", "lbltp2Dept" };
            Assert.Equal("3|SHIPPING AGENT|SB|SDN BHD|ACC|ACCOUNTS", Texts(editor, fields));
            Assert.True(Ui.Do(() => lookup.IsDisposed));
        }

        [Fact]
        public void CancelClearsTheFields()
        {
            frmTrdPrtNew editor = Editor(List(), "btnNew");
            Ui.SetText(editor, "txtCode", "T009");
            Ui.SetText(editor, "txtName", "OMEGA");
            Ui.SetText(editor, "ucboCategory", "2");
            Ui.Click(editor, "btnCancel");
            // Cancel empties the code, the name, the category combo and its label.
            Assert.Equal("|||", Texts(editor, "txtCode", "txtName", "ucboCategory", "lblCategory"));
        }

        [Fact]
        public void ExitClosesTheEditorAndRefreshesTheList()
        {
            frmTrdPrtNewList list = List();
            frmTrdPrtNew editor = Editor(list, "btnNew");
            // The UPDATE below changes T002's name while the editor is open. After Exit hides the
            // editor, the list is expected to show the new name, so the list reloads.
            Db.Run("UPDATE TRADER SET NAME = 'BETA BARU' WHERE TRADER = 'T002'");
            Ui.Click(editor, "btnExit");
            Assert.False(Ui.Do(() => editor.Visible));
            Assert.Contains("T002|R2|BETA BARU|SHIPPING AGENT|", Ui.GridRows(list, "dbGrid"));
        }

        [Fact]
        public void AnEmptyOrExistingTraderCodeIsRefused()
        {
            frmTrdPrtNew editor = Editor(List(), "btnNew");
            // An empty code is refused first, with a message naming 'Trader Code', and then an
            // existing code is refused; the count stays at 2.
            Ui.StartClick(editor, "btnSave");
            Assert.Contains("Trader Code", Ui.Answer("Information", DialogResult.OK));
            Ui.Idle();
            Ui.SetText(editor, "txtCode", "T001");
            Ui.StartClick(editor, "btnSave");
            Assert.Contains("already exist", Ui.Answer("Information", DialogResult.OK));
            Ui.Idle();
            Assert.Equal(2, Traders());
        }

        [Fact]
        public void AnIncompleteOrExistingContactIsRefused()
        {
            frmTrdPrtNew editor = ContactTab();
            // A contact with no branch is refused, and the typed name and level are kept. Then
            // using the branch and name of the stored contact is refused as existing, and the grid
            // keeps one row.
            NewContact(editor, "SITI", "");
            Ui.StartClick(editor, "btnSaveContact");
            Assert.Contains("Branch", Ui.Answer("Information", DialogResult.OK));
            Ui.Idle();
            Assert.Equal("SITI|MANAGER", Texts(editor, "txttp2CP", "txttp2Pst"));
            Ui.SetText(editor, "txttp2CP", "ALI");
            Ui.SetText(editor, "txttp2Br", "KL");
            Ui.StartClick(editor, "btnSaveContact");
            Assert.Contains("already exist", Ui.Answer("Information", DialogResult.OK));
            Ui.Idle();
            Assert.Single(Ui.GridRows(editor, "ugContact"));
        }

        [Fact]
        public void AFailedSaveIsShownAndKeepsTheEditorOpen()
        {
            // The new contact is kept only on the form, while the INSERT below writes the same
            // trader, branch and name straight to the table, so the trader save meets a row
            // already there. The test asks only for a non-empty message with the editor still
            // showing. After T002 and its contacts are deleted from both tables, a second save
            // must do the same and keep the typed name.
            frmTrdPrtNew editor = ContactTab("T002");
            NewContact(editor, "SITI", "PG");
            Ui.Click(editor, "btnSaveContact");
            Ui.SetText(editor, "txtName", "BETA BARU");
            Db.Run("INSERT INTO TRD_CONTACT(TRADER, BRANCH, STAFFNAME) VALUES ('T002', 'PG', 'SITI')");
            Ui.StartClick(editor, "btnSave");
            Assert.NotEqual("", Ui.Answer("Save", DialogResult.OK));
            Ui.Idle();
            Assert.True(Ui.Do(() => editor.Visible));
            Db.Run("DELETE FROM TRD_CONTACT WHERE TRADER = 'T002'", "DELETE FROM TRADER WHERE TRADER = 'T002'");
            Ui.StartClick(editor, "btnSave");
            Assert.NotEqual("", Ui.Answer("Save", DialogResult.OK));
            Ui.Idle();
            Assert.True(Ui.Do(() => editor.Visible));
            Assert.Equal("BETA BARU", Ui.GetText(editor, "txtName"));
        }

        [Fact]
        public void TheEditorTakesTheListsRefusedEditRight()
        {
            frmTrdPrtNewList list = List();
            // The list's Edit right is set to 0 before the editor opens. A save from a new-trader
            // editor is then denied and nothing is written, so the editor checks the list's Edit
            // right even for a new record.
            Ui.Do(() => list.accessRight.Edit = 0);
            frmTrdPrtNew editor = Editor(list, "btnNew");
            Ui.SetText(editor, "txtCode", "T003");
            Ui.StartClick(editor, "btnSave");
            Assert.Equal("Access Denied!", Ui.Answer("Save Action", DialogResult.OK));
            Ui.Idle();
            Assert.Equal(2, Traders());
        }

        [Fact]
        public void ARefusedRightDeniesTheListsActions()
        {
            // The list is built directly rather than opened from the main window. Every refused
            // action must leave both traders in place.
            frmTrdPrtNewList list = Ui.Do(() => new frmTrdPrtNewList());
            Ui.ClickEachRefusedAction(list, list.accessRight, "T001");
            Assert.Equal(2, Traders());
        }
    }
}

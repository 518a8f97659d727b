using System;
using System.Windows.Forms;
using SolvoRio.StdLib.MasterTables;
using Xunit;

namespace MasterTables.Tests
{
    public class PortOpTests : IDisposable
    {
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

        [Fact]
        public void NewThenSaveAddsAPortOperator()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.Click(form, "btnNew");
            Ui.SetText(form, "txtCode", "OP2");
            Ui.SetText(form, "txtDesc", "OPERATOR TWO");
            Ui.SetText(form, "ucmbPort", "MYPKG");
            Ui.SetText(form, "ucmbCS", "B10");
            Assert.Equal("PORT KLANG", Ui.GetText(form, "lblPort"));
            Ui.StartClick(form, "btnSave");
            Assert.Contains("successfully", Ui.Answer("Update", DialogResult.OK));
            Ui.Idle();
            Assert.Equal("OPERATOR TWO", Db.Scalar("SELECT DESC1 FROM STUFFPT WHERE CODE = 'OP2'"));
            Assert.Equal("2", Ui.GetText(form, "lblCount"));
        }

        [Fact]
        public void PortLookupPutsTheChosenPortOnTheForm()
        {
            frmPortOp form = Ui.Open<frmPortOp>("btnPortOp");
            Ui.Click(form, "btnNew");
            Ui.StartClick(form, "pbLook");
            Ui.Lookup("MYPKG");
            Assert.Equal("MYPKG", Ui.GetText(form, "ucmbPort"));
            Assert.Equal("PORT KLANG", Ui.GetText(form, "lblPort"));
        }
    }
}

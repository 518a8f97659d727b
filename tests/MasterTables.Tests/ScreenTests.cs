/*
 * Opens each of five maintenance screens from its main-window button in turn and checks that it
 * lists exactly the one row seeded for it, by the count and by the key at the start of the first
 * grid row.
 */
using System;
using System.Windows.Forms;
using SolvoRio.StdLib.MasterTables;
using Xunit;

namespace MasterTables.Tests
{
    public class ScreenTests : IDisposable
    {
        public void Dispose()
        {
            Ui.CloseAll();
        }

        [Fact]
        public void EachScreenOpensFromTheMainWindowWithItsList()
        {
            // The seed is written inside the test because the class has no constructor; it adds
            // one row to each screen's table.
            Db.Clear("STUFFPT", "XRATE", "SCN", "COMMODITY", "TRADER");
            Db.Run("INSERT INTO STUFFPT(CODE, DESC1) VALUES ('OP1', 'OPERATOR ONE')",
                   "INSERT INTO XRATE(CURRENCY, STRDATE, ENDDATE, IMPRATE, EXPRATE) VALUES ('USD', '2026-12-01', '2026-12-31 23:59:59', 4.4, 4.3)",
                   "INSERT INTO SCN(SCN, VESSELID, VOYAGE) VALUES ('SCN1', 'V1', 'VOY1')",
                   "INSERT INTO COMMODITY(CODE, DESC1) VALUES ('P1', 'PRODUCT ONE')",
                   "INSERT INTO TRADER(TRADER, ROC_NO, NAME) VALUES ('T001', 'R1', 'ALPHA SDN BHD')");
            Check<frmPortOp>("btnPortOp", "OP1");
            Check<frmCER>("btnCER", "USD");
            Check<frmSCN>("btnSCN", "SCN1");
            Check<frmProdCode>("btnProdCode", "P1");
            Check<frmTrdPrtNewList>("btnTrdPrt", "T001");
        }

        /// <summary>
        /// Expects lblCount '1' and a first row starting with the key and '|', such as 'P1|'. It
        /// ends with the same call Dispose makes, before the next screen is opened.
        /// </summary>
        private static void Check<T>(string mainButton, string key) where T : Form
        {
            T screen = Ui.Open<T>(mainButton);
            Assert.Equal("1", Ui.GetText(screen, "lblCount"));
            Assert.StartsWith(key + "|", Ui.GridRows(screen, "dbGrid")[0]);
            Ui.CloseAll();
        }
    }
}

using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace SolvoRio.StdRef.InterUtility
{
    /// <summary>
    /// Prints a screen's grid as it is shown, under the screen's header.
    /// </summary>
    public class InterUtil
    {
        private string printDocHeader = "";

        public string PrintDocHeader
        {
            set { printDocHeader = value; }
        }

        /// <summary>
        /// Shows the print preview of the grid when preview is true, else prints it on the default
        /// printer.
        /// </summary>
        public void InitialiseGridPrinting(ref UltraGrid grid, bool preview)
        {
            PrintDocument document = grid.CreatePrintDocument(printDocHeader);
            if (!preview)
            {
                document.Print();
                return;
            }
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = document;
                dialog.ShowDialog();
            }
        }
    }
}

using System;
using System.Drawing;
using System.Globalization;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace SolvoRio.StdLib.StdMethod
{
    /// <summary>
    /// The standard grid and combo layouts, and safe reads of grid cell values.
    /// </summary>
    public static class InfraCellValueUtil
    {
        private static readonly string[] DateFormats = { "d/M/yyyy", "d/MMM/yyyy", "d-M-yyyy", "d-MMM-yyyy", "yyyy-M-d" };

        public static UltraGridLayout GetUltraGridLayout()
        {
            UltraGridLayout layout = new UltraGridLayout();
            layout.Override.HeaderAppearance = new Appearance();
            layout.Override.HeaderAppearance.BackColor = Color.SteelBlue;
            layout.Override.HeaderAppearance.ForeColor = Color.White;
            layout.Override.RowAlternateAppearance = new Appearance();
            layout.Override.RowAlternateAppearance.BackColor = Color.AliceBlue;
            return layout;
        }

        public static UltraGridLayout GetUltraComboLayout()
        {
            UltraGridLayout layout = new UltraGridLayout();
            layout.Override.HeaderAppearance = new Appearance();
            layout.Override.HeaderAppearance.BackColor = Color.SteelBlue;
            layout.Override.HeaderAppearance.ForeColor = Color.White;
            return layout;
        }

        /// <summary>
        /// Shows in the label the descColumn of the combo's row that matches its text, or clears
        /// the label when no row matches. A null label is left alone.
        /// </summary>
        public static void UltraComboBox_ValidatedUltraLabel(UltraCombo combo, UltraLabel label, string descColumn)
        {
            if (label == null) return;
            label.Text = combo.ActiveRow == null ? "" : combo.ActiveRow.Cells[descColumn].Value.ToString();
        }

        /// <summary>
        /// Reads a day-first date such as "25/12/2008 00:00:00 AM"; text that is no date gives
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime ToDate(string text)
        {
            DateTime date;
            string datePart = (text ?? "").Trim().Split(' ')[0];
            if (DateTime.TryParseExact(datePart, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return DateTime.MinValue;
        }

        public static DateTime GetDateVal(object cellValue)
        {
            return cellValue is DateTime ? (DateTime)cellValue : DateTime.Today;
        }

        public static double GetDoubleVal(object cellValue)
        {
            double value;
            if (cellValue == null || cellValue == DBNull.Value) return 0;
            return double.TryParse(Convert.ToString(cellValue, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static bool GetBoolVal(object cellValue)
        {
            bool value;
            if (cellValue is bool) return (bool)cellValue;
            return bool.TryParse(Convert.ToString(cellValue), out value) && value;
        }
    }
}

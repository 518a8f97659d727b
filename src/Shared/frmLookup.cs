/*
 * Modal pick list: the caller calls FillList with a table and the columns to show, then
 * ShowDialog. Afterwards it reads bSelect and sSelected. PickRow, run from OK or a double-click on
 * a row, copies the listed columns of the current row as strings and closes the dialog with OK.
 * Cancel or closing the window leaves bSelect false. FillList resets both results, so one instance
 * can be reused for several lookups.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SolvoRio.StdRef.InterUtility
{
    /// <summary>
    /// Modal lookup list: shows chosen columns of a table; OK, Enter or a double-click on a row
    /// picks it.
    /// </summary>
    public class frmLookup : Form
    {
        /// <summary>
        /// Only PickRow sets this to true; FillList sets it back to false.
        /// </summary>
        public bool bSelect = false;
        /// <summary>
        /// One string per listed column, in the order of FillList's columns argument; it stays
        /// empty until a row is picked.
        /// </summary>
        public string[] sSelected = new string[0];

        private const int DefaultWidth = 100;
        private string[] columnNames = new string[0];
        private DataGridView dgvLookup = new DataGridView();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public frmLookup()
        {
            Size = new Size(500, 400);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            dgvLookup.Name = "dgvLookup";
            dgvLookup.Dock = DockStyle.Fill;
            dgvLookup.ReadOnly = true;
            dgvLookup.AllowUserToAddRows = false;
            dgvLookup.AllowUserToDeleteRows = false;
            dgvLookup.MultiSelect = false;
            dgvLookup.RowHeadersVisible = false;
            dgvLookup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Only the columns FillList adds are shown, even though the bound view carries every
            // column of the table.
            dgvLookup.AutoGenerateColumns = false;
            // A RowIndex of -1 is the header row, so a double-click on a header picks nothing.
            dgvLookup.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) PickRow(); };

            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Click += delegate { PickRow(); };
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            // On a modal form this closes the dialog with Cancel without any handler.
            btnCancel.DialogResult = DialogResult.Cancel;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            // With right-to-left flow, the first control added is the rightmost, so Cancel ends up
            // right of OK.
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            // The Fill grid is added before the Bottom panel, so the panel takes its strip first
            // and the grid fills only the space above it.
            Controls.Add(dgvLookup);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Lists the columns of table named in columns, under captions, with the given widths;
        /// columns past the last width get a default width. filter, when given, is a row filter.
        /// </summary>
        public void FillList(string title, DataTable table, string filter, string columns, string captions, string widths, string delimiter)
        {
            // Every character of delimiter is a separator. For example, with "," the columns
            // "CODE,DESC", captions "Code" and widths "80" give CODE as "Code" at 80 and DESC as
            // "DESC" at 100.
            char[] separator = delimiter.ToCharArray();
            string[] captionTexts = captions.Split(separator);
            string[] widthTexts = widths.Split(separator);
            columnNames = columns.Split(separator);
            bSelect = false;
            sSelected = new string[0];
            Text = title;

            // Unbinding before clearing lets a second FillList call rebuild the columns for a new
            // table.
            dgvLookup.DataSource = null;
            dgvLookup.Columns.Clear();
            for (int i = 0; i < columnNames.Length; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = columnNames[i].Trim();
                column.HeaderText = i < captionTexts.Length ? captionTexts[i].Trim() : column.DataPropertyName;
                int width;
                column.Width = i < widthTexts.Length && int.TryParse(widthTexts[i], out width) ? width : DefaultWidth;
                dgvLookup.Columns.Add(column);
            }
            DataView view = new DataView(table);
            // A null or empty filter shows every row; an expression DataView cannot evaluate
            // throws here.
            view.RowFilter = filter;
            dgvLookup.DataSource = view;
        }

        private void PickRow()
        {
            // With an empty list there is no current row, so OK does nothing and the dialog stays
            // open.
            if (dgvLookup.CurrentRow == null) return;
            // The source is a DataView, so each bound item is a DataRowView.
            DataRowView row = (DataRowView)dgvLookup.CurrentRow.DataBoundItem;
            sSelected = new string[columnNames.Length];
            for (int i = 0; i < columnNames.Length; i++)
                sSelected[i] = row[columnNames[i].Trim()].ToString();
            bSelect = true;
            // Setting DialogResult closes the modal form, and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}

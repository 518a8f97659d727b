// Stand-in replacement of the third-party grid/editor controls (written from the callers' needs,
// not the vendor's code): a data-bound combo box. It hosts a ComboBox (Controls[0]) whose list
// shows the source rows (visible columns side by side); Text, Value and ActiveRow stay in step.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraCombo : Control, ISupportInitialize, ILayoutOwner, IRowHost
	{
		readonly UltraGridLayout layout = new UltraGridLayout();
		readonly ComboBox cb = new ComboBox { Dock = DockStyle.Fill, DrawMode = DrawMode.OwnerDrawFixed, MaxDropDownItems = 12, IntegralHeight = false };
		readonly int uiThread = Thread.CurrentThread.ManagedThreadId;
		object dataSource, value;
		RowSource source;
		List<UltraGridRow> rows = new List<UltraGridRow>();
		Dictionary<object, UltraGridRow> cache = new Dictionary<object, UltraGridRow>(RefEq.Instance);
		string text = "", displayMember = "", valueMember = "";
		UltraGridRow activeRow;
		UltraComboStyle dropDownStyle;
		Appearance appearance = new Appearance();
		bool initializing, pendingBind;
		int quiet;

		public event InitializeLayoutEventHandler InitializeLayout;
		public event EventHandler ValueChanged;

		public UltraCombo()
		{
			layout.Owner = this;
			cb.TextChanged += OnInnerTextChanged;
			cb.SelectedIndexChanged += OnInnerSelected;
			cb.DrawItem += OnDrawItem;
			cb.DropDown += OnDropDown;
			Controls.Add(cb);
			TabStop = false;
		}

		UltraGridLayout IRowHost.Layout => layout;
		RowSource IRowHost.Source => source;
		void ILayoutOwner.OnLayoutChanged() { if (cb.IsHandleCreated) cb.Invalidate(); }

		public UltraGridLayout DisplayLayout => layout;
		// The list row matching the current Text/Value, or null.
		public UltraGridRow ActiveRow => activeRow;

		// A DataTable, DataView, DataSet (first table) or UltraDataSource. Setting it (re)binds.
		public object DataSource
		{
			get => dataSource;
			set { dataSource = value; DataBind(); }
		}

		// Loads the list, builds the band columns and raises InitializeLayout (deferred while initializing).
		public void DataBind()
		{
			if (initializing) { pendingBind = true; return; }
			source?.Dispose();
			source = new RowSource(dataSource);
			source.Changed += OnSourceChanged;
			cache.Clear();
			layout.SyncBands(source.GetSchema());
			Reload();
			InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(layout));
		}

		// Column shown as Text ("" = the first column).
		public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; Reload(); } }
		// Column giving Value ("" = the display column).
		public string ValueMember { get => valueMember; set { valueMember = value ?? ""; Reload(); } }
		// DropDownList restricts the user to list items.
		public UltraComboStyle DropDownStyle
		{
			get => dropDownStyle;
			set
			{
				dropDownStyle = value;
				cb.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
				PushInner();
			}
		}
		// Applied to typed text.
		public CharacterCasing CharacterCasing { get; set; }
		public int MaxLength { get => cb.MaxLength; set => cb.MaxLength = value; }
		/// <summary>
		/// Only stored here and never read, so text that matches no list item is kept as typed; in
		/// Infragistics a true value keeps the focus in the control on validation while the text
		/// matches no list item.
		/// </summary>
		public bool LimitToList { get; set; }
		public Appearance Appearance { get => appearance; set { appearance = value ?? new Appearance(); appearance.ApplyTo(cb); } }

		// Setting it (code or typing) selects the row whose display text equals it (trimmed, case-insensitive) before TextChanged/ValueChanged.
		public override string Text
		{
			get => text;
			set
			{
				value = value ?? "";
				var m = FindByText(value);
				Apply(value, m, m != null ? RowValue(m) : value.Length == 0 ? null : value, true);
			}
		}

		// The ValueMember value of the active row; without a match the text (or null when empty). Setting selects by value.
		public object Value
		{
			get => value;
			set
			{
				var m = FindByValue(value);
				bool empty = value == null || value is DBNull;
				if (m != null) Apply(RowText(m), m, RowValue(m), true);
				else Apply(empty ? "" : Convert.ToString(value, CultureInfo.CurrentCulture), null, empty ? null : value, true);
			}
		}

		public void BeginInit() => initializing = true;
		public void EndInit()
		{
			initializing = false;
			if (pendingBind) { pendingBind = false; DataBind(); }
		}

		protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			cb.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) { source?.Dispose(); source = null; }
			base.Dispose(disposing);
		}

		void OnSourceChanged(object sender, ListChangedEventArgs e)
		{
			if (Thread.CurrentThread.ManagedThreadId == uiThread && !InvokeRequired) Reload();
			else if (IsHandleCreated) try { BeginInvoke((MethodInvoker)Reload); } catch (InvalidOperationException) { }
		}

		// Reloads the list and re-matches the current text (no events).
		void Reload()
		{
			var newCache = new Dictionary<object, UltraGridRow>(RefEq.Instance);
			rows = new List<UltraGridRow>();
			foreach (var item in source?.RootItems() ?? new List<object>())
			{
				if (!cache.TryGetValue(item, out var r)) r = new UltraGridRow(this, item, 0);
				rows.Add(newCache[item] = r);
			}
			cache = newCache;
			quiet++;
			try
			{
				cb.BeginUpdate();
				cb.Items.Clear();
				foreach (var r in rows) cb.Items.Add(RowText(r));
				cb.EndUpdate();
				activeRow = FindByText(text);
				if (activeRow != null) value = RowValue(activeRow);
				PushInner();
			}
			finally { quiet--; }
		}

		UltraGridColumn DisplayColumn
		{
			get
			{
				var cols = layout.Bands[0].Columns;
				return cols.Find(displayMember) ?? (cols.Count > 0 ? cols[0] : null);
			}
		}
		UltraGridColumn ValueColumn => layout.Bands[0].Columns.Find(valueMember) ?? DisplayColumn;

		string RowText(UltraGridRow r)
		{
			object v = DisplayColumn == null ? null : r.GetValue(DisplayColumn);
			return v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
		}
		object RowValue(UltraGridRow r) => ValueColumn == null ? null : r.GetValue(ValueColumn);

		UltraGridRow FindByText(string t)
		{
			t = (t ?? "").Trim();
			return t.Length == 0 ? null : rows.Find(r => string.Equals(RowText(r).Trim(), t, StringComparison.OrdinalIgnoreCase));
		}
		UltraGridRow FindByValue(object v)
		{
			if (v == null || v is DBNull) return null;
			string s = Convert.ToString(v, CultureInfo.CurrentCulture).Trim();
			return rows.Find(r =>
			{
				object rv = RowValue(r);
				return Equals(rv, v) || (!(rv is DBNull) && string.Equals(Convert.ToString(rv, CultureInfo.CurrentCulture)?.Trim(), s, StringComparison.OrdinalIgnoreCase));
			});
		}

		void Apply(string t, UltraGridRow match, object newValue, bool pushInner)
		{
			bool textChanged = t != text, valueChanged = !Equals(newValue, value);
			text = t;
			activeRow = match;
			value = newValue;
			if (pushInner) PushInner();
			if (quiet > 0) return;
			if (textChanged) OnTextChanged(EventArgs.Empty);
			if (valueChanged) OnValueChanged(EventArgs.Empty);
		}

		// Shows the current state in the inner ComboBox.
		void PushInner()
		{
			quiet++;
			try
			{
				int idx = activeRow == null ? -1 : rows.IndexOf(activeRow);
				if (cb.SelectedIndex != idx) cb.SelectedIndex = idx;
				if (cb.DropDownStyle != ComboBoxStyle.DropDownList && cb.Text != text) cb.Text = text;
			}
			finally { quiet--; }
		}

		void OnInnerTextChanged(object sender, EventArgs e)
		{
			if (quiet > 0) return;
			string t = cb.Text ?? "";
			var casing = CharacterCasing;
			if (casing != CharacterCasing.Normal)
			{
				string c = casing == CharacterCasing.Upper ? t.ToUpper() : t.ToLower();
				if (c != t && cb.DropDownStyle != ComboBoxStyle.DropDownList)
				{
					int ss = cb.SelectionStart;
					quiet++;
					try { cb.Text = c; cb.SelectionStart = ss; } finally { quiet--; }
				}
				t = c;
			}
			int i = cb.SelectedIndex;
			var m = i >= 0 && i < rows.Count && RowText(rows[i]) == cb.Text ? rows[i] : FindByText(t);
			Apply(t, m, m != null ? RowValue(m) : t.Length == 0 ? null : t, false);
		}

		void OnInnerSelected(object sender, EventArgs e)
		{
			int i = cb.SelectedIndex;
			if (quiet == 0 && i >= 0 && i < rows.Count) Apply(RowText(rows[i]), rows[i], RowValue(rows[i]), false);
		}

		List<UltraGridColumn> ListColumns() => layout.Bands[0].Columns.Items.FindAll(c => !c.Hidden);

		void OnDropDown(object sender, EventArgs e)
		{
			int w = 24;
			foreach (var c in ListColumns()) w += Math.Max(20, c.Width);
			cb.DropDownWidth = Math.Max(cb.Width, Math.Min(w, 1000));
		}

		void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0 || e.Index >= rows.Count) return;
			var r = rows[e.Index];
			var color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : cb.ForeColor;
			const TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
			var cols = ListColumns();
			if ((e.State & DrawItemState.ComboBoxEdit) != 0 || cols.Count <= 1)
			{
				TextRenderer.DrawText(e.Graphics, RowText(r), e.Font, e.Bounds, color, flags);
				return;
			}
			// The drop-down draws the visible columns side by side with no header row, whereas the
			// Infragistics drop-down shows column headers above the rows.
			int x = e.Bounds.X;
			foreach (var c in cols)
			{
				int w = Math.Max(20, c.Width);
				TextRenderer.DrawText(e.Graphics, c.GetText(r.GetValue(c)), e.Font, new Rectangle(x + 2, e.Bounds.Y, w - 4, e.Bounds.Height), color, flags);
				x += w;
			}
		}
	}
}

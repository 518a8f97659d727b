// Stand-in replacement of the third-party grid/editor controls (written from the callers' needs,
// not the vendor's code): the data grid. It hosts a virtual-mode DataGridView (Controls[0]) that
// shows the bound rows filtered, sorted and grouped, with child-band rows under their parents.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGrid : Control, ISupportInitialize, ILayoutOwner, IRowHost
	{
		readonly UltraGridLayout layout = new UltraGridLayout();
		readonly InnerGrid dgv;
		readonly int uiThread = Thread.CurrentThread.ManagedThreadId;
		object dataSource;
		RowSource source;
		Dictionary<object, UltraGridRow> cache = new Dictionary<object, UltraGridRow>(RefEq.Instance);
		Dictionary<string, UltraGridRow> groupCache = new Dictionary<string, UltraGridRow>();
		List<UltraGridRow> shown = new List<UltraGridRow>(), top = new List<UltraGridRow>();
		List<string> dgvKeys = new List<string>();
		UltraGridRow activeRow;
		int quietLayout, quietSelect, firstVisible = -1, dblRow = -1;
		bool initializing, pendingBind, dirty, postPending;

		public event InitializeLayoutEventHandler InitializeLayout;
		public event AfterSelectChangeEventHandler AfterSelectChange;
		public event DoubleClickCellEventHandler DoubleClickCell;

		public UltraGrid()
		{
			layout.Owner = this;
			Rows = new RowsCollection(this);
			// The inner grid is read-only, so cells cannot be edited in this stub, whereas an
			// Infragistics grid allows cell editing unless updating is turned off in its layout.
			dgv = new InnerGrid(this)
			{
				Dock = DockStyle.Fill, VirtualMode = true, ReadOnly = true, AllowUserToAddRows = false,
				AllowUserToDeleteRows = false, AllowUserToResizeRows = false, MultiSelect = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersWidth = 22, EnableHeadersVisualStyles = false,
			};
			dgv.CellValueNeeded += OnCellValueNeeded;
			dgv.CurrentCellChanged += OnCurrentCellChanged;
			// .NET raises CellDoubleClick then CellMouseDoubleClick for one double-click, Mono only the latter
			dgv.CellDoubleClick += (s, e) => { dblRow = e.RowIndex; OnCellDoubleClick(e.RowIndex, e.ColumnIndex); };
			dgv.CellMouseDoubleClick += (s, e) => { if (e.Button == MouseButtons.Left && e.RowIndex != dblRow) OnCellDoubleClick(e.RowIndex, e.ColumnIndex); dblRow = -1; };
			dgv.MouseDown += (s, e) => dblRow = -1;
			dgv.ColumnHeaderMouseClick += OnHeaderClick;
			dgv.CellPainting += OnCellPainting;
			dgv.RowPostPaint += OnRowPostPaint;
			dgv.Click += (s, e) => OnClick(e);
			dgv.DoubleClick += (s, e) => OnDoubleClick(e);
			dgv.MouseClick += (s, e) => OnMouseClick(new MouseEventArgs(e.Button, e.Clicks, e.X + dgv.Left, e.Y + dgv.Top, e.Delta));
			Controls.Add(dgv);
			TabStop = false;
		}

		UltraGridLayout IRowHost.Layout => layout;
		RowSource IRowHost.Source => source;

		public UltraGridLayout DisplayLayout => layout;
		public RowsCollection Rows { get; }
		public Selected Selected { get; } = new Selected();
		// The row last activated by a click or keyboard move (null when none, filtered out or deleted).
		public UltraGridRow ActiveRow => activeRow;

		internal List<UltraGridRow> TopRows { get { EnsureFresh(); return top; } }
		// All rows in display order (group rows, data rows, child-band rows).
		internal List<UltraGridRow> ShownRows { get { EnsureFresh(); return shown; } }
		List<UltraGridRow> SelectedList => Selected.Rows.Items;

		// A DataTable, DataView, DataSet (first table) or UltraDataSource. Setting it (re)binds.
		public object DataSource
		{
			get => dataSource;
			set { dataSource = value; DataBind(); }
		}

		// Re-reads the data source, rebuilds bands/columns and raises InitializeLayout (deferred while initializing).
		public void DataBind()
		{
			if (initializing) { pendingBind = true; return; }
			var ns = new RowSource(dataSource);
			if (source != null) source.Dispose();
			if (source == null || source.Key != ns.Key || ns.Key == null)
			{
				cache.Clear();
				activeRow = null;
				SelectedList.Clear();
			}
			source = ns;
			ns.Changed += OnSourceChanged;
			quietLayout++;
			try
			{
				layout.SyncBands(ns.GetSchema());
				InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(layout));
			}
			finally { quietLayout--; }
			RebuildView();
		}

		public void BeginInit() => initializing = true;
		public void EndInit()
		{
			initializing = false;
			if (pendingBind) { pendingBind = false; DataBind(); }
			else RebuildView();
		}

		void ILayoutOwner.OnLayoutChanged()
		{
			if (quietLayout > 0 || initializing) dirty = true;
			else RebuildView();
		}

		internal void OnFiltersChanged() => ((ILayoutOwner)this).OnLayoutChanged();

		void OnSourceChanged(object sender, ListChangedEventArgs e)
		{
			if (Thread.CurrentThread.ManagedThreadId != uiThread || InvokeRequired)
			{
				dirty = true; // changed on another thread: refresh on the UI thread
				PostRebuild();
			}
			else if (quietLayout > 0 || initializing) dirty = true;
			else if (!dirty && IsPlainList && Incremental(e)) dgv.Invalidate();
			else RebuildView();
		}

		void PostRebuild()
		{
			if (postPending || !IsHandleCreated) return;
			postPending = true;
			try { BeginInvoke((MethodInvoker)delegate { postPending = false; if (dirty) RebuildView(); }); }
			catch (InvalidOperationException) { postPending = false; }
		}

		void EnsureFresh()
		{
			if (dirty && quietLayout == 0 && !initializing && Thread.CurrentThread.ManagedThreadId == uiThread && !InvokeRequired) RebuildView();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			EnsureFresh();
		}

		// Re-reads the bound rows and repaints.
		public override void Refresh()
		{
			if (!initializing) RebuildView();
			base.Refresh();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) { source?.Dispose(); source = null; }
			base.Dispose(disposing);
		}

		// A flat DataTable view without filters or sorting: shown rows == view rows.
		bool IsPlainList
		{
			get
			{
				if (source == null || !source.IsFlat || layout.Bands[0].SortedColumns.Count > 0) return false;
				foreach (var f in Rows.ColumnFilters) if (f.FilterConditions.Count > 0) return false;
				return true;
			}
		}

		// Applies one row add/delete/change to a plain list without re-reading all rows.
		bool Incremental(ListChangedEventArgs e)
		{
			int i = e.NewIndex, n = source.Count;
			if (e.ListChangedType == ListChangedType.ItemChanged && n == shown.Count && i >= 0 && i < n)
				return ReferenceEquals(shown[i].Item, source.ItemAt(i));
			if (e.ListChangedType == ListChangedType.ItemAdded && n == shown.Count + 1 && i >= 0 && i < n)
			{
				var r = new UltraGridRow(this, source.ItemAt(i), 0);
				cache[r.Item] = r;
				shown.Insert(i, r);
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted && n == shown.Count - 1 && i >= 0 && i <= n)
			{
				var r = shown[i];
				shown.RemoveAt(i);
				cache.Remove(r.Item);
				if (r == activeRow) activeRow = null;
				SelectedList.Remove(r);
			}
			else return false;
			top = shown;
			quietSelect++;
			try
			{
				if (dgv.ColumnCount > 0) dgv.RowCount = shown.Count;
				SyncCurrentCell();
			}
			finally { quietSelect--; }
			return true;
		}

		UltraGridRow GetRow(object item, int band, Dictionary<object, UltraGridRow> newCache)
		{
			if (!cache.TryGetValue(item, out var r) || r.BandIndex != band) r = new UltraGridRow(this, item, band);
			newCache[item] = r;
			r.ParentRow = null;
			return r;
		}

		// Recomputes the shown rows from the source, filters, sorting and grouping, and updates the inner grid.
		void RebuildView()
		{
			dirty = false;
			var band0 = layout.Bands[0];
			var newCache = new Dictionary<object, UltraGridRow>(RefEq.Instance);
			var roots = new List<UltraGridRow>();
			try
			{
				if (source != null) foreach (var item in source.RootItems()) roots.Add(GetRow(item, source.BandOf(item), newCache));
			}
			catch (InvalidOperationException) { dirty = true; PostRebuild(); return; } // changed meanwhile
			roots = roots.FindAll(Passes);

			var entries = band0.SortedColumns.Entries.FindAll(x => band0.Columns.Find(x.Key) != null);
			if (entries.Count > 0)
			{
				var cols = entries.ConvertAll(x => band0.Columns.Find(x.Key));
				var keyed = new List<KeyValuePair<object[], int>>(roots.Count);
				for (int i = 0; i < roots.Count; i++) keyed.Add(new KeyValuePair<object[], int>(cols.ConvertAll(roots[i].GetValue).ToArray(), i));
				keyed.Sort((a, b) =>
				{
					for (int i = 0; i < cols.Count; i++)
					{
						int c = FilterCondition.Compare(a.Key[i], b.Key[i]);
						if (c != 0) return entries[i].Descending ? -c : c;
					}
					return a.Value.CompareTo(b.Value);
				});
				var old = roots;
				roots = keyed.ConvertAll(k => old[k.Value]);
			}
			var groupBy = layout.ViewStyleBand == ViewStyleBand.OutlookGroupBy ? entries.FindAll(x => x.GroupBy) : new List<SortEntry>();
			var newGroups = new Dictionary<string, UltraGridRow>();
			top = groupBy.Count > 0 ? MakeGroups(roots, groupBy, 0, null, "", newGroups) : roots;
			shown = new List<UltraGridRow>();
			foreach (var r in top) Flatten(r, 0, newCache);
			cache = newCache;
			groupCache = newGroups;

			var visible = new HashSet<UltraGridRow>(shown);
			if (activeRow != null && !visible.Contains(activeRow)) activeRow = null;
			SelectedList.RemoveAll(r => !visible.Contains(r));
			quietSelect++;
			try
			{
				SyncColumns();
				ApplyLooks();
				int n = dgv.ColumnCount > 0 ? shown.Count : 0;
				if (dgv.RowCount != n) dgv.RowCount = n;
				SyncCurrentCell();
			}
			finally { quietSelect--; }
			dgv.Invalidate();
		}

		bool Passes(UltraGridRow r)
		{
			foreach (var f in Rows.ColumnFilters)
			{
				var col = f.FilterConditions.Count == 0 ? null : layout.Bands[0].Columns.Find(f.Key);
				if (col == null) continue;
				object v = r.GetValue(col);
				string text = col.GetText(v);
				foreach (var c in f.FilterConditions) if (!c.Meets(v, text)) return false;
			}
			return true;
		}

		List<UltraGridRow> MakeGroups(List<UltraGridRow> list, List<SortEntry> groupBy, int depth, UltraGridRow parent,
			string path, Dictionary<string, UltraGridRow> newGroups)
		{
			var col = layout.Bands[0].Columns.Find(groupBy[depth].Key);
			var result = new List<UltraGridRow>();
			for (int i = 0, j; i < list.Count; i = j)
			{
				object v = list[i].GetValue(col);
				for (j = i + 1; j < list.Count && FilterCondition.Compare(list[j].GetValue(col), v) == 0; j++) { }
				var members = list.GetRange(i, j - i);
				string key = path + "\u0001" + col.Key + "\u0002" + Convert.ToString(v);
				if (!groupCache.TryGetValue(key, out var g)) g = new UltraGridRow(this);
				newGroups[key] = g;
				g.GroupColumn = col;
				g.GroupValue = v;
				g.ParentRow = parent;
				g.Description = col.Header.Caption + " : " + col.GetText(v) + " (" + members.Count + (members.Count == 1 ? " item)" : " items)");
				g.GroupChildren = depth + 1 < groupBy.Count ? MakeGroups(members, groupBy, depth + 1, g, key, newGroups) : members;
				foreach (var m in g.GroupChildren) m.ParentRow = g;
				result.Add(g);
			}
			return result;
		}

		void Flatten(UltraGridRow r, int level, Dictionary<object, UltraGridRow> newCache)
		{
			r.Level = level;
			shown.Add(r);
			if (r.IsGroupByRow)
			{
				foreach (var c in r.GroupChildren) Flatten(c, level + 1, newCache);
				return;
			}
			foreach (var kv in source.ChildItems(r.Item))
				foreach (var item in kv.Value)
				{
					var child = GetRow(item, Math.Max(0, kv.Key), newCache);
					child.ParentRow = r;
					Flatten(child, level + 1, newCache);
				}
		}

		static bool IsSpecial(UltraGridRow r) => r.IsGroupByRow || r.BandIndex != 0;

		// Single-line text of a group row ("Caption : value (n items)") or of a child-band row ("Caption: text ...").
		internal static string RowLineText(UltraGridRow r)
		{
			if (r.IsGroupByRow) return r.Description;
			var parts = new List<string>();
			foreach (var c in r.Band.Columns) if (!c.Hidden) parts.Add(c.Header.Caption + ": " + c.GetText(r.GetValue(c)));
			return string.Join("    ", parts);
		}

		internal List<UltraGridColumn> VisibleColumns() => layout.Bands[0].Columns.Items.FindAll(c => !c.Hidden);

		void SyncColumns()
		{
			var band0 = layout.Bands[0];
			var keys = band0.Columns.Items.ConvertAll(c => c.Key);
			if (!keys.SequenceEqual(dgvKeys))
			{
				dgv.RowCount = 0;
				dgv.Columns.Clear();
				foreach (var k in keys) dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = k, SortMode = DataGridViewColumnSortMode.Programmatic });
				dgvKeys = keys;
			}
			bool fill = layout.FillColumns;
			var mode = fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			if (dgv.AutoSizeColumnsMode != mode) dgv.AutoSizeColumnsMode = mode;
			int last = band0.Columns.Items.FindLastIndex(c => !c.Hidden);
			firstVisible = band0.Columns.Items.FindIndex(c => !c.Hidden);
			for (int i = 0; i < keys.Count; i++)
			{
				var col = band0.Columns[i];
				var dc = dgv.Columns[i];
				if (dc.HeaderText != col.Header.Caption) dc.HeaderText = col.Header.Caption;
				if (dc.Visible == col.Hidden) dc.Visible = !col.Hidden;
				var colMode = !fill && i == last && layout.AutoFitStyle == AutoFitStyle.ExtendLastColumn
					? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
				if (dc.AutoSizeMode != colMode) dc.AutoSizeMode = colMode;
				float weight = Math.Max(1, Math.Min(col.Width, 5000));
				if (fill && dc.FillWeight != weight) dc.FillWeight = weight;
				if (!fill && colMode == DataGridViewAutoSizeColumnMode.NotSet && dc.Width != Math.Max(5, col.Width)) dc.Width = Math.Max(5, col.Width);
				var entry = band0.SortedColumns.Of(col.Key);
				var glyph = entry == null ? SortOrder.None : entry.Descending ? SortOrder.Descending : SortOrder.Ascending;
				if (dc.HeaderCell.SortGlyphDirection != glyph) dc.HeaderCell.SortGlyphDirection = glyph;
			}
		}

		static Color Pick(params Color[] colors) => Array.Find(colors, c => !c.IsEmpty);

		static void SetColor(Color current, Color wanted, Action<Color> set)
		{
			if (current.ToArgb() != wanted.ToArgb() || current.IsEmpty != wanted.IsEmpty) set(wanted);
		}

		void ApplyLooks()
		{
			var o = layout.Override;
			var back = Pick(o.RowAppearance.BackColor, layout.Appearance.BackColor, SystemColors.Window);
			SetColor(dgv.BackgroundColor, Pick(layout.Appearance.BackColor, SystemColors.Window), c => dgv.BackgroundColor = c);
			var st = dgv.DefaultCellStyle;
			SetColor(st.BackColor, back, c => st.BackColor = c);
			SetColor(st.ForeColor, Pick(o.RowAppearance.ForeColor, layout.Appearance.ForeColor, SystemColors.WindowText), c => st.ForeColor = c);
			SetColor(st.SelectionBackColor, Pick(o.ActiveRowAppearance.BackColor, SystemColors.Highlight), c => st.SelectionBackColor = c);
			SetColor(st.SelectionForeColor, Pick(o.ActiveRowAppearance.ForeColor, SystemColors.HighlightText), c => st.SelectionForeColor = c);
			var alt = dgv.AlternatingRowsDefaultCellStyle;
			SetColor(alt.BackColor, Pick(o.RowAlternateAppearance.BackColor, back), c => alt.BackColor = c);
			var hs = dgv.ColumnHeadersDefaultCellStyle;
			SetColor(hs.BackColor, Pick(o.HeaderAppearance.BackColor, SystemColors.Control), c => hs.BackColor = c);
			SetColor(hs.ForeColor, Pick(o.HeaderAppearance.ForeColor, SystemColors.ControlText), c => hs.ForeColor = c);
			bool selectors = o.RowSelectors != DefaultableBoolean.False;
			if (dgv.RowHeadersVisible != selectors) dgv.RowHeadersVisible = selectors;
		}

		// Puts the inner grid's current (and selected) row on ActiveRow without raising events.
		void SyncCurrentCell()
		{
			quietSelect++;
			try
			{
				int idx = activeRow == null ? -1 : shown.IndexOf(activeRow);
				if (idx < 0 || firstVisible < 0 || idx >= dgv.RowCount)
				{
					if (dgv.CurrentCell == null) return;
					int old = dgv.CurrentCell.RowIndex;
					dgv.CurrentCell = null;
					if (old >= 0 && old < dgv.RowCount && dgv.Rows[old].Selected) dgv.Rows[old].Selected = false;
					return;
				}
				if (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != idx) dgv.CurrentCell = dgv.Rows[idx].Cells[firstVisible];
				if (!dgv.Rows[idx].Selected) dgv.Rows[idx].Selected = true;
			}
			catch (InvalidOperationException) { }
			finally { quietSelect--; }
		}

		void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= shown.Count || e.ColumnIndex < 0 || e.ColumnIndex >= dgvKeys.Count) return;
			var r = shown[e.RowIndex];
			if (IsSpecial(r)) { e.Value = e.ColumnIndex == firstVisible ? RowLineText(r) : ""; return; }
			var col = layout.Bands[0].Columns.Find(dgvKeys[e.ColumnIndex]);
			e.Value = col == null ? "" : col.GetText(r.GetValue(col));
		}

		// A click, keyboard move or CurrentCell change activates and selects the row (blocked while disabled).
		void OnCurrentCellChanged(object sender, EventArgs e)
		{
			var cc = dgv.CurrentCell;
			if (quietSelect > 0 || cc == null || cc.RowIndex < 0 || cc.RowIndex >= shown.Count) return;
			if (!Enabled) SyncCurrentCell();
			else Activate(shown[cc.RowIndex]);
		}

		void Activate(UltraGridRow r)
		{
			if (r == activeRow && SelectedList.Count == 1 && SelectedList[0] == r) return;
			activeRow = r;
			SelectedList.Clear();
			SelectedList.Add(r);
			AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs());
		}

		void OnCellDoubleClick(int row, int column)
		{
			if (!Enabled || row < 0 || row >= shown.Count || column < 0) return;
			var r = shown[row];
			Activate(r);
			if (r.IsGroupByRow) return;
			var col = column < dgvKeys.Count ? r.Band.Columns.Find(dgvKeys[column]) : null;
			DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(col == null ? null : new UltraGridCell(r, col)));
		}

		void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			var action = layout.Override.HeaderClickAction;
			if (e.ColumnIndex < 0 || e.ColumnIndex >= dgvKeys.Count || (action != HeaderClickAction.SortSingle && action != HeaderClickAction.SortMulti)) return;
			var sorted = layout.Bands[0].SortedColumns;
			var entry = sorted.Of(dgvKeys[e.ColumnIndex]);
			if (action == HeaderClickAction.SortSingle || (ModifierKeys & Keys.Control) == 0) sorted.Entries.RemoveAll(x => !x.GroupBy);
			sorted.Add(dgvKeys[e.ColumnIndex], entry != null && !entry.Descending, entry != null && entry.GroupBy);
		}

		void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= shown.Count || e.ColumnIndex < 0 || !IsSpecial(shown[e.RowIndex])) return;
			bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
			var back = shown[e.RowIndex].IsGroupByRow ? Pick(layout.Override.GroupByRowAppearance.BackColor, SystemColors.Control) : dgv.DefaultCellStyle.BackColor;
			using (var b = new SolidBrush(sel ? e.CellStyle.SelectionBackColor : back)) e.Graphics.FillRectangle(b, e.CellBounds);
			e.Handled = true; // the text spans the row: drawn in RowPostPaint
		}

		void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= shown.Count || !IsSpecial(shown[e.RowIndex])) return;
			var r = shown[e.RowIndex];
			int x = e.RowBounds.X + (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0) - dgv.HorizontalScrollingOffset + 4 + 16 * r.Level;
			var rect = new Rectangle(x, e.RowBounds.Y, Math.Max(10, e.RowBounds.Right - x), e.RowBounds.Height);
			var color = (e.State & DataGridViewElementStates.Selected) != 0 ? dgv.DefaultCellStyle.SelectionForeColor : dgv.DefaultCellStyle.ForeColor;
			using (var f = new Font(dgv.Font, r.IsGroupByRow ? FontStyle.Bold : FontStyle.Regular))
				TextRenderer.DrawText(e.Graphics, RowLineText(r), f, rect, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
		}

		// Deletes the selected data rows: DataRow.Delete() for a DataTable source (so an adapter
		// update deletes them), removal for an UltraDataSource. AllowDelete is not consulted.
		public void DeleteSelectedRows(bool displayPrompt)
		{
			// Only this method's own prompt can stop the delete; unlike Infragistics, no
			// BeforeRowsDeleted event is raised to cancel it or replace the prompt, and no
			// AfterRowsDeleted follows.
			var victims = SelectedList.FindAll(r => !r.IsGroupByRow);
			if (victims.Count == 0 || (displayPrompt && MessageBox.Show("Delete the " + victims.Count + " selected row(s)?",
				"Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)) return;
			quietLayout++;
			try
			{
				foreach (var r in victims)
				{
					if (r.ListObject is DataRow dr && dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached) dr.Delete();
					if (r.ListObject is UltraDataRow ur) ur.Owner?.Remove(ur);
				}
			}
			finally { quietLayout--; }
			if (victims.Contains(activeRow)) activeRow = null;
			SelectedList.Clear();
			RebuildView();
		}

		// The hosted DataGridView; its automatic current-cell moves raise no selection events.
		sealed class InnerGrid : DataGridView
		{
			readonly UltraGrid owner;
			public InnerGrid(UltraGrid owner) { this.owner = owner; DoubleBuffered = true; }
			void Quiet(Action a)
			{
				owner.quietSelect++;
				try { a(); } finally { owner.quietSelect--; }
				owner.SyncCurrentCell();
			}
			protected override void OnHandleCreated(EventArgs e) => Quiet(() => base.OnHandleCreated(e));
			protected override void OnBindingContextChanged(EventArgs e) => Quiet(() => base.OnBindingContextChanged(e));
			protected override void OnVisibleChanged(EventArgs e) => Quiet(() => base.OnVisibleChanged(e));
		}
	}
}

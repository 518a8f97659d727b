// Stand-in replacement of the third-party grid/editor controls (written from the callers' needs,
// not the vendor's code): rows, cells, filters and selection of UltraGrid/UltraCombo, and the
// adapter reading a DataTable/DataView/DataSet or an UltraDataSource.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
	internal interface IRowHost
	{
		UltraGridLayout Layout { get; }
		RowSource Source { get; }
	}

	internal sealed class RefEq : IEqualityComparer<object>
	{
		public static readonly RefEq Instance = new RefEq();
		public new bool Equals(object a, object b) => ReferenceEquals(a, b);
		public int GetHashCode(object o) => RuntimeHelpers.GetHashCode(o);
	}

	// Reads rows and schema from a data source and reports its changes.
	internal sealed class RowSource : IDisposable
	{
		readonly DataView view;
		readonly bool ownsView;
		readonly UltraDataSource uds;
		readonly List<UltraDataBand> udsBands;
		public event ListChangedEventHandler Changed;

		public RowSource(object ds)
		{
			if (ds is DataSet set) ds = set.Tables.Count > 0 ? set.Tables[0] : null;
			if (ds is DataTable table) { view = new DataView(table); ownsView = true; }
			else view = ds as DataView;
			uds = ds as UltraDataSource;
			if (view != null) view.ListChanged += OnListChanged;
			udsBands = uds?.AllBands();
			Key = (object)view?.Table ?? uds;
		}

		// The underlying table or UltraDataSource (identifies "the same data").
		public object Key { get; }
		// True for a DataTable/DataView source (one band, rows in view order).
		public bool IsFlat => view != null;
		public int Count => view?.Count ?? uds?.Rows.Count ?? 0;
		public object ItemAt(int index) => view[index].Row;

		void OnListChanged(object sender, ListChangedEventArgs e) => Changed?.Invoke(this, e);

		public List<BandSchema> GetSchema()
		{
			var l = new List<BandSchema>();
			if (view?.Table != null)
			{
				var b = new BandSchema { Key = view.Table.TableName };
				foreach (DataColumn c in view.Table.Columns) b.Columns.Add(new KeyValuePair<string, Type>(c.ColumnName, c.DataType));
				l.Add(b);
			}
			else if (uds != null)
				foreach (var db in udsBands)
				{
					var b = new BandSchema { Key = db.Key, ParentIndex = db.ParentBand == null ? -1 : udsBands.IndexOf(db.ParentBand) };
					foreach (var c in db.Columns) b.Columns.Add(new KeyValuePair<string, Type>(c.Key, c.DataType));
					l.Add(b);
				}
			return l;
		}

		public List<object> RootItems()
		{
			var l = new List<object>();
			if (view != null) foreach (DataRowView rv in view) l.Add(rv.Row);
			else if (uds != null) l.AddRange(uds.Rows);
			return l;
		}

		public int BandOf(object item) => item is UltraDataRow r && udsBands != null ? Math.Max(0, udsBands.IndexOf(r.Band)) : 0;

		// Child-band rows of an item: (grid band index, items) per child band that has rows.
		public IEnumerable<KeyValuePair<int, List<object>>> ChildItems(object item)
		{
			if (!(item is UltraDataRow r) || r.Band == null || udsBands == null) yield break;
			foreach (var cb in r.Band.ChildBands)
			{
				var rows = r.TryGetChildRows(cb.Key);
				if (rows != null && rows.Count > 0) yield return new KeyValuePair<int, List<object>>(udsBands.IndexOf(cb), new List<object>(rows));
			}
		}

		public bool HasChildItems(object item)
		{
			foreach (var kv in ChildItems(item)) return true;
			return false;
		}

		public object GetValue(object item, string key)
		{
			if (item is DataRow dr)
			{
				var col = dr.RowState == DataRowState.Detached ? null : dr.Table?.Columns[key];
				if (col == null) return DBNull.Value;
				return (dr.RowState == DataRowState.Deleted ? dr[col, DataRowVersion.Original] : dr[col]) ?? DBNull.Value;
			}
			return item is UltraDataRow ur ? ur[key] : DBNull.Value;
		}

		public void SetValue(object item, string key, object value)
		{
			if (item is DataRow dr) dr[key] = value ?? DBNull.Value;
			if (item is UltraDataRow ur) ur[key] = value;
		}

		public void Dispose()
		{
			if (view != null)
			{
				view.ListChanged -= OnListChanged;
				if (ownsView) view.Dispose();
			}
			Changed = null;
		}
	}

	public class UltraGridRow
	{
		readonly IRowHost host;

		internal UltraGridRow(IRowHost host, object item, int bandIndex)
		{
			this.host = host;
			Item = item;
			BandIndex = bandIndex;
			Cells = new CellsCollection(this);
		}
		internal UltraGridRow(IRowHost host) : this(host, null, 0) { IsGroupByRow = true; }

		internal object Item { get; }
		internal int BandIndex { get; }
		internal int Level { get; set; }
		internal UltraGridColumn GroupColumn { get; set; }
		internal object GroupValue { get; set; }
		internal List<UltraGridRow> GroupChildren { get; set; } = new List<UltraGridRow>();

		// True for the group rows of the OutlookGroupBy view.
		public bool IsGroupByRow { get; }
		// Group row text, e.g. "Currency Code : USD (3 items)"; null for data rows.
		public string Description { get; internal set; }
		// The DataRow or UltraDataRow shown by this row (null for group rows).
		public object ListObject => Item;
		// The parent band row of a child-band row, or the group row holding a grouped row.
		public UltraGridRow ParentRow { get; internal set; }
		public UltraGridBand Band => host.Layout.Bands[BandIndex < host.Layout.Bands.Count ? BandIndex : 0];
		public CellsCollection Cells { get; }

		// True for group rows and for rows that have child-band rows.
		public bool HasChild() => IsGroupByRow || (host.Source?.HasChildItems(Item) ?? false);
		public bool HasParent() => ParentRow != null;

		internal object GetValue(UltraGridColumn column)
		{
			if (IsGroupByRow) return column == GroupColumn ? GroupValue ?? DBNull.Value : DBNull.Value;
			return host.Source?.GetValue(Item, column.Key) ?? DBNull.Value;
		}
		internal void SetValue(UltraGridColumn column, object value)
		{
			if (!IsGroupByRow) host.Source?.SetValue(Item, column.Key, value);
		}
	}

	public class CellsCollection
	{
		readonly UltraGridRow row;
		internal CellsCollection(UltraGridRow row) { this.row = row; }
		// Cell by column key (case-insensitive); an unknown key throws.
		public UltraGridCell this[string key] => new UltraGridCell(row, row.Band.Columns[key]);
		public UltraGridCell this[int index] => new UltraGridCell(row, row.Band.Columns[index]);
		public int Count => row.Band.Columns.Count;
	}

	public class UltraGridCell
	{
		internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
		public UltraGridRow Row { get; }
		public UltraGridColumn Column { get; }
		// The stored value (DBNull for NULL, never null). Setting writes to the bound row.
		public object Value { get => Row.GetValue(Column); set => Row.SetValue(Column, value); }
		// The shown text (value list text / Format applied).
		public string Text => Column.GetText(Value);
	}

	// The top-level rows as shown (filtered, sorted, grouped) and the column filters.
	public class RowsCollection : IEnumerable<UltraGridRow>
	{
		readonly UltraGrid grid;
		internal RowsCollection(UltraGrid grid) { this.grid = grid; ColumnFilters = new ColumnFiltersCollection(grid); }
		public ColumnFiltersCollection ColumnFilters { get; }
		public int Count => grid.TopRows.Count;
		public UltraGridRow this[int index] => grid.TopRows[index];
		public IEnumerator<UltraGridRow> GetEnumerator() => grid.TopRows.GetEnumerator();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class ColumnFiltersCollection : ListBase<ColumnFilter>
	{
		readonly UltraGrid grid;
		internal ColumnFiltersCollection(UltraGrid grid) { this.grid = grid; }
		internal override string KeyOf(ColumnFilter f) => f.Key;
		// The filter of a band-0 column (created on first use; a key that is no column filters nothing).
		public ColumnFilter this[string columnKey]
		{
			get
			{
				var f = Find(columnKey ?? "");
				if (f == null) Items.Add(f = new ColumnFilter(grid, columnKey ?? ""));
				return f;
			}
		}
		public void ClearAllFilters()
		{
			foreach (var f in Items) f.FilterConditions.Items.Clear();
			grid.OnFiltersChanged();
		}
	}

	public class ColumnFilter
	{
		internal ColumnFilter(UltraGrid grid, string key) { Key = key; FilterConditions = new FilterConditionsCollection(grid); }
		public string Key { get; }
		public FilterConditionsCollection FilterConditions { get; }
	}

	// Conditions of one column; a row passes when it meets all of them. They apply at once.
	public class FilterConditionsCollection : ListBase<FilterCondition>
	{
		readonly UltraGrid grid;
		internal FilterConditionsCollection(UltraGrid grid) { this.grid = grid; }
		public FilterCondition Add(FilterComparisionOperator comparisionOperator, object compareValue)
		{
			var c = new FilterCondition(comparisionOperator, compareValue);
			Items.Add(c);
			grid.OnFiltersChanged();
			return c;
		}
		public void Clear() { Items.Clear(); grid.OnFiltersChanged(); }
	}

	// A filter condition. Comparisons ignore case; Match is a regular expression (an invalid pattern
	// is taken literally); Like uses * and ? wildcards. A row passes when its shown text (value-list
	// text / Format applied) or its raw value text meets the condition.
	public class FilterCondition
	{
		Regex regex;
		internal FilterCondition(FilterComparisionOperator op, object compareValue) { ComparisionOperator = op; CompareValue = compareValue; }
		public FilterComparisionOperator ComparisionOperator { get; }
		public object CompareValue { get; }

		internal bool Meets(object value, string shown)
		{
			string raw = value is DBNull || value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
			var op = ComparisionOperator;
			bool negate = op == FilterComparisionOperator.NotEquals || op == FilterComparisionOperator.NotLike
				|| op == FilterComparisionOperator.DoesNotMatch || op == FilterComparisionOperator.DoesNotStartWith || op == FilterComparisionOperator.DoesNotContain;
			if (negate) op = op - 1; // each negative operator follows its positive one
			bool hit = Test(op, shown) || (raw != shown && Test(op, raw));
			return hit != negate;
		}

		bool Test(FilterComparisionOperator op, string s)
		{
			string cmp = Convert.ToString(CompareValue is DBNull ? "" : CompareValue, CultureInfo.CurrentCulture) ?? "";
			const StringComparison ic = StringComparison.CurrentCultureIgnoreCase;
			switch (op)
			{
				case FilterComparisionOperator.Equals: return string.Equals(s, cmp, ic);
				case FilterComparisionOperator.StartsWith: return s.StartsWith(cmp, ic);
				case FilterComparisionOperator.Contains: return s.IndexOf(cmp, ic) >= 0;
				default:
					if (regex == null)
					{
						string pattern = op == FilterComparisionOperator.Like ? "^" + Regex.Escape(cmp).Replace("\\*", ".*").Replace("\\?", ".") + "$" : cmp;
						try { regex = new Regex(pattern, RegexOptions.IgnoreCase); }
						catch (ArgumentException) { regex = new Regex(Regex.Escape(cmp), RegexOptions.IgnoreCase); }
					}
					return regex.IsMatch(s);
			}
		}

		// Orders values: null/DBNull first, text ignoring case, numbers numerically, else natural order.
		internal static int Compare(object a, object b)
		{
			bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
			if (na || nb) return na == nb ? 0 : na ? -1 : 1;
			if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.OrdinalIgnoreCase);
			if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
			try { return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture)); }
			catch (Exception) { return string.Compare(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase); }
		}
	}

	public class Selected
	{
		public SelectedRowsCollection Rows { get; } = new SelectedRowsCollection();
	}

	public class SelectedRowsCollection : ListBase<UltraGridRow> { }
}

// Stand-in replacement of the third-party grid/editor controls (written from the callers' needs,
// not the vendor's code): layout objects (bands, columns, overrides, sorting) shared by UltraGrid
// and UltraCombo, plus the grid enums, event args and delegates.
using System;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
	public enum AllowAddNew { Default, No, Yes, TemplateOnTop, TemplateOnBottom }
	public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect }
	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
	public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Deferred, Immediate }
	public enum UltraComboStyle { DropDown, DropDownList }
	public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
	public enum MergedCellEvaluationType { Default, MergeSameValue, MergeSameText }
	public enum MergedCellStyle { Default, Never, Always, OnlyWhenSorted }
	public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }
	public enum FilterComparisionOperator { Equals, NotEquals, Like, NotLike, Match, DoesNotMatch, StartsWith, DoesNotStartWith, Contains, DoesNotContain }

	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
	public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);

	public class InitializeLayoutEventArgs : EventArgs
	{
		public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
		public UltraGridLayout Layout { get; }
	}
	public class AfterSelectChangeEventArgs : EventArgs { }
	public class DoubleClickCellEventArgs : EventArgs
	{
		public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; }
	}

	internal interface ILayoutOwner
	{
		void OnLayoutChanged();
	}

	// Schema of one band as read from a data source.
	internal sealed class BandSchema
	{
		public string Key;
		public int ParentIndex = -1;
		public List<KeyValuePair<string, Type>> Columns = new List<KeyValuePair<string, Type>>();
	}

	public class UltraGridLayout : AppearanceHolder
	{
		bool autoFitColumns;
		AutoFitStyle autoFitStyle;
		ViewStyleBand viewStyleBand;

		public UltraGridLayout()
		{
			Bands = new BandsCollection(this);
			BandsSerializer = new BandsSerializer(this);
		}

		internal ILayoutOwner Owner { get; set; }
		internal void Changed() => Owner?.OnLayoutChanged();

		public BandsCollection Bands { get; }
		public BandsSerializer BandsSerializer { get; }
		public GroupByBox GroupByBox { get; } = new GroupByBox();
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
		public Appearance Appearance { get => GetLook(); set => SetLook(value); }
		public Appearance CaptionAppearance { get => GetLook(); set => SetLook(value); }
		// Columns share the control width in proportion to their Width values.
		public bool AutoFitColumns { get => autoFitColumns; set { autoFitColumns = value; Changed(); } }
		public AutoFitStyle AutoFitStyle { get => autoFitStyle; set { autoFitStyle = value; Changed(); } }
		// OutlookGroupBy shows group rows for the group-by sorted columns; Vertical a plain list.
		public ViewStyleBand ViewStyleBand { get => viewStyleBand; set { viewStyleBand = value; Changed(); } }
		public UIElementBorderStyle BorderStyle { get; set; }
		public DefaultableBoolean CaptionVisible { get; set; }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }

		internal bool FillColumns => autoFitColumns || autoFitStyle == AutoFitStyle.ResizeAllColumns;

		// Re-evaluates the column filters of the owning grid.
		public void RefreshFilters() => Changed();

		// Copies the look settings (appearances, Override, GroupByBox, AutoFitStyle, borders, scrolling)
		// of a template layout and clears ValueLists. Bands, columns, sorting, ViewStyleBand,
		// AutoFitColumns and the bound data are left alone.
		public void CopyFrom(UltraGridLayout source)
		{
			ValueLists.Clear();
			if (source != null && source != this)
			{
				Appearance = source.Appearance.Clone();
				CaptionAppearance = source.CaptionAppearance.Clone();
				autoFitStyle = source.autoFitStyle;
				BorderStyle = source.BorderStyle;
				CaptionVisible = source.CaptionVisible;
				MaxColScrollRegions = source.MaxColScrollRegions;
				MaxRowScrollRegions = source.MaxRowScrollRegions;
				ScrollBounds = source.ScrollBounds;
				ScrollStyle = source.ScrollStyle;
				Override.CopyPropsFrom(source.Override);
				GroupByBox.CopyPropsFrom(source.GroupByBox);
			}
			Changed();
		}

		// Makes Bands/Columns match a data source schema, keeping the settings of columns whose keys remain.
		internal void SyncBands(List<BandSchema> schema)
		{
			if (schema.Count == 0) schema.Add(new BandSchema { Key = Bands[0].Key });
			for (int i = 0; i < schema.Count; i++)
			{
				if (i >= Bands.Count) Bands.Attach(new UltraGridBand(schema[i].Key, schema[i].ParentIndex));
				var b = Bands[i];
				if (!string.IsNullOrEmpty(schema[i].Key)) b.Key = schema[i].Key;
				b.ParentIndex = schema[i].ParentIndex;
				b.Columns.SyncTo(schema[i].Columns);
			}
			if (Bands.Count > schema.Count) Bands.Items.RemoveRange(schema.Count, Bands.Count - schema.Count);
		}
	}

	public class UltraGridOverride : AppearanceHolder
	{
		public ShowExpansionIndicator ExpansionIndicator { get; set; }
		public AllowAddNew AllowAddNew { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowUpdate { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public int CellPadding { get; set; }
		public HeaderStyle HeaderStyle { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public Appearance ActiveCellAppearance { get => GetLook(); set => SetLook(value); }
		public Appearance ActiveRowAppearance { get => GetLook(); set => SetLook(value); }
		public Appearance CardAreaAppearance { get => GetLook(); set => SetLook(value); }
		public Appearance CellAppearance { get => GetLook(); set => SetLook(value); }
		public Appearance GroupByRowAppearance { get => GetLook(); set => SetLook(value); }
		public Appearance HeaderAppearance { get => GetLook(); set => SetLook(value); }
		public Appearance RowAlternateAppearance { get => GetLook(); set => SetLook(value); }
		public Appearance RowAppearance { get => GetLook(); set => SetLook(value); }
		public Appearance SummaryFooterAppearance { get => GetLook(); set => SetLook(value); }
		public Appearance TemplateAddRowAppearance { get => GetLook(); set => SetLook(value); }
	}

	public class GroupByBox : AppearanceHolder
	{
		public Appearance Appearance { get => GetLook(); set => SetLook(value); }
		public Appearance BandLabelAppearance { get => GetLook(); set => SetLook(value); }
		public Appearance PromptAppearance { get => GetLook(); set => SetLook(value); }
		public UIElementBorderStyle BorderStyle { get; set; }
		public string Prompt { get; set; }
	}

	// Designer-serialised bands: their column settings are kept when the control binds.
	public class BandsSerializer
	{
		readonly UltraGridLayout layout;
		internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }
		public void Add(UltraGridBand band)
		{
			if (band == null) return;
			if (band.ParentIndex >= 0) layout.Bands.Attach(band);
			else { band.Layout = layout; layout.Bands.Items[0] = band; }
		}
	}

	public class BandsCollection : ListBase<UltraGridBand>
	{
		readonly UltraGridLayout layout;
		internal BandsCollection(UltraGridLayout layout)
		{
			this.layout = layout;
			Attach(new UltraGridBand("Band 0", -1));
		}
		internal override string KeyOf(UltraGridBand b) => b.Key;
		public UltraGridBand this[string key] => Get(key);
		internal void Attach(UltraGridBand b)
		{
			b.Layout = layout;
			Items.Add(b);
		}
	}

	public class UltraGridBand
	{
		public UltraGridBand(string key, int parentIndex)
		{
			Key = key;
			ParentIndex = parentIndex;
			Columns = new ColumnsCollection(this);
			SortedColumns = new SortedColumnsCollection(this);
		}
		public string Key { get; set; }
		public int Index => Layout == null ? 0 : Layout.Bands.Items.IndexOf(this);
		internal int ParentIndex { get; set; }
		internal UltraGridLayout Layout { get; set; }
		public ColumnsCollection Columns { get; }
		public SortedColumnsCollection SortedColumns { get; }
		// Removes all sort and group-by columns of the band.
		public void ResetSortedColumns() => SortedColumns.Clear();
		internal void Changed() => Layout?.Changed();
	}

	public class ColumnsCollection : ListBase<UltraGridColumn>
	{
		readonly UltraGridBand band;
		internal ColumnsCollection(UltraGridBand band) { this.band = band; }
		internal override string KeyOf(UltraGridColumn c) => c.Key;
		// Column by key, case-insensitive; an unknown key throws.
		public UltraGridColumn this[string key] => Get(key);
		// Designer: pre-defined columns (their settings are kept when the data has the same keys).
		public void AddRange(object[] columns)
		{
			foreach (var c in columns ?? new object[0])
				if (c is UltraGridColumn col) { col.Band = band; Items.Add(col); }
		}
		internal void SyncTo(List<KeyValuePair<string, Type>> schema)
		{
			var list = new List<UltraGridColumn>();
			foreach (var kv in schema)
			{
				var c = Find(kv.Key);
				if (c == null || list.Contains(c)) c = new UltraGridColumn(kv.Key);
				c.Band = band;
				c.DataType = kv.Value;
				list.Add(c);
			}
			Items = list;
		}
	}

	internal sealed class SortEntry
	{
		public string Key;
		public bool Descending, GroupBy;
	}

	public class SortedColumnsCollection
	{
		readonly UltraGridBand band;
		internal readonly List<SortEntry> Entries = new List<SortEntry>();
		internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }

		// Sorts by the column (and, in the OutlookGroupBy view, groups by it when groupBy is true).
		public int Add(string key, bool descending, bool groupBy)
		{
			Entries.RemoveAll(e => string.Equals(e.Key, key, StringComparison.OrdinalIgnoreCase));
			int at = groupBy ? Entries.FindIndex(e => !e.GroupBy) : -1; // group-by columns come first
			if (at < 0) at = Entries.Count;
			Entries.Insert(at, new SortEntry { Key = key, Descending = descending, GroupBy = groupBy });
			band.Changed();
			return at;
		}
		public int Count => Entries.Count;
		public void Clear() { Entries.Clear(); band.Changed(); }
		internal SortEntry Of(string key) => Entries.Find(e => string.Equals(e.Key, key, StringComparison.OrdinalIgnoreCase));
	}

	public class ColumnHeader
	{
		readonly UltraGridColumn column;
		string caption;
		internal ColumnHeader(UltraGridColumn column) { this.column = column; }
		// Header text; defaults to the column key.
		public string Caption { get => string.IsNullOrEmpty(caption) ? column.Key : caption; set { caption = value; column.Changed(); } }
		public int VisiblePosition { get; set; }
	}

	public class UltraGridColumn : AppearanceHolder
	{
		bool hidden;
		int width = 100;
		string format;
		ValueList valueList;

		public UltraGridColumn(string key)
		{
			Key = key;
			Header = new ColumnHeader(this);
		}
		public string Key { get; }
		public UltraGridBand Band { get; internal set; }
		public int Index => Band == null ? -1 : Band.Columns.Items.IndexOf(this);
		public Type DataType { get; internal set; } = typeof(object);
		public ColumnHeader Header { get; }
		public bool Hidden { get => hidden; set { hidden = value; Changed(); } }
		// Pixels, or a proportion of the control width when the layout auto-fits columns.
		public int Width { get => width; set { width = value; Changed(); } }
		// .NET format string of the shown text (e.g. "dd/MM/yyyy", "0000.00000").
		public string Format { get => format; set { format = value; Changed(); } }
		// Cells show the list's text for their stored value.
		public ValueList ValueList { get => valueList; set { valueList = value; Changed(); } }
		public Activation CellActivation { get; set; }
		public Appearance MergedCellAppearance { get => GetLook(); set => SetLook(value); }
		public MergedCellEvaluationType MergedCellEvaluationType { get; set; }
		public MergedCellStyle MergedCellStyle { get; set; }

		internal void Changed() => Band?.Changed();

		// The text a cell of this column shows for a stored value.
		internal string GetText(object value)
		{
			if (value == null || value is DBNull) return "";
			string t = valueList?.GetText(value);
			if (t != null) return t;
			if (!string.IsNullOrEmpty(format) && value is IFormattable f)
				try { return f.ToString(format, CultureInfo.CurrentCulture); } catch (FormatException) { }
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
	}
}

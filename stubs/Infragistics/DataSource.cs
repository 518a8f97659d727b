// Stand-in replacement of the third-party grid/editor controls (written from the callers' needs,
// not the vendor's code): an in-memory, multi-band data source for UltraGrid/UltraCombo.
// It is not live: a grid shows its content when it is (re)assigned as DataSource or DataBind() runs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
	public class UltraDataSource : Component, ISupportInitialize
	{
		public UltraDataSource()
		{
			Band = new UltraDataBand("Band 0", null);
			Rows = new UltraDataRowsCollection(Band, null);
		}
		public UltraDataSource(IContainer container) : this() { container?.Add(this); }

		// The root band.
		public UltraDataBand Band { get; }
		// The rows of the root band.
		public UltraDataRowsCollection Rows { get; }

		// Drops all columns, child bands and rows.
		public void Reset()
		{
			Band.Columns.Items.Clear();
			Band.ChildBands.Items.Clear();
			Rows.Items.Clear();
		}

		public void BeginInit() { }
		public void EndInit() { }

		// All bands depth-first (index = grid band index).
		internal List<UltraDataBand> AllBands()
		{
			var l = new List<UltraDataBand>();
			void Walk(UltraDataBand b) { l.Add(b); foreach (var c in b.ChildBands) Walk(c); }
			Walk(Band);
			return l;
		}
	}

	public class UltraDataBand
	{
		internal UltraDataBand(string key, UltraDataBand parent)
		{
			Key = key;
			ParentBand = parent;
			ChildBands = new UltraDataBandsCollection(this);
		}
		public string Key { get; set; }
		public UltraDataBand ParentBand { get; }
		public UltraDataColumnsCollection Columns { get; } = new UltraDataColumnsCollection();
		public UltraDataBandsCollection ChildBands { get; }
	}

	public class UltraDataBandsCollection : ListBase<UltraDataBand>
	{
		readonly UltraDataBand owner;
		internal UltraDataBandsCollection(UltraDataBand owner) { this.owner = owner; }
		internal override string KeyOf(UltraDataBand b) => b.Key;
		public UltraDataBand Add(string key)
		{
			var b = new UltraDataBand(key, owner);
			Items.Add(b);
			return b;
		}
		public UltraDataBand this[string key] => Get(key);
	}

	public class UltraDataColumn
	{
		public UltraDataColumn(string key) { Key = key; }
		public string Key { get; set; }
		public Type DataType { get; set; } = typeof(string);
	}

	public class UltraDataColumnsCollection : ListBase<UltraDataColumn>
	{
		internal override string KeyOf(UltraDataColumn c) => c.Key;
		public UltraDataColumn Add(string key, Type dataType)
		{
			var c = new UltraDataColumn(key) { DataType = dataType ?? typeof(string) };
			Items.Add(c);
			return c;
		}
		public UltraDataColumn Add(string key) => Add(key, typeof(string));
		// Adds UltraDataColumn objects (designer).
		public void AddRange(object[] columns)
		{
			foreach (var o in columns ?? new object[0]) if (o is UltraDataColumn c) Items.Add(c);
		}
		public UltraDataColumn this[string key] => Get(key);
	}

	public class UltraDataRowsCollection : ListBase<UltraDataRow>
	{
		internal UltraDataRowsCollection(UltraDataBand band, UltraDataRow parentRow) { Band = band; ParentRow = parentRow; }
		// The band of these rows (null when the child band key was unknown).
		public UltraDataBand Band { get; }
		public UltraDataRow ParentRow { get; }

		// Resizes the collection to count rows; new rows are empty.
		public void SetCount(int count)
		{
			if (Items.Count > count) Items.RemoveRange(count, Items.Count - count);
			while (Items.Count < count) Add();
		}
		public UltraDataRow Add() => Attach(new UltraDataRow());
		// Adds UltraDataRow objects (designer).
		public void AddRange(object[] rows)
		{
			foreach (var o in rows ?? new object[0]) if (o is UltraDataRow r) Attach(r);
		}
		public bool Remove(UltraDataRow row) => Items.Remove(row);
		UltraDataRow Attach(UltraDataRow r)
		{
			r.Owner = this;
			Items.Add(r);
			return r;
		}
	}

	public class UltraDataRow
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, UltraDataRowsCollection> children = new Dictionary<string, UltraDataRowsCollection>(StringComparer.OrdinalIgnoreCase);

		public UltraDataRow() { }
		// Designer form: the array holds (column key, value) pairs.
		public UltraDataRow(object[] cellValues)
		{
			for (int i = 0; cellValues != null && i + 1 < cellValues.Length; i += 2)
				if (cellValues[i] != null) values[cellValues[i].ToString()] = cellValues[i + 1];
		}

		internal UltraDataRowsCollection Owner { get; set; }
		public UltraDataBand Band => Owner?.Band;
		public UltraDataRow ParentRow => Owner?.ParentRow;

		// Cell value by column key; an unset cell reads as DBNull.
		public object this[string columnKey]
		{
			get => values.TryGetValue(columnKey, out var v) && v != null ? v : DBNull.Value;
			set => values[columnKey] = value;
		}

		// The rows of the named child band that belong to this row (created on first use).
		public UltraDataRowsCollection GetChildRows(string childBandKey)
		{
			if (!children.TryGetValue(childBandKey, out var c))
				children[childBandKey] = c = new UltraDataRowsCollection(Band?.ChildBands.Find(childBandKey), this);
			return c;
		}

		internal UltraDataRowsCollection TryGetChildRows(string key) => children.TryGetValue(key, out var c) ? c : null;
	}
}

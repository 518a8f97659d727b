// Stand-in replacement of the third-party grid/editor controls (written from the callers' needs,
// not the vendor's code): look objects, value lists, enums and a small list base class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Shared
{
	// Base of the collections: Count, index access, enumeration, case-insensitive key look-up.
	public abstract class ListBase<T> : IEnumerable<T> where T : class
	{
		internal List<T> Items = new List<T>();
		public int Count => Items.Count;
		public T this[int index] => Items[index];
		public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
		internal virtual string KeyOf(T item) => null;
		internal T Find(string key) => key == null ? null : Items.Find(x => string.Equals(KeyOf(x), key, StringComparison.OrdinalIgnoreCase));
		internal T Get(string key) => Find(key) ?? throw new ArgumentException("Key '" + key + "' does not exist in " + GetType().Name + ".");
		public bool Exists(string key) => Find(key) != null;
	}
}

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Raised, Inset }
	public enum ButtonDisplayStyle { Always, OnMouseEnter, OnMouseHover, Never }
	public enum GradientStyle { Default, None, Horizontal, Vertical }
	public enum GradientAlignment { Default, Element, Container }
	public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord }
	public enum HAlign { Default, Left, Center, Right }
	public enum HeaderStyle { Default, Standard, WindowsXPCommand }

	public class FontData
	{
		public string BoldAsString { get; set; }
	}

	// Look settings; Color.Empty means "not set".
	public class Appearance
	{
		FontData fontData = new FontData();
		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public HAlign TextHAlign { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public FontData FontData => fontData;

		internal Appearance Clone()
		{
			var a = (Appearance)MemberwiseClone();
			a.fontData = new FontData { BoldAsString = fontData.BoldAsString };
			return a;
		}

		internal void ApplyTo(System.Windows.Forms.Control c)
		{
			if (!BackColor.IsEmpty) c.BackColor = BackColor;
			if (!ForeColor.IsEmpty) c.ForeColor = ForeColor;
		}
	}

	public class ValueListItem
	{
		public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
		public object DataValue { get; set; }
		public string DisplayText { get; set; }
		public override string ToString() => DisplayText;
	}

	public class ValueListItemsCollection : Shared.ListBase<ValueListItem>
	{
		public ValueListItem Add(object dataValue, string displayText)
		{
			var i = new ValueListItem(dataValue, displayText);
			Items.Add(i);
			return i;
		}
		public void Clear() => Items.Clear();
	}

	// Maps stored values to display texts (a grid cell shows the text of its value).
	public class ValueList
	{
		public ValueList() { }
		public ValueList(string key) { Key = key; }
		public string Key { get; set; }
		public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();

		// Display text of a stored value (compared as text, case-insensitive), or null.
		internal string GetText(object value)
		{
			if (value == null || value is DBNull) return null;
			string s = value.ToString();
			foreach (var i in ValueListItems)
				if (Equals(i.DataValue, value) || string.Equals(Convert.ToString(i.DataValue), s, StringComparison.OrdinalIgnoreCase)) return i.DisplayText;
			return null;
		}
	}

	public class ValueListsCollection : Shared.ListBase<ValueList>
	{
		internal override string KeyOf(ValueList v) => v.Key;
		// Adds a list; an existing list with the same key is replaced.
		public ValueList Add(string key)
		{
			Items.Remove(Find(key));
			var v = new ValueList(key);
			Items.Add(v);
			return v;
		}
		public ValueList this[string key] => Get(key);
		public void Clear() => Items.Clear();
	}
}

namespace Infragistics.Shared
{
	// Base of objects with Appearance-typed properties: never null, a null set gives a fresh Appearance.
	public abstract class AppearanceHolder
	{
		readonly Dictionary<string, Win.Appearance> looks = new Dictionary<string, Win.Appearance>();
		internal Win.Appearance GetLook([System.Runtime.CompilerServices.CallerMemberName] string name = null)
			=> looks.TryGetValue(name, out var a) ? a : looks[name] = new Win.Appearance();
		internal void SetLook(Win.Appearance value, [System.Runtime.CompilerServices.CallerMemberName] string name = null)
			=> looks[name] = value ?? new Win.Appearance();

		// Copies every read/write property (appearances cloned) from another object of the same type.
		internal void CopyPropsFrom(object from)
		{
			foreach (var p in GetType().GetProperties())
			{
				if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0) continue;
				object v = p.GetValue(from, null);
				p.SetValue(this, v is Win.Appearance a ? a.Clone() : v, null);
			}
		}
	}
}

// Stand-in replacement of the third-party grid/editor controls (written from the callers' needs,
// not the vendor's code): text, numeric and date editors (TextBox based) and a label.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public enum NumericType { Integer, Double, Decimal }

	// Text editor; CharacterCasing, MaxLength and Multiline are those of TextBox.
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		Appearance appearance = new Appearance();
		public Appearance Appearance { get => appearance; set { appearance = value ?? new Appearance(); appearance.ApplyTo(this); } }
		public void BeginInit() { }
		public void EndInit() { }
	}

	// Number editor: Value (default 0) accepts numbers and numeric strings; the text shows the mask's decimals.
	public class UltraNumericEditor : TextBox, ISupportInitialize
	{
		Appearance appearance = new Appearance();
		string maskInput;
		NumericType numericType;

		public UltraNumericEditor() { ShowNumber(0); }

		public Appearance Appearance { get => appearance; set { appearance = value ?? new Appearance(); appearance.ApplyTo(this); } }
		// E.g. "nnnn.nnnnn": the digits after the point give the shown decimals.
		public string MaskInput { get => maskInput; set { maskInput = value; ShowNumber(Parse(base.Text)); } }
		public NumericType NumericType { get => numericType; set { numericType = value; ShowNumber(Parse(base.Text)); } }

		// The number shown, as int, double or decimal per NumericType (0 when the text is no number).
		public object Value
		{
			get
			{
				double d = Parse(base.Text);
				return numericType == NumericType.Integer ? (object)(int)Math.Round(d) : numericType == NumericType.Decimal ? (object)(decimal)d : d;
			}
			set => ShowNumber(ToNumber(value));
		}

		public override string Text { get => base.Text; set => ShowNumber(ToNumber(value)); }

		static double ToNumber(object v)
		{
			if (v == null || v is DBNull) return 0;
			if (v is string s) return Parse(s);
			try { return Convert.ToDouble(v, CultureInfo.InvariantCulture); } catch (Exception) { return Parse(v.ToString()); }
		}

		static double Parse(string s)
		{
			const NumberStyles ns = NumberStyles.Float | NumberStyles.AllowThousands;
			s = (s ?? "").Trim();
			return double.TryParse(s, ns, CultureInfo.CurrentCulture, out var d) || double.TryParse(s, ns, CultureInfo.InvariantCulture, out d) ? d : 0;
		}

		void ShowNumber(double d)
		{
			int dot = (maskInput ?? "").IndexOf('.');
			int decimals = dot >= 0 ? maskInput.Length - dot - 1 : numericType == NumericType.Integer ? 0 : -1;
			base.Text = decimals >= 0 ? d.ToString("F" + decimals, CultureInfo.CurrentCulture) : d.ToString(CultureInfo.CurrentCulture);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			char c = e.KeyChar;
			if (!char.IsControl(c) && !char.IsDigit(c) && "-.,".IndexOf(c) < 0) e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			ShowNumber(Parse(base.Text));
			base.OnLeave(e);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	// Date editor. Value is a DateTime (default today; its time of day is kept) or DBNull when the
	// text is empty or no date (IsDateValid false). Text set by code is parsed (FormatString, the
	// current culture, then day-first forms) and shown with FormatString. Up/Down keys change the day.
	public class UltraDateTimeEditor : TextBox, ISupportInitialize
	{
		static readonly string[] DayFirst = { "d/M/yyyy", "d/M/yyyy H:mm:ss", "d/M/yyyy h:mm:ss tt", "d/MMM/yyyy", "d/MMM/yyyy H:mm:ss", "yyyy-M-d", "yyyy-M-d H:mm:ss" };
		Appearance appearance = new Appearance();
		string formatString;
		DateTime? value;
		bool setting;

		public UltraDateTimeEditor() { ShowDate(DateTime.Today); }

		public Appearance Appearance { get => appearance; set { appearance = value ?? new Appearance(); appearance.ApplyTo(this); } }
		public string FormatString { get => formatString; set { formatString = value; if (this.value.HasValue) ShowDate(this.value.Value); } }
		public string MaskInput { get; set; }
		public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
		public bool SpinWrap { get; set; }

		public bool IsDateValid => value.HasValue;
		// The date (DateTime.Today when the editor holds no valid date).
		public DateTime DateTime { get => value ?? DateTime.Today; set => ShowDate(value); }

		public object Value
		{
			get => value.HasValue ? (object)value.Value : DBNull.Value;
			set
			{
				if (value is DateTime d) ShowDate(d);
				else Text = value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
			}
		}

		public override string Text
		{
			get => base.Text;
			set
			{
				if (TryParse(value, out var d)) ShowDate(d);
				else Set(null, value ?? "");
			}
		}

		bool TryParse(string s, out DateTime d)
		{
			s = (s ?? "").Trim();
			d = default(DateTime);
			var cur = CultureInfo.CurrentCulture;
			const DateTimeStyles ws = DateTimeStyles.AllowWhiteSpaces;
			return s.Length > 0 && ((!string.IsNullOrEmpty(formatString) && DateTime.TryParseExact(s, formatString, cur, ws, out d))
				|| DateTime.TryParse(s, cur, ws, out d) || DateTime.TryParseExact(s, DayFirst, CultureInfo.InvariantCulture, ws, out d));
		}

		void ShowDate(DateTime d) => Set(d, d.ToString(string.IsNullOrEmpty(formatString) ? "d" : formatString, CultureInfo.CurrentCulture));

		void Set(DateTime? d, string text)
		{
			value = d;
			setting = true;
			try { base.Text = text; } finally { setting = false; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!setting)
			{
				if (!TryParse(base.Text, out var d)) value = null;
				else if (!value.HasValue || value.Value.Date != d.Date) value = d; // typed: keep the time of an unchanged day
			}
			base.OnTextChanged(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !ReadOnly)
			{
				ShowDate((value ?? DateTime.Today).AddDays(e.KeyCode == Keys.Up ? 1 : -1));
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace Infragistics.Win.Misc
{
	public class UltraLabel : Label { }
}

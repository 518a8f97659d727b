// Stand-in replacement of the third-party grid/editor controls (written from the callers' needs,
// not the vendor's code): a tab control drawing its own tab strip and showing the selected tab's page.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabControl
{
	public class UltraTabPageControl : Panel
	{
		// The tab showing this page (null for the shared page).
		public UltraTab Tab { get; internal set; }
	}

	// Page of controls common to all tabs (shown under the tab strip when it holds controls).
	public class UltraTabSharedControlsPage : UltraTabPageControl { }

	public class UltraTab
	{
		string text = "";
		internal UltraTabControl Owner { get; set; }
		public string Key { get; set; }
		public string Text { get => text; set { text = value ?? ""; Owner?.Invalidate(); } }
		public UltraTabPageControl TabPage { get; set; }
		public int Index => Owner == null ? -1 : Owner.Tabs.Items.IndexOf(this);
		public bool Selected => Owner != null && Owner.SelectedTab == this;
		public override string ToString() => text;
	}

	public class UltraTabsCollection : ListBase<UltraTab>
	{
		readonly UltraTabControl owner;
		internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }
		internal override string KeyOf(UltraTab t) => t.Key;
		public UltraTab this[string key] => Get(key);
		public void AddRange(UltraTab[] tabs)
		{
			foreach (var t in tabs ?? new UltraTab[0])
			{
				t.Owner = owner;
				if (t.TabPage != null) t.TabPage.Tab = t;
				Items.Add(t);
			}
			owner.TabsChanged();
		}
	}

	public class UltraTabControl : Control, ISupportInitialize
	{
		const int Strip = 22;
		UltraTab selected;

		// Raised when another tab is selected (by a click or SelectedTab).
		public event EventHandler SelectedTabChanged;

		public UltraTabControl()
		{
			Tabs = new UltraTabsCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public UltraTabsCollection Tabs { get; }
		public UltraTabSharedControlsPage SharedControlsPage { get; set; }

		// The tab whose page is shown; setting it switches pages.
		public UltraTab SelectedTab
		{
			get => selected;
			set
			{
				if (value == selected || (value != null && value.Owner != this)) return;
				selected = value;
				PerformLayout();
				Invalidate();
				SelectedTabChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		internal void TabsChanged()
		{
			if (selected == null && Tabs.Count > 0) selected = Tabs[0];
			PerformLayout();
			Invalidate();
		}

		public void BeginInit() { }
		public void EndInit() => PerformLayout();

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			var rect = new Rectangle(1, Strip + 1, Math.Max(0, ClientSize.Width - 2), Math.Max(0, ClientSize.Height - Strip - 2));
			foreach (Control c in Controls)
			{
				if (!(c is UltraTabPageControl page)) continue;
				page.Bounds = rect;
				page.Visible = page is UltraTabSharedControlsPage ? page.Controls.Count > 0 : selected != null && selected.TabPage == page;
				if (page.Visible && page.Tab != null) page.BringToFront();
			}
		}

		Rectangle TabRect(int i, Graphics g)
		{
			int x = 2;
			for (int k = 0; k < i; k++) x += TextRenderer.MeasureText(g, Tabs[k].Text, Font).Width + 16;
			return new Rectangle(x, 2, TextRenderer.MeasureText(g, Tabs[i].Text, Font).Width + 16, Strip - 1);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var g = e.Graphics;
			g.Clear(BackColor);
			g.DrawRectangle(SystemPens.ControlDark, 0, Strip, Width - 1, Height - Strip - 1);
			using (var bold = new Font(Font, FontStyle.Bold))
				for (int i = 0; i < Tabs.Count; i++)
				{
					var r = TabRect(i, g);
					bool sel = Tabs[i] == selected;
					if (sel) r = new Rectangle(r.X, r.Y - 2, r.Width, r.Height + 3);
					g.FillRectangle(sel ? SystemBrushes.Window : SystemBrushes.Control, r);
					g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, r.Height - (sel ? 1 : 0));
					TextRenderer.DrawText(g, Tabs[i].Text, sel ? bold : Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
				}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			using (var g = CreateGraphics())
				for (int i = 0; i < Tabs.Count; i++)
					if (TabRect(i, g).Contains(e.Location)) { SelectedTab = Tabs[i]; return; }
		}
	}
}

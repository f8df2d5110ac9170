// Stand-in for the commercial ComponentOwl BetterListView list control: only the members mileto
// calls. Rows are shown by group (groups in Groups order, then rows of no group), with column
// headers, check boxes, selection, bold and colours, a vertical scroll bar and the mouse wheel.
// An item belongs to at most one control and one group; adding it to a group attached to a
// control also puts it in that control's Items (the program counts, exports and filters those).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ComponentOwl.BetterListView
{
	public enum BetterListViewCheckBoxes { None, TwoState }
	[Flags] public enum BetterListViewColumnReorderMode { DragOrder = 1, DragSwap = 2 }
	public enum BetterListViewHeaderStyle { Sortable }
	public enum BetterListViewHideSelectionMode { KeepVisible }

	public delegate void BetterListViewItemCheckedEventHandler(object sender, BetterListViewItemCheckedEventArgs e);

	public class BetterListViewItemCheckedEventArgs : EventArgs
	{
		public BetterListViewItemCheckedEventArgs(BetterListViewItem item) { Item = item; }
		public BetterListViewItem Item { get; }
	}

	public class BetterListViewColumnHeader
	{
		public string Text { get; set; } = "";
		public string Name { get; set; }
		public int Width { get; set; } = 100;
		public int ImageIndex { get; set; } = -1;
		public Color ForeColor { get; set; } = SystemColors.ControlText;
	}

	public class BetterListViewSubItem
	{
		public BetterListViewSubItem(string text) { Text = text; }
		public string Text { get; set; }
		public string Name { get; set; } = "";
		public object Tag { get; set; }
	}

	public class BetterListViewSubItemCollection : List<BetterListViewSubItem>
	{
		public BetterListViewSubItem Add(string text) { var s = new BetterListViewSubItem(text ?? ""); Add(s); return s; }
	}

	public class BetterListViewItem
	{
		string name;
		bool check, sel, bold;
		Color fore, back;
		internal BetterListViewGroup group;
		internal BetterListView ListView;

		public BetterListViewItem() { SubItems.Add(""); }
		public BetterListViewSubItemCollection SubItems { get; } = new BetterListViewSubItemCollection();
		public string Text { get => SubItems[0].Text; set { SubItems[0].Text = value ?? ""; Changed(); } }
		// The key that Items.ContainsKey looks for: the text unless a name was set.
		public string Name { get => name ?? Text; set => name = value; }
		public object Tag { get; set; }
		public bool Selected { get => sel; set { sel = value; Changed(); } }
		public bool IsBold { get => bold; set { bold = value; Changed(); } }
		public Color ForeColor { get => fore; set { fore = value; Changed(); } }
		public Color BackColor { get => back; set { back = value; Changed(); } }

		public bool Checked
		{
			get => check;
			set
			{
				if (check == value) return;
				check = value;
				Changed();
				ListView?.OnItemChecked(new BetterListViewItemCheckedEventArgs(this));
			}
		}

		public BetterListViewGroup Group
		{
			get => group;
			set
			{
				if (value == group) return;
				if (value != null) value.Items.Add(this); else group.Items.Remove(this);
			}
		}

		void Changed() => ListView?.Changed();
	}

	/// <summary>Items of a control, of a group, or a free-standing list (no owner).</summary>
	public class BetterListViewItemCollection : IEnumerable<BetterListViewItem>
	{
		internal readonly List<BetterListViewItem> list = new List<BetterListViewItem>();
		readonly BetterListView lv;
		readonly BetterListViewGroup grp;

		public BetterListViewItemCollection() { }
		internal BetterListViewItemCollection(BetterListView owner, BetterListViewGroup group) { lv = owner; grp = group; }

		public int Count => list.Count;
		public BetterListViewItem this[int index] => list[index];
		public bool ContainsKey(string name) => list.Exists(i => i.Name == name);
		public void Add(BetterListViewItem item) => Put(list.Count, item, false);
		public void Insert(int index, BetterListViewItem item) => Put(index, item, true);
		public void AddRange(IEnumerable<BetterListViewItem> items) { foreach (var i in items.ToList()) Add(i); }
		public void RemoveRange(IEnumerable<BetterListViewItem> items) { foreach (var i in items.ToList()) Remove(i); }
		public void Remove(BetterListViewItem item) { int i = list.IndexOf(item); if (i >= 0) RemoveAt(i); }
		public void Clear() { while (list.Count > 0) RemoveAt(list.Count - 1); }
		public IEnumerator<BetterListViewItem> GetEnumerator() => list.ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		void Put(int index, BetterListViewItem item, bool front)
		{
			if (grp != null)
			{
				if (item.group != null)
				{
					var old = item.group.Items.list;
					int at = old.IndexOf(item);
					old.RemoveAt(at);
					if (old == list && at < index) index--;
				}
				item.group = grp;
				list.Insert(index, item);
				var v = grp.ListView;
				if (v != null && item.ListView != v) v.Items.Put(front ? 0 : v.Items.Count, item, front);
			}
			else if (lv != null)
			{
				if (item.ListView == lv) return;
				item.ListView?.Items.Remove(item);
				item.ListView = lv;
				list.Insert(index, item);
			}
			else list.Insert(index, item);
			Changed();
		}

		public void RemoveAt(int index)
		{
			var item = list[index];
			list.RemoveAt(index);
			if (grp != null) item.group = null;
			else if (lv != null)
			{
				item.ListView = null;
				item.group?.Items.Remove(item);
			}
			Changed();
		}

		void Changed() => (lv ?? grp?.ListView)?.Changed();
	}

	public class BetterListViewGroup : IEnumerable<BetterListViewItem>
	{
		string header;
		internal BetterListView ListView;

		public BetterListViewGroup() : this("") { }
		public BetterListViewGroup(string header) { this.header = header; Items = new BetterListViewItemCollection(null, this); }
		public BetterListViewItemCollection Items { get; }
		public string Header { get => header; set { header = value; ListView?.Changed(); } }
		public string Name { get; set; } = "";
		public Color ForeColor { get; set; } = Color.Empty;
		public int ImageIndex { get; set; } = -1;
		public bool IsExpanded { get; set; } = true;
		public void Remove() => ListView?.Groups.Remove(this);
		public IEnumerator<BetterListViewItem> GetEnumerator() => Items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class BetterListViewGroupCollection : Collection<BetterListViewGroup>
	{
		readonly BetterListView lv;
		internal BetterListViewGroupCollection(BetterListView owner) { lv = owner; }
		public BetterListViewGroup this[string name] => this.FirstOrDefault(g => g.Name == name);
		protected override void InsertItem(int index, BetterListViewGroup g) { base.InsertItem(index, g); g.ListView = lv; lv.Changed(); }
		protected override void RemoveItem(int index) { this[index].ListView = null; base.RemoveItem(index); lv.Changed(); }
	}

	/// <summary>Selected rows at the time of the call; Clear deselects them.</summary>
	public class BetterListViewSelectedItemCollection : List<BetterListViewItem>
	{
		internal BetterListViewSelectedItemCollection(IEnumerable<BetterListViewItem> items) : base(items) { }
		public new void Clear() { ForEach(i => i.Selected = false); base.Clear(); }
	}

	public class BetterListView : Control, ISupportInitialize, IEnumerable<BetterListViewItem>
	{
		const int Box = 13;
		readonly VScrollBar bar = new VScrollBar { Dock = DockStyle.Right };
		readonly List<object> rows = new List<object>(); // a BetterListViewGroup (header) or an item
		bool dirty = true;
		int updating;
		Font boldFont;
		BetterListViewItem anchor;

		public BetterListView()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			Items = new BetterListViewItemCollection(this, null);
			Groups = new BetterListViewGroupCollection(this);
			bar.ValueChanged += (s, e) => Invalidate();
			Controls.Add(bar);
		}

		public event BetterListViewItemCheckedEventHandler ItemChecked;
		public BetterListViewItemCollection Items { get; }
		public BetterListViewGroupCollection Groups { get; }
		public List<BetterListViewColumnHeader> Columns { get; } = new List<BetterListViewColumnHeader>();
		public BetterListViewSelectedItemCollection SelectedItems => new BetterListViewSelectedItemCollection(Items.list.Where(i => i.Selected));
		public List<BetterListViewItem> CheckedItems => Items.list.Where(i => i.Checked).ToList();
		public ImageList ImageListColumns { get; set; }
		public BetterListViewCheckBoxes CheckBoxes { get; set; }
		/// <summary>
		/// ColumnReorderMode and HeaderStyle are only stored in this stub, so headers cannot be
		/// dragged or clicked to sort, both of which the real control allows.
		/// </summary>
		public BetterListViewColumnReorderMode ColumnReorderMode { get; set; }
		public BetterListViewHeaderStyle HeaderStyle { get; set; }
		public BetterListViewHideSelectionMode HideSelectionMode { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public bool ShowGroups { get; set; } = true;

		public void BeginInit() { }
		public void EndInit() { }
		public void BeginUpdate() => updating++;
		public void EndUpdate() { updating = Math.Max(0, updating - 1); Changed(); }
		public IEnumerator<BetterListViewItem> GetEnumerator() => Items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		protected internal virtual void OnItemChecked(BetterListViewItemCheckedEventArgs e) => ItemChecked?.Invoke(this, e);

		internal void Changed()
		{
			dirty = true;
			if (updating == 0) Invalidate();
		}

		int RowH => Font.Height + 6;
		int HeadH => Font.Height + 8;
		int Visible => Math.Max(1, (ClientSize.Height - HeadH) / RowH);

		// Rows in display order: each group header followed by its rows (if expanded), then rows of no group.
		void BuildRows()
		{
			if (!dirty) return;
			dirty = false;
			rows.Clear();
			var byGroup = Groups.ToDictionary(g => g, g => new List<BetterListViewItem>());
			var free = new List<BetterListViewItem>();
			foreach (var i in Items.list)
			{
				if (ShowGroups && i.group != null && byGroup.TryGetValue(i.group, out var l)) l.Add(i); else free.Add(i);
			}
			if (ShowGroups)
			{
				foreach (var g in Groups)
				{
					rows.Add(g);
					if (g.IsExpanded) rows.AddRange(byGroup[g]);
				}
			}
			rows.AddRange(free);
			bar.Maximum = Math.Max(0, rows.Count - 1);
			bar.LargeChange = Visible;
			bar.Value = Math.Min(bar.Value, Math.Max(0, rows.Count - Visible));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			BuildRows();
			var g = e.Graphics;
			g.Clear(BackColor);
			if (boldFont == null || boldFont.Size != Font.Size) boldFont = new Font(Font, FontStyle.Bold);
			var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
			int width = ClientSize.Width - bar.Width, rh = RowH;

			// Column headers with their image.
			int x = 0;
			foreach (var c in Columns)
			{
				var r = new Rectangle(x, 0, c.Width, HeadH);
				g.FillRectangle(SystemBrushes.Control, r);
				g.DrawLine(SystemPens.ControlDark, r.Right - 1, 2, r.Right - 1, r.Bottom - 3);
				int tx = r.X + 4;
				if (ImageListColumns != null && c.ImageIndex >= 0 && c.ImageIndex < ImageListColumns.Images.Count)
				{
					ImageListColumns.Draw(g, tx, (HeadH - ImageListColumns.ImageSize.Height) / 2, c.ImageIndex);
					tx += ImageListColumns.ImageSize.Width + 3;
				}
				TextRenderer.DrawText(g, c.Text, Font, new Rectangle(tx, 0, r.Right - tx, HeadH), c.ForeColor, flags);
				x += c.Width;
			}
			g.DrawLine(SystemPens.ControlDark, 0, HeadH - 1, width, HeadH - 1);

			for (int n = 0; n <= Visible && bar.Value + n < rows.Count; n++)
			{
				var row = rows[bar.Value + n];
				int y = HeadH + n * rh;
				if (row is BetterListViewGroup grp)
				{
					var fc = grp.ForeColor.IsEmpty ? ForeColor : grp.ForeColor;
					TextRenderer.DrawText(g, (grp.IsExpanded ? "\u25BC " : "\u25BA ") + grp.Header, boldFont, new Rectangle(4, y, width - 8, rh), fc, flags);
					using (var p = new Pen(fc)) g.DrawLine(p, 4, y + rh - 3, width - 4, y + rh - 3);
					continue;
				}
				var it = (BetterListViewItem)row;
				bool sel = it.Selected;
				var back = sel ? SystemColors.Highlight : it.BackColor.IsEmpty ? BackColor : it.BackColor;
				var fore = sel ? SystemColors.HighlightText : it.ForeColor.IsEmpty ? ForeColor : it.ForeColor;
				using (var b = new SolidBrush(back)) g.FillRectangle(b, 0, y, width, rh);
				x = 0;
				for (int c = 0; c < Columns.Count; c++)
				{
					int tx = x + 4;
					if (c == 0 && CheckBoxes != BetterListViewCheckBoxes.None)
					{
						CheckBoxRenderer.DrawCheckBox(g, new Point(tx, y + (rh - Box) / 2), it.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
						tx += Box + 4;
					}
					if (c < it.SubItems.Count)
						TextRenderer.DrawText(g, it.SubItems[c].Text, it.IsBold ? boldFont : Font, new Rectangle(tx, y, x + Columns[c].Width - tx, rh), fore, flags);
					x += Columns[c].Width;
				}
			}
			if (BorderStyle != BorderStyle.None) g.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			dirty = true;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			BuildRows();
			bar.Value = Math.Max(0, Math.Min(Math.Max(0, rows.Count - Visible), bar.Value - e.Delta / 40));
		}

		/// <summary>
		/// Selection and check state change here only by mouse; this stub has no keyboard handling,
		/// while the real list moves the selection with the arrow keys.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			BuildRows();
			int n = e.Y < HeadH ? -1 : bar.Value + (e.Y - HeadH) / RowH;
			object row = n >= 0 && n < rows.Count ? rows[n] : null;
			if (row is BetterListViewGroup grp)
			{
				if (e.Button == MouseButtons.Left) { grp.IsExpanded = !grp.IsExpanded; Changed(); }
			}
			else if (row is BetterListViewItem it)
			{
				if (e.Button == MouseButtons.Left && CheckBoxes != BetterListViewCheckBoxes.None && e.X >= 4 && e.X < 4 + Box)
					it.Checked = !it.Checked;
				else if (e.Button == MouseButtons.Left && ModifierKeys == Keys.Control) { it.Selected = !it.Selected; anchor = it; }
				else if (e.Button == MouseButtons.Left && ModifierKeys == Keys.Shift && anchor != null && rows.Contains(anchor))
				{
					int a = Math.Min(n, rows.IndexOf(anchor)), b = Math.Max(n, rows.IndexOf(anchor));
					for (int k = 0; k < rows.Count; k++) if (rows[k] is BetterListViewItem r) r.Selected = k >= a && k <= b;
				}
				else if (e.Button == MouseButtons.Left || !it.Selected)
				{
					// A right click on an unselected row selects it alone before the context menu opens.
					foreach (var i in Items.list) i.Selected = i == it;
					anchor = it;
				}
			}
			else if (e.Button == MouseButtons.Left && e.Y >= HeadH) foreach (var i in Items.list) i.Selected = false;
			base.OnMouseDown(e);
		}
	}
}

// Stand-in for the ObjectListView library (namespace BrightIdeasSoftware): a WinForms ListView in Details view whose
// rows are model objects. Only the members ZenraBex calls (QSTableCtrl(.Designer), WellView, QSAnalyzeCharts.StaticFieldsAndRenderers),
// written from those callers: cells from AspectName by reflection, images from ImageGetter, columns from OLVColumn or
// from [OLVColumn] attributes, sorting with BeforeSorting, selection, cell tool tips, alternating colours, renderers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object ImageGetterDelegate(object rowObject);

    /// <summary>Marks a model property as a column: its title and place.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class OLVColumnAttribute : Attribute
    {
        public OLVColumnAttribute(string title) { Title = title; }
        public string Title { get; }
        public int DisplayIndex { get; set; } = -1;
    }

    /// <summary>A column whose cells show the AspectName member of each row object.</summary>
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public bool IsEditable { get; set; } = true;
        public object ValueBasedFilter { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public BaseRenderer Renderer { get; set; }

        public object GetValue(object row)
        {
            if (row == null || string.IsNullOrEmpty(AspectName)) return null;
            Type t = row.GetType();
            // Only a public property or field named exactly AspectName is read, so a dotted name
            // such as "Well.Name" or a method name gives null in this stub, unlike ObjectListView,
            // which follows each dotted part and can call parameterless methods.
            PropertyInfo p = t.GetProperty(AspectName);
            if (p != null) return p.GetValue(row, null);
            FieldInfo f = t.GetField(AspectName);
            return f?.GetValue(row);
        }

        public string GetStringValue(object row) => Convert.ToString(GetValue(row)) ?? "";
    }

    /// <summary>Draws one cell; subclasses change its colours or the whole drawing.</summary>
    [ToolboxItem(true)]
    public class BaseRenderer : Component
    {
        private Brush textBrush;
        public ObjectListView ListView { get; private set; }
        public ListViewItem ListItem { get; private set; }
        public OLVColumn Column { get; private set; }
        public int ColumnIndex { get; private set; }
        public object RowObject => ListItem?.Tag;
        public bool IsItemSelected => ListItem != null && ListItem.Selected;
        public Font Font => ListItem?.Font ?? ListView.Font;
        public Brush TextBrush => textBrush ?? (textBrush = new SolidBrush(GetForegroundColor()));

        internal void Prepare(ObjectListView lv, ListViewItem item, int columnIndex)
        {
            ListView = lv; ListItem = item; ColumnIndex = columnIndex; Column = lv.Columns[columnIndex] as OLVColumn;
            textBrush?.Dispose(); textBrush = null;
        }

        protected virtual Color GetBackgroundColor()
        {
            if (IsItemSelected) return SystemColors.Highlight;
            Color back = ListItem.BackColor;
            OLVColumn tinted = ListView.SelectedColumn ?? (ListView.TintSortColumn ? ListView.PrimarySortColumn : null);
            return Column != null && Column == tinted ? Color.FromArgb((back.R * 7 + 0xE6) / 8, (back.G * 7 + 0xE6) / 8, (back.B * 7 + 0xFF) / 8) : back;
        }

        protected virtual Color GetForegroundColor() => IsItemSelected ? SystemColors.HighlightText : ListItem.ForeColor;

        protected virtual void DrawBackground(Graphics g, Rectangle r)
        {
            using (Brush b = new SolidBrush(GetBackgroundColor())) g.FillRectangle(b, r);
        }

        /// <summary>Background, then the ImageGetter's image (key or index into SmallImageList), then the cell text.</summary>
        public virtual void Render(Graphics g, Rectangle r)
        {
            DrawBackground(g, r);
            object key = (ColumnIndex == 0 || ListView.ShowImagesOnSubItems) ? Column?.ImageGetter?.Invoke(RowObject) : null;
            ImageList images = ListView.SmallImageList;
            Image image = key as Image ?? (images == null ? null : key is string s ? images.Images[s] : key is int i && i >= 0 && i < images.Images.Count ? images.Images[i] : null);
            if (image != null)
            {
                Size size = images?.ImageSize ?? image.Size;
                g.DrawImage(image, r.X + 1, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height);
                r = new Rectangle(r.X + size.Width + 2, r.Y, Math.Max(0, r.Width - size.Width - 2), r.Height);
            }
            string text = ColumnIndex < ListItem.SubItems.Count ? ListItem.SubItems[ColumnIndex].Text : "";
            TextRenderer.DrawText(g, text, Font, r, GetForegroundColor(),
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }
    }

    /// <summary>Settings of the Excel-like filter menu (shown only when ShowFilterMenuOnRightClick is set).</summary>
    public class FilterMenuBuilder
    {
        public int MaxObjectsToConsider { get; set; } = 10000;
        public bool TreatNullAsDataValue { get; set; } = true;
    }

    public class BeforeSortingEventArgs : EventArgs
    {
        public BeforeSortingEventArgs(OLVColumn column, SortOrder order) { ColumnToSort = column; SortOrder = order; }
        public OLVColumn ColumnToSort { get; set; }
        public SortOrder SortOrder { get; set; }
        public bool Canceled { get; set; }
    }

    public class ToolTipShowingEventArgs : EventArgs
    {
        public object Model { get; internal set; }
        public OLVColumn Column { get; internal set; }
        public string Text { get; set; }
    }

    public class ObjectListView : ListView, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { BeginUpdate(); }
        void System.ComponentModel.ISupportInitialize.EndInit() { EndUpdate(); }
        private IEnumerable objects;
        private List<object> rows = new List<object>();
        private readonly BaseRenderer defaultRenderer = new BaseRenderer();
        private ListViewItem.ListViewSubItem tipCell;
        private bool selectionPending;
        private OLVColumn selectedColumn;

        public ObjectListView()
        {
            // OwnerDraw is left off, so OnDrawSubItem and the renderers run only if the caller
            // sets it, unlike ObjectListView, which owner-draws its cells by default.
            View = View.Details;
            FullRowSelect = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolTip CellToolTip { get; } = new ToolTip();
        public FilterMenuBuilder ExcelFilterer { get; set; } = new FilterMenuBuilder();
        /// <summary>
        /// Nothing in this stub reads this flag, so no filter menu ever appears, unlike
        /// ObjectListView, which adds a filter menu to the column header's right-click menu when it
        /// is set.
        /// </summary>
        public bool ShowFilterMenuOnRightClick { get; set; }
        /// <summary>
        /// These two group settings are stored but never read, because this stub builds no groups,
        /// unlike ObjectListView, which groups rows by the sort column when ShowGroups is on.
        /// </summary>
        public string GroupWithItemCountFormat { get; set; }
        public bool ShowItemCountOnGroups { get; set; }
        public bool HeaderUsesThemes { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        /// <summary>
        /// This setting is never read, so the headers show no sort arrows, unlike ObjectListView,
        /// which draws the sort indicator on the sorted column.
        /// </summary>
        public bool ShowSortIndicators { get; set; } = true;
        public bool TintSortColumn { get; set; }
        public bool UseAlternatingBackColors { get; set; }
        public Color AlternateRowBackColor { get; set; } = Color.FromArgb(240, 240, 250);

        public OLVColumn PrimarySortColumn { get; set; }
        public OLVColumn SecondarySortColumn { get; set; }
        public OLVColumn LastSortColumn { get => PrimarySortColumn; set => PrimarySortColumn = value; }
        public SortOrder LastSortOrder { get; set; }
        public OLVColumn SelectedColumn { get => selectedColumn; set { selectedColumn = value; Invalidate(); } }

        public event EventHandler<BeforeSortingEventArgs> BeforeSorting;
        public event EventHandler<ToolTipShowingEventArgs> CellToolTipShowing;
        public event EventHandler SelectionChanged;

        /// <summary>The collection last given to SetObjects, as given.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable Objects { get => objects; set => SetObjects(value); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList SelectedObjects
        {
            get { ArrayList list = new ArrayList(); foreach (int i in SelectedIndices) list.Add(Items[i].Tag); return list; }
        }

        /// <summary>Shows these objects, one row each, re-sorted by the current sort column if there is one.</summary>
        public void SetObjects(IEnumerable collection)
        {
            objects = collection;
            rows = collection == null ? new List<object>() : collection.Cast<object>().ToList();
            if (Columns.Count == 0 && rows.Count > 0) GenerateColumns(rows[0].GetType());
            if (PrimarySortColumn != null && LastSortOrder != SortOrder.None) Sort(PrimarySortColumn, LastSortOrder);
            else BuildList();
        }

        /// <summary>Empties the list without sorting (QSTableCtrl clears while its sort column is still set).</summary>
        public void ClearObjects()
        {
            objects = null;
            rows = new List<object>();
            BuildList();
        }

        /// <summary>Selects the row of this model only; null clears the selection.</summary>
        public void SelectObject(object model)
        {
            foreach (ListViewItem item in Items) item.Selected = model != null && Equals(item.Tag, model);
        }

        /// <summary>Raises BeforeSorting; unless a handler cancels it, orders the rows by the column (then the secondary one).</summary>
        public void Sort(OLVColumn column, SortOrder order)
        {
            BeforeSortingEventArgs e = new BeforeSortingEventArgs(column, order);
            BeforeSorting?.Invoke(this, e);
            if (e.Canceled) return;
            PrimarySortColumn = e.ColumnToSort;
            LastSortOrder = e.SortOrder;
            if (e.ColumnToSort != null && e.SortOrder != SortOrder.None)
            {
                int sign = e.SortOrder == SortOrder.Descending ? -1 : 1;
                OLVColumn second = SecondarySortColumn;
                rows = rows.OrderBy(x => x, Comparer<object>.Create((a, b) =>
                {
                    int c = CompareValues(e.ColumnToSort.GetValue(a), e.ColumnToSort.GetValue(b));
                    if (c == 0 && second != null) c = CompareValues(second.GetValue(a), second.GetValue(b));
                    return sign * c;
                })).ToList();
            }
            BuildList();
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }

        /// <summary>Makes the columns from the [OLVColumn] members of the model type, ordered by DisplayIndex.</summary>
        private void GenerateColumns(Type type)
        {
            var members = type.GetMembers().Select(m => new { m, a = m.GetCustomAttribute<OLVColumnAttribute>() }).Where(x => x.a != null);
            foreach (var x in members.OrderBy(x => x.a.DisplayIndex < 0 ? int.MaxValue : x.a.DisplayIndex))
            {
                OLVColumn col = new OLVColumn { Text = x.a.Title ?? x.m.Name, AspectName = x.m.Name };
                AllColumns.Add(col);
                Columns.Add(col);
            }
        }

        private void BuildList()
        {
            BeginUpdate();
            Items.Clear();
            ListViewItem[] items = new ListViewItem[rows.Count];
            for (int i = 0; i < rows.Count; i++)
            {
                ListViewItem item = new ListViewItem { Tag = rows[i] };
                for (int c = 0; c < Columns.Count; c++)
                {
                    string text = (Columns[c] as OLVColumn)?.GetStringValue(rows[i]) ?? "";
                    if (c == 0) item.Text = text; else item.SubItems.Add(text);
                }
                object image = (Columns.Count > 0 ? Columns[0] as OLVColumn : null)?.ImageGetter?.Invoke(rows[i]);
                if (image is string key) item.ImageKey = key; else if (image is int index) item.ImageIndex = index;
                if (UseAlternatingBackColors && i % 2 == 1) item.BackColor = AlternateRowBackColor;
                items[i] = item;
            }
            Items.AddRange(items);
            EndUpdate();
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (Columns[e.Column] is OLVColumn col)
                Sort(col, col == LastSortColumn && LastSortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            if (e.DrawDefault) return;
            BaseRenderer renderer = (Columns[e.ColumnIndex] as OLVColumn)?.Renderer ?? defaultRenderer;
            renderer.Prepare(this, e.Item, e.ColumnIndex);
            Rectangle r = e.Bounds;
            if (e.ColumnIndex == 0) r.Width = Columns[0].Width;
            renderer.Render(e.Graphics, r);
        }

        /// <summary>Shows the cell tool tip: the full text of a clipped cell unless a CellToolTipShowing handler changes it.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ListViewHitTestInfo hit = HitTest(e.Location);
            if (hit.SubItem == tipCell) return;
            tipCell = hit.SubItem;
            string text = null;
            if (hit.Item != null && hit.SubItem != null)
            {
                int c = hit.Item.SubItems.IndexOf(hit.SubItem);
                ToolTipShowingEventArgs args = new ToolTipShowingEventArgs { Model = hit.Item.Tag, Column = Columns[c] as OLVColumn };
                if (TextRenderer.MeasureText(hit.SubItem.Text, Font).Width > Columns[c].Width) args.Text = hit.SubItem.Text;
                CellToolTipShowing?.Invoke(this, args);
                text = args.Text;
            }
            CellToolTip.SetToolTip(this, text);
        }

        /// <summary>SelectionChanged comes once after a run of SelectedIndexChanged events.</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (selectionPending) return;
            selectionPending = true;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)RaiseSelectionChanged); else RaiseSelectionChanged();
        }

        private void RaiseSelectionChanged()
        {
            selectionPending = false;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Ctrl+C copies the selected rows as tab-separated text, headed by the column titles if asked.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Control && e.KeyCode == Keys.C && SelectedIndices.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                if (IncludeColumnHeadersInCopy) sb.AppendLine(string.Join("\t", Columns.Cast<ColumnHeader>().Select(c => c.Text.Trim())));
                foreach (ListViewItem item in SelectedItems)
                    sb.AppendLine(string.Join("\t", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
                // Only plain text goes on the clipboard, unlike ObjectListView, which also places
                // an HTML table of the same rows.
                Clipboard.SetText(sb.ToString());
                e.Handled = true;
            }
        }
    }
}

// Stand-in for the ImageCombo control: an owner-drawn ComboBox whose ImageComboItem entries show an image from the
// combo's imageList before their text (QSWellEditorForm's experiment and target-type boxes). Declared in
// System.Windows.Forms because ZenraBex's designer code names it there. Only the members ZenraBex calls.
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>One entry: text (also its ToString, so Text and FindString work), image index, colour and a bold mark.</summary>
    public class ImageComboItem
    {
        public string Text { get; set; } = "";
        public int ImageIndex { get; set; } = -1;
        public Color ForeColor { get; set; } = Color.Transparent;
        public bool Mark { get; set; }
        public object Tag { get; set; }
        public override string ToString() => Text;
    }

    public class ImageCombo : ComboBox
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageList imageList { get; set; } = new ImageList();

        public ImageCombo()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object entry = Items[e.Index];
                ImageComboItem item = entry as ImageComboItem;
                Rectangle r = e.Bounds;
                if (item != null && imageList != null && item.ImageIndex >= 0 && item.ImageIndex < imageList.Images.Count)
                {
                    Size size = imageList.ImageSize;
                    e.Graphics.DrawImage(imageList.Images[item.ImageIndex], r.X + 1, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height);
                    r = new Rectangle(r.X + size.Width + 3, r.Y, Math.Max(0, r.Width - size.Width - 3), r.Height);
                }
                Color fore = (e.State & DrawItemState.Selected) != 0 || item == null || item.ForeColor == Color.Transparent ? e.ForeColor : item.ForeColor;
                using (Font font = item != null && item.Mark ? new Font(e.Font, FontStyle.Bold) : null)
                    TextRenderer.DrawText(e.Graphics, GetItemText(entry), font ?? e.Font, r, fore,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}

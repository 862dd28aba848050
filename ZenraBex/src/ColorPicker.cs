/*
 * A swatch filled with the current colour is drawn at the left, and the colour's text is drawn
 * beside it. A click opens a ColorDialog that starts at the current colour, and only OK writes the
 * result back through Value. Value updates Text and repaints, so the swatch and the label always
 * change together. Context is stored for callers and is not read here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Colour chooser: a swatch with the colour's name. A click opens the colour dialog unless
    /// ReadOnly; Text follows Value, so TextChanged reports a new colour.
    /// </summary>
    public class ColorPicker : Control
    {
        private Color value = Color.White;

        public ColorPicker()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.Window;
            ForeColor = SystemColors.WindowText;
            Text = value.Name;
        }

        public object Context { get; set; }
        public bool ReadOnly { get; set; }

        public Color Value
        {
            get { return value; }
            // A named colour shows its name; any other colour shows its HTML form, for example
            // "#123456" for RGB 18, 52, 86.
            set { this.value = value; Text = value.IsNamedColor ? value.Name : ColorTranslator.ToHtml(value); Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ReadOnly) return;
            using (ColorDialog d = new ColorDialog())
            {
                d.Color = value;
                if (d.ShowDialog(FindForm()) == DialogResult.OK) Value = d.Color;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            // For a height of 20 the swatch is 30 by 15 pixels at (2,2). The Math.Max calls keep
            // the swatch at least one pixel in very small controls.
            Rectangle sw = new Rectangle(2, 2, Math.Max(1, Height * 3 / 2), Math.Max(1, Height - 5));
            using (SolidBrush b = new SolidBrush(value)) g.FillRectangle(b, sw);
            g.DrawRectangle(Pens.Black, sw);
            // The text starts 4 pixels right of the swatch, at x = 36 when the height is 20.
            TextRenderer.DrawText(g, Text, Font, new Rectangle(sw.Right + 4, 0, Width - sw.Right - 4, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Text set directly, not through Value, also repaints, because OnPaint draws Text.
        /// </summary>
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }
}

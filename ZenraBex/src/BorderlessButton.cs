/*
 * The mouse enter and leave overrides keep a hover flag and repaint, and OnPaint reads that flag
 * after the stock drawing to pick the frame colour, so hover changes show without any other call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Flat button without the stock border. The Bordered style draws a one-pixel frame in
    /// BorderColor, or BorderColorHover while the mouse is over it; ImageOffsetY moves the image down.
    /// </summary>
    public class BorderlessButton : Button
    {
        public enum ButtonStyle { Borderless, Bordered }

        private ButtonStyle style = ButtonStyle.Borderless;
        /// <summary>
        /// Transparent by default, so a Bordered button shows no visible frame until BorderColor is
        /// set.
        /// </summary>
        private Color borderColor = Color.Transparent;
        /// <summary>
        /// Empty means there is no separate hover colour: OnPaint then keeps borderColor while
        /// hovering.
        /// </summary>
        private Color borderColorHover = Color.Empty;
        private int imageOffsetY;
        private bool hover;

        public BorderlessButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public ButtonStyle Style { get { return style; } set { style = value; Invalidate(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public Color BorderColorHover { get { return borderColorHover; } set { borderColorHover = value; Invalidate(); } }
        /// <summary>
        /// Kept as the top padding, replacing the old top value and keeping the other three sides.
        /// </summary>
        public int ImageOffsetY { get { return imageOffsetY; } set { imageOffsetY = value; Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom); } }

        protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (style != ButtonStyle.Bordered) return;
            Color c = (hover && !borderColorHover.IsEmpty) ? borderColorHover : borderColor;
            // Width - 1 and Height - 1 keep the frame inside the control, since a rectangle drawn
            // with a one-pixel pen covers one pixel more than its size.
            using (Pen p = new Pen(c)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}

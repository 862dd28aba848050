/*
 * The base class first paints a flat button with no border. A translucent white gradient is then
 * laid over the top half.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Flat chart-toolbar button with a glossy highlight over its upper half.
    /// </summary>
    public class GlassButton : Button
    {
        public GlassButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With a height below 2 the top half would be zero pixels high, and
            // LinearGradientBrush rejects an empty rectangle.
            if (Height < 2 || Width < 1) return;
            Rectangle top = new Rectangle(0, 0, Width, Height / 2);
            // The alpha fades from 110 (or 50 when disabled) down to 20, so a disabled button gets
            // a fainter shine.
            using (LinearGradientBrush b = new LinearGradientBrush(top, Color.FromArgb(Enabled ? 110 : 50, Color.White), Color.FromArgb(20, Color.White), LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, top);
        }
    }
}

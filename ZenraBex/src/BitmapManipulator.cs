using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ZenraBex
{
    public static class BitmapManipulator
    {
        /// <summary>
        /// Returns a bitmap of the screen rectangle r (screen coordinates), which lies over the
        /// control; the control draws itself into it, so windows above it are not captured.
        /// </summary>
        public static Bitmap capture(Control ctrl, Rectangle r)
        {
            Bitmap bmp = new Bitmap(System.Math.Max(1, r.Width), System.Math.Max(1, r.Height), PixelFormat.Format32bppArgb);
            Point origin = ctrl.PointToClient(r.Location);
            Control src = ctrl;
            // A hidden or transparent control has nothing of its own to draw: its parent (the chart)
            // shows through, so the first visible ancestor is drawn instead. A control hidden only with
            // a hidden parent still draws itself: under Mono, PointToClient would make the hidden
            // parents' windows before their own parents', and those stay parked off screen.
            while (src.Parent != null && ((!src.Visible && src.Parent.Visible) || src.BackColor.A == 0))
            {
                origin = src.Parent.PointToClient(r.Location);
                src = src.Parent;
            }
            using (Bitmap whole = new Bitmap(System.Math.Max(1, src.Width), System.Math.Max(1, src.Height), PixelFormat.Format32bppArgb))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                src.DrawToBitmap(whole, new Rectangle(0, 0, whole.Width, whole.Height));
                g.DrawImage(whole, new Rectangle(0, 0, bmp.Width, bmp.Height), new Rectangle(origin, bmp.Size), GraphicsUnit.Pixel);
            }
            return bmp;
        }

        public static Bitmap ResizeBitmap(Bitmap bmp, int width, int height, InterpolationMode mode, PixelFormat format)
        {
            Bitmap result = new Bitmap(System.Math.Max(1, width), System.Math.Max(1, height), format);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = mode;
                g.DrawImage(bmp, 0, 0, result.Width, result.Height);
            }
            return result;
        }
    }
}

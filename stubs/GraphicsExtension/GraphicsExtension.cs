// Stand-in for the GraphicsExtension helper: Graphics.DrawRoundedRectangle, the border that ZenraBex's borderless
// rounded dialogs draw in their Paint handlers. Declared in System.Drawing.Drawing2D, where the callers look for it.
namespace System.Drawing.Drawing2D
{
    public static class GraphicsExtension
    {
        /// <summary>Outlines the rectangle (x, y, width, height) with corners rounded to the given radius.</summary>
        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, float x, float y, float width, float height, float radius)
        {
            float d = Math.Min(2 * radius, Math.Min(width, height));
            using (GraphicsPath path = new GraphicsPath())
            {
                if (d <= 0) path.AddRectangle(new RectangleF(x, y, width, height));
                else
                {
                    path.AddArc(x, y, d, d, 180, 90);
                    path.AddArc(x + width - d, y, d, d, 270, 90);
                    path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
                    path.AddArc(x, y + height - d, d, d, 90, 90);
                    path.CloseFigure();
                }
                graphics.DrawPath(pen, path);
            }
        }
    }
}

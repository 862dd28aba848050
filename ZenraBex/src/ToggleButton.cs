/*
 * A button that switches between a normal and a checked appearance on each click, drawing its own
 * face and a centered caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;

namespace ZenraBex
{
	public class ToggleButton : Button
	{
		private ButtonState toggleState;

		public ToggleButton()
		{
			SetStyle(ControlStyles.UserPaint, true);
		}
		protected override void OnPaint(PaintEventArgs pevent)
		{
			// Draw the button
			ControlPaint.DrawButton(pevent.Graphics, ClientRectangle, toggleState);

			// Draw the caption text
			using (Brush brush = new SolidBrush(ForeColor))
			{
				SizeF size = pevent.Graphics.MeasureString(Text, Font);
				// The offset is clamped to at least 2 pixels. For a width of 100 and text of 40
				// the offset is 30, but text wider than the button starts at 2 and is clipped on
				// the right.
				float x = Math.Max(2, (ClientSize.Width - size.Width) / 2);
				float y = Math.Max(2, (ClientSize.Height - size.Height) / 2);
				pevent.Graphics.DrawString(Text, Font, brush, x, y);
			}
		}
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			// Toggle button position by inverting toggleState
			toggleState = (toggleState == ButtonState.Normal ?
				ButtonState.Checked : ButtonState.Normal);
			this.Invalidate();
		}
	}
}

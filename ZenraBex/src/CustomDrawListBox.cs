using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZenraBex
{
	public class CustomDrawListBox : ListBox
	{
		public CustomDrawListBox()
		{
			this.DrawMode = DrawMode.OwnerDrawVariable;
            ItemHeight = 20;
		}

		/// <summary>
		/// Out-of-range indexes and null items draw nothing.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			//check for valid index
			if ((e.Index >= this.Items.Count) | (e.Index <= -1))
				return;

			//get the item
			object curItem = this.Items[e.Index];
			if(curItem == null)
				return;

			//draw the background
			//if selected, use a blue brush, 
			//else use a white brush
            bool isSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            // The background must be filled before the text, because DrawString paints only the
            // glyphs.
            if (isSelected)
                e.Graphics.FillRectangle(Brushes.Blue, e.Bounds);
            else
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
			

			//get the string
			string itemText = curItem.ToString();

			//measure the text string
			SizeF stringSize = e.Graphics.MeasureString(itemText, this.Font);

			//draw the text (white on the blue background, black on the white one)
			Color textColor = isSelected ? Color.White : Color.Black;
			// Centres the text vertically with a 5-pixel left margin. A 20-pixel row with 14-pixel
			// text puts it at Bounds.Y + 3.
			using (SolidBrush textBrush = new SolidBrush(textColor))
				e.Graphics.DrawString(itemText, this.Font, textBrush, 
					new PointF(5,e.Bounds.Y + (e.Bounds.Height-stringSize.Height)/2.0f));
		}//end of OnDrawItem method
	}//end of CustomDrawListBox class
}//end of this namespace

using System.Drawing;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Row, column and corner header button of the plate map. Unlike a stock button it raises
    /// DoubleClick, and it keeps a selected state shown by its back colour.
    /// </summary>
    public class BorderlessButtonDC : BorderlessButton
    {
        public bool selected;

        public BorderlessButtonDC()
        {
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }

        public void select()
        {
            selected = true;
            BackColor = Color.Gainsboro;
        }

        public void deselect()
        {
            selected = false;
            BackColor = Color.White;
        }
    }
}

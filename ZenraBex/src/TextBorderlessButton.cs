using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Flat toggle button with text: a check box shown as a button, so Checked and CheckedChanged
    /// tell whether it is pressed.
    /// </summary>
    public class TextBorderlessButton : CheckBox
    {
        public TextBorderlessButton()
        {
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }
    }
}

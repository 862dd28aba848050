using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// Experiment button of the main window (MainForm.expenswap); a plain flat button.
    /// </summary>
    public class ExpButton : BorderlessButton
    {
    }
}

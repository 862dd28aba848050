/// <summary>
/// Double-buffered table layout panel, used in place of the standard one.
/// </summary>
public class TableLayoutPanel : System.Windows.Forms.TableLayoutPanel
{
    public TableLayoutPanel() { this.DoubleBuffered = true; }
}

/*
 * A TreeView whose double buffering always reads as on; assignments are ignored.
 */
using System.Windows.Forms;

public class DoubleBufferedTreeView : TreeView
{
    protected override bool DoubleBuffered
    {
        get
        {
            return true;
        }
        set
        {
        }
    }
}

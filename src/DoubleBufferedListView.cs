/*
 * A ListView whose double buffering always reads as on; assignments are ignored.
 */
using System.Windows.Forms;

class DoubleBufferedListView : ListView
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

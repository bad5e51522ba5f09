/*
 * Two control subclasses that turn on double buffering and user painting when constructed, so
 * their redraws are drawn to an off-screen buffer first.
 */
using System.Windows.Forms;

namespace SET
{
	public class DBSplitContainer:SplitContainer
	{
		public DBSplitContainer()
		{
			DoubleBuffered=true;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,true);
			UpdateStyles();
		}
	}

	public class DBPanel:Panel
	{
		public DBPanel()
		{
			DoubleBuffered=true;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,true);
			UpdateStyles();
		}
	}

}

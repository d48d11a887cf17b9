/*
 * Drawing contract for a ScreenEntity onto an Image through a Graphics, plainly, in a colour or
 * highlighted, plus tests against the x0–x1, y0–y1 bounds and a point's proximity.
 */
using System.Drawing;
using com.solvetix.CapView.Objects;
namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// IDraw interface.
	/// </summary>
	public interface IDraw{
		void Draw(ScreenEntity se, Image image, Graphics g);
		void Draw(ScreenEntity se, Image image, Graphics g,Color color);
		void DrawHighlighted(ScreenEntity se, Image image, Graphics g, Color color);
		bool IsShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1);
		bool IsFullyShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1);
		bool IsInsideProximity(ScreenEntity se,Point p,int x0, int x1, int y0, int y1);
	}
}

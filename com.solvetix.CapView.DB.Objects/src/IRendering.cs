/*
 * Rendering contract: render once by type and time or on demand, visibility and focus state, stop
 * and recreate, and saving video by step range or magnification factor under a parent Form.
 */
using System.Windows.Forms;

using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;

namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// IRendering interface.
	/// </summary>
	public interface IRendering {
		void RenderingOnce(int type, double currentTime);
		bool RenderOnce();
		bool IsVisible();
		void SetVisible(bool visible);
		bool IsFocused();
		void Stop();
		bool RecreateAndRenderOnce();
		void SaveVideoToFile(int startStep, int endStep, int stepInc, Form fParent);
		void SaveVideoToFile(bool flag, double magFactor, Form fParent);
	}
}

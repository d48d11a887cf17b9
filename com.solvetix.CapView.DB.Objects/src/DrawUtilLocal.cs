/*
 * Sealed class with only a private constructor, so no instance can be created.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using System.Windows.Forms;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects {
	public sealed class DrawUtilLocal {
		private DrawUtilLocal() { }
	}
}

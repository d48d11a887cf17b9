using System.Drawing.Imaging;
using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Saves the picture of the view to an image file chosen by the user.
	/// </summary>
	public class FrmSaveRenderToFile
	{
		private readonly DXDraw dx;

		public FrmSaveRenderToFile(DXDraw dx)
		{
			this.dx = dx;
		}
		public DialogResult ShowDialog()
		{
			if (dx.picBox == null || dx.picBox.Image == null) return DialogResult.Cancel;
			using (SaveFileDialog d = new SaveFileDialog())
			{
				d.Filter = "PNG image (*.png)|*.png|JPEG image (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp";
				DialogResult r = d.ShowDialog();
				if (r != DialogResult.OK) return r;
				ImageFormat f = d.FilterIndex == 2 ? ImageFormat.Jpeg : d.FilterIndex == 3 ? ImageFormat.Bmp : ImageFormat.Png;
				dx.picBox.Image.Save(d.FileName, f);
				return r;
			}
		}
	}
}

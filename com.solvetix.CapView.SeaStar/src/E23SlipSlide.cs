/*
 * Wraps one slip-slide element and writes its slip node number as a single 5-character field
 * without ending the line; a failed node lookup counts as an error and shows a message.
 */
using System.IO;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
	public class E23SlipSlide : IWrite
	{
		public DrSlipSlideElem drSse;

        public E23SlipSlide()
        {

        }
        
        public E23SlipSlide(DrSlipSlideElem sse)
		{
			this.drSse = sse;
		}

		public int Write(StreamWriter outFile, int grpElemType)
		{
			int errorCount = 0;
			int wNodSlip = this.NodeNumber(drSse.SlipNode);
			if(wNodSlip < 0) errorCount++;
			outFile.Write("{0, 5:G}", wNodSlip);	//NLPNO
			if (errorCount > 0)
			{
				MessageBox.Show("An error is found in Slip-Slide element " + drSse.Name);
			}
			return errorCount;
		}

        private int NodeNumber(string nodeName)
		{
            return DbScreen.Node.GetNodeKNumberWithError(nodeName);
		}
	}
}

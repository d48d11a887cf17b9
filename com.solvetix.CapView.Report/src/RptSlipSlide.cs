/*
 * Lists slip-slide elements. The abstract base picks either one named element or the screen's
 * current slip-slide selection. The basic report turns each element into a row of group name,
 * member name and slip node.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public abstract class RptSlipSlide : Rpt
	{
        public RptSlipSlide()
		{
		}
		public object[] SlipSlides = null;
		public override void  GetSelected(object objOfInterest)
		{
			if (HasName(objOfInterest) && objOfInterest is DrSlipSlideElem)
			{
				SlipSlides = new object[]{objOfInterest};
			}
			else
			{
				GetSelected();
			}
		}
		public override void  GetSelected()
		{
			// Replaces any earlier single-element pick with the whole selection.
			SlipSlides = DbScreen.SlipSlideE.GetSelectedList().ToArray();
		}
	}

    public class RptSlipSlideBasic : RptSlipSlide
	{
		public RptSlipSlideBasic() : base()
		{
            Title2 = "//" + CapPropList.IEF_SLIPSLIDE_BASICS;
		}
		public override void  SetTitle()
		{
			Title = "//CAP SlipSlide Element Basic Properties Report " + GetTitleAppended();
		}
		public override void SetHeaders()
		{
			Headers = new string[]{"//Group_Name", "Member_Name", "Slip_Node"};
		}
		public override void SetData()
		{
			int count = SlipSlides.Length;
			Data = new string[count, 3];
			for (int i = 0; i < count; i++)
			{
				DrSlipSlideElem s = ((DrSlipSlideElem) SlipSlides[i]);
				// The group and member names are both derived from the element's own name.
				Data[i, 0] = GroupBase.GetGroupName(s.Name);
				Data[i, 1] = MemberUtil.GetMemberName(s.Name);
				Data[i, 2] = s.SlipNode;
			}
		}
	}
}

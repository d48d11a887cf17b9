/*
 * Gives element writers a weight-density correction that scales a section's density so its
 * computed weight matches the member's total weight.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CapStar
{
    public class ElemBase : SsBase
    {
        public ElemBase()
        {
        }

        protected void UpdateMaterialDensity(
            DrGenericMember member,
            SecTube   tube, ref double weightDensity, ref bool showErrMessageReset2FalseAfterShown)
        {
            double length = member.GetMemberTrueLength() * tube.GetAreaNet() * weightDensity;
            double pipeWeight = member.GetTotalWeight(false, ref showErrMessageReset2FalseAfterShown);

            if (length > 0)
            {
                // Total weight divided by the computed weight. For example, 120 against 100 gives
                // 1.2 and raises the density by 20%. A ratio equal to 1 at display precision
                // leaves the density unchanged.
                double density = pipeWeight / length;

                if (!ObjectUtil.EqualUnderDisplay(1.0, density))
                {
                    weightDensity = weightDensity * density;
                }
            }
        }
    }
}

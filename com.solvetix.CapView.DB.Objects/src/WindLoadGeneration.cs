/*
 * Builds nodal wind loads: each applicable wind load element gets a velocity from its height above
 * the full water surface and a force of half air density times velocity squared times area. That
 * force is split evenly over the element's nodes into X and Y components, given a moment about the
 * nodes' centroid, and passed to AddLoads.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class WindLoadGeneration : NodalLoadGeneration
    {
        private DfEditMacro EdMacro;
        private DfWaterData WatData;

        #region constructors
        /// <summary>
        /// A null or blank pattern name falls back to "WindLoad"; the macro and water data are kept
        /// for CreateLoads.
        /// </summary>
        public WindLoadGeneration(String lpName, DfEditMacro em, DfWaterData wd) : base(lpName)
        {
            if (LoadPatternName == null || LoadPatternName.Trim().Length == 0)
                LoadPatternName = "WindLoad";
            EdMacro = em;
            WatData = wd;
        }
        #endregion constructors

        /// <summary>
        /// Returns 0 when no wind load is defined or every element was loaded, and 1 if any element
        /// was skipped because its velocity was zero or less.
        /// </summary>
        public override int CreateLoads()
        {
            double halfDensity = WatData.GetAirMassDensity() / 2d;
            if (!EdMacro.IsWindLoadDefined()) return 0;

            int result = 0;
            foreach (DrWindLoadElem wle in DbScreen.WindLoadE.GetList().GetValueList())
            {
                // When WindAllApplicable is 0, only elements named in WindApplicableElements are
                // loaded.
                if (EdMacro.WindAllApplicable == 0 && !EdMacro.WindApplicableElements.ContainsKey(wle.Name))
                    continue;

                DbGroup.GetGroup(wle.Name);
                int nodeCount = wle.NoOfValidNodes();

                int found = 0;
                Double3D center = new Double3D();
                foreach (string nodeName in wle.StructuralNodes)
                {
                    if (DbScreen.Node.Get(nodeName))
                    {
                        DrNode node = DbScreen.Node.Node;
                        center.Add(node.PointT);
                        found++;
                    }
                }
                bool hasCenter = found > 0;
                if (hasCenter) center.DividedBy(found);

                double vel = GetWindVelocity(wle);
                if (vel <= 0d)
                {
                    result = 1;
                    continue;
                }

                Double6D load = new Double6D();
                Double2D areas = wle.GetCsAreasinLocal();
                if (wle.SurfaceType == 1)
                {
                    // Example: halfDensity 0.6, vel 10, areas.X 2 and 4 nodes give 0.6*100*2/4 =
                    // 30 per node, split by the wind direction into X and Y.
                    double force = halfDensity * vel * vel * areas.X / nodeCount;
                    double windRad = EdMacro.WindDirDeg * Math.PI / 180d;
                    load.Data[0] = force * Math.Cos(windRad);
                    load.Data[1] = force * Math.Sin(windRad);
                }
                else
                {
                    // The wind is resolved into the element's local axes by the angle between the
                    // wind direction and ThetaInDegFromX. Each local component acts on its own
                    // area and is rotated back to global X and Y. Example: wind 30° and theta 10°
                    // give a relative angle of 20°.
                    double relRad = (EdMacro.WindDirDeg - wle.ThetaInDegFromX) * Math.PI / 180d;
                    double thetaRad = wle.ThetaInDegFromX * Math.PI / 180d;
                    double sin = Math.Sin(thetaRad);
                    double cos = Math.Cos(thetaRad);
                    Double2D localVel = GetWindVelocityInLocal(vel, relRad);
                    double forceX = localVel.X * Math.Abs(areas.X) * (halfDensity * vel);
                    double fxX = forceX * cos;
                    double fxY = forceX * sin;
                    double forceY = localVel.Y * Math.Abs(areas.Y) * (halfDensity * vel);
                    double fyX = -forceY * sin;
                    double fyY = forceY * cos;
                    load.Data[0] = (fxX + fyX) / nodeCount;
                    load.Data[1] = (fxY + fyY) / nodeCount;
                }

                if (hasCenter)
                {
                    // The force acts at the element's undeformed centre, so offset × force gives
                    // its moment about the centroid of the found nodes.
                    Double3D offset = wle.GetCenterLocationUndeformed() - center;
                    Double3D forces = load.GetFirst3();
                    load.Moment = offset.CrossProduct(forces);
                }

                for (int i = 0; i < nodeCount; i++)
                    AddLoads(wle.StructuralNodes[i], load);
            }
            return result;
        }

        private Double2D GetWindVelocityInLocal(double vel, double angleInRad)
        {
            return new Double2D(vel * Math.Cos(angleInRad), vel * Math.Sin(angleInRad));
        }

        /// <summary>
        /// Height is measured from the full water surface, and at or below it the velocity is 0,
        /// which CreateLoads treats as a skipped element. Example: centre Z 25 and water 10 pass
        /// height 15 to the macro.
        /// </summary>
        private double GetWindVelocity(DrWindLoadElem wle)
        {
            Double3D center = wle.GetCenterLocationUndeformed();
            double waterElevation = WatData.GetWaterSurfaceFullElevation();
            double height = center.Z - waterElevation;
            if (height <= 0d) return 0d;
            return EdMacro.GetWindVelocity(height);
        }
    }
}

/*
 * Reads the beam elements of one group, one main data line per element plus optional follow-up
 * lines, and builds an FeBeam for each. End coordinates come from the supplied node list, shifted
 * by optional eccentricities. From them the code derives the length, direction cosines,
 * global-to-local matrix and four stiffness terms. It then attaches any weight, pressure and wave
 * force data and, when initial forces are given, their matching deformations, returning the beams
 * in input order.
 */
using com.solvetix.CapStar.Elements;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;

namespace com.solvetix.CapStar.Input
{
    public class ReadBeam : ReadElement
    {
        public ReadBeam(FeGroup group, ReadAsciiFile inpFile, WriteToTextFile outFile) : base(group, inpFile, outFile)
        {

        }
        public ArrayList Get(ArrayList nodes)
        {
            ArrayList blist = new ArrayList();
            string[] ss = null;

            // Group.nels elements are read. The running index j walks 25 positions of the main
            // line: name, type, nodes I, J and K, four flags, section values, angle, modulus and
            // Poisson ratio, then the eccentricity flag, three follow-up flags, LBUOY and two KRC
            // values.
            for (int i = 0; i < Group.nels; ++i)
            {
                ss = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
                FeBeam beam = new FeBeam(Group);
                beam.Name = ss[0];

                int j = 1;

                beam.ElementType = StringUtil.ToInt(ss, j++);
                beam.NodeIName = ss[j++];
                beam.NodeJName = ss[j++];
                beam.NodeKName = ss[j++];

                beam.kout = StringUtil.ToInt(ss, j++);
                beam.kgi = StringUtil.ToInt(ss, j++);
                beam.kge = StringUtil.ToInt(ss, j++);
                beam.ksd = StringUtil.ToInt(ss, j++);

                double Ax = StringUtil.ToDouble(ss, j++);
                // These two values are parsed only to advance j and are not stored.
                StringUtil.ToDouble(ss, j++);
                StringUtil.ToDouble(ss, j++);
                double Ixx = StringUtil.ToDouble(ss, j++);
                double Iyy = StringUtil.ToDouble(ss, j++);
                double Izz = StringUtil.ToDouble(ss, j++);

                beam.PcplAxisAng = StringUtil.ToDouble(ss, j++);
                double Ex = StringUtil.ToDouble(ss, j++);
                beam.PoissonRatio = StringUtil.ToDouble(ss, j++);

                CsNode ni = (CsNode)nodes[CM0.GetNodeIndex(beam.NodeIName)];
                CsNode nj = (CsNode)nodes[CM0.GetNodeIndex(beam.NodeJName)];

                beam.xyz[0, 0] = ni.PointT.X;
                beam.xyz[1, 0] = ni.PointT.Y;
                beam.xyz[2, 0] = ni.PointT.Z;

                beam.xyz[0, 1] = nj.PointT.X;
                beam.xyz[1, 1] = nj.PointT.Y;
                beam.xyz[2, 1] = nj.PointT.Z;

                if (StringUtil.ToInt(ss, j++) > 0)
                {
                    beam.Ecc = new double[6];
                    string[] ss0 = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
                    beam.Ecc[0] = StringUtil.ToDouble(ss0, 0);
                    beam.Ecc[2] = StringUtil.ToDouble(ss0, 1);
                    beam.Ecc[4] = StringUtil.ToDouble(ss0, 2);
                    beam.Ecc[1] = StringUtil.ToDouble(ss0, 3);
                    beam.Ecc[3] = StringUtil.ToDouble(ss0, 4);
                    beam.Ecc[5] = StringUtil.ToDouble(ss0, 5);
                    beam.xyz[0, 0] += beam.Ecc[0];
                    beam.xyz[1, 0] += beam.Ecc[2];
                    beam.xyz[2, 0] += beam.Ecc[4];
                    beam.xyz[0, 1] += beam.Ecc[1];
                    beam.xyz[1, 1] += beam.Ecc[3];
                    beam.xyz[2, 1] += beam.Ecc[5];
                }

                CsUtil.CopyTo(beam.xyzi, beam.xyz, 3, 2);

                Double3D pti = new Double3D(beam.xyz[0, 0], beam.xyz[1, 0], beam.xyz[2, 0]);
                Double3D ptj = new Double3D(beam.xyz[0, 1], beam.xyz[1, 1], beam.xyz[2, 1]);
                beam.cml = pti.GetDistanceTo(ptj);

                int kindex = CM0.GetNodeIndex(beam.NodeKName);
                Double3D ptk = null;
                // A K name that GetNodeIndex maps to a negative index leaves ptk null for
                // RotationMatrix.
                if (kindex >= 0)
                {
                    ptk = ((CsNode)nodes[kindex]).PointT;
                }

                // The rotation from I, J and optional K is transposed, then turned by the
                // principal axis angle, before being stored as both dcos and dcosi.
                RotationMatrix rotMat = new RotationMatrix(pti, ptj, ptk, 0);
                rotMat.Transpose();
                CsBeamColumn.SecRot(rotMat.v, beam.PcplAxisAng);
                CsUtil.CopyTo(beam.dcos, rotMat.v, 3, 3);
                CsUtil.CopyTo(beam.dcosi, rotMat.v, 3, 3);

                CsUtil.SetGlobalToLocalMatrix(beam.a, beam.cml, beam.dcos);

                // stf holds EIyy/L, EIzz/L, GJ/L and EA/L, with G taken from E and the Poisson
                // ratio; for example, E = 200 and 0.25 give G = 80.
                beam.stf[0] = Ex * Iyy / beam.cml;
                beam.stf[1] = Ex * Izz / beam.cml;
                double G = Ex / (2.0 * (1.0 + beam.PoissonRatio));
                beam.stf[2] = G * Ixx / beam.cml;
                beam.stf[3] = Ex * Ax / beam.cml;

                int nLoad = StringUtil.ToInt(ss, j++);
                int nMass = StringUtil.ToInt(ss, j++);
                int nFEInfo = StringUtil.ToInt(ss, j++);
                beam.LBUOY = StringUtil.ToInt(ss, j++);
                beam.KRC[0] = StringUtil.ToInt(ss, j++);
                beam.KRC[1] = StringUtil.ToInt(ss, j++);
                // Two zero KRC values are represented as null.
                if (beam.KRC[0] == 0 && beam.KRC[1] == 0)
                {
                    beam.KRC = null;
                }

                if (nLoad != 0)
                {
                    ss = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
                    beam.Weight = new CsBeamWeight(ss);
                    if (beam.Weight.IsNoWeight())
                    {
                        beam.Weight = null;
                    }
                }

                // Here ss is the weight line when nLoad is nonzero and otherwise the element's
                // main line, so pressure is parsed from whichever was read last. A negative LBUOY
                // gives no pressure.
                if (beam.LBUOY < 0)
                {
                    beam.Pressure = null;
                }
                else
                {
                    beam.Pressure = new CsTubePressure(ss);
                    if (beam.Pressure.IsNoPressure())
                    {
                        beam.Pressure = null;
                    }
                }

                if (nMass != 0)
                {
                    ss = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
                    beam.WFCoef = new CsWaveForceCoeff(ss);
                    if (beam.WFCoef.IsNoForce())
                    {
                        beam.WFCoef = null;
                    }
                }

                // The line gives the axial value st and four end moments, and vtot[5] = st /
                // (EA/L). For each bending plane, rotations solve a symmetric 2×2 system with
                // diagonal a1 = 4·stf + 2m/15 and off-diagonal b1 = 2·stf − m/30, where m =
                // st·cml. The inverse uses c1 = a1² − b1²; for example, a1 = 5, b1 = 1 and moments
                // 24 and 0 give rotations 5 and −1.
                if (nFEInfo != 0)
                {
                    ss = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
                    double st = StringUtil.ToDouble(ss, 0);
                    beam.stot[5] = st;
                    beam.vtot[5] = beam.stot[5] / beam.stf[3];
                    beam.stot[0] = StringUtil.ToDouble(ss, 1);
                    beam.stot[1] = StringUtil.ToDouble(ss, 2);
                    beam.stot[2] = StringUtil.ToDouble(ss, 3);
                    beam.stot[3] = StringUtil.ToDouble(ss, 4);

                    double m = st * beam.cml;
                    double a1 = 4.0 * beam.stf[0] + 2.0 * m / 15.0;
                    double b1 = 2.0 * beam.stf[0] - m / 30.0;
                    double c1 = a1 * a1 - b1 * b1;
                    beam.vtot[0] = (a1 * beam.stot[0] - b1 * beam.stot[1]) / c1;
                    beam.vtot[1] = (-b1 * beam.stot[0] + a1 * beam.stot[1]) / c1;
                    // The second plane repeats the solve with stf[1] and moments stot[2] and
                    // stot[3].
                    a1 = 4.0 * beam.stf[1] + 2.0 * m / 15.0;
                    b1 = 2.0 * beam.stf[1] - m / 30.0;
                    c1 = a1 * a1 - b1 * b1;
                    beam.vtot[2] = (a1 * beam.stot[2] - b1 * beam.stot[3]) / c1;
                    beam.vtot[3] = (-b1 * beam.stot[2] + a1 * beam.stot[3]) / c1;
                }

                blist.Add(beam);
            }

            return blist;
        }
    }
}

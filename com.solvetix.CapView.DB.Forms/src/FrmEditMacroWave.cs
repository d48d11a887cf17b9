/*
 * Edits the wave and current load fields of a DfEditMacro in the shared field dialog; the
 * constructor sets only Target and the title, and AddFields supplies the rows in the order shown.
 * Most settings come as two rows, a flag saying whether the value is given followed by the value,
 * so each pair sits together in the grid. The wave selection code chooses regular, irregular or
 * nonlinear waves, and the two name rows hold the irregular and nonlinear wave names for those
 * choices.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the wave and current load settings of the analysis options; OK keeps the edits in the options given.
    /// </summary>
    public class FrmEditMacroWave : FrmFieldsDialog
    {
        public FrmEditMacroWave(DfEditMacro editMacro)
        {
            Target = editMacro;
            Text = "Wave Load Options";
        }

        protected override void AddFields()
        {
            // Direction appears as a code, three components and an angle in degrees, each in its
            // own row. The ramp time, deformed kinematics, relative velocity and added mass values
            // each follow a Local row that marks whether they are given.
            Fields.AddFields(o => o, "",
                "WaveSelection", "Wave Selection (0 regular, 1 irregular, 2 nonlinear)",
                "IrregularWaveName", "Irregular Wave Name",
                "NonlinearWaveName", "Nonlinear Wave Name",
                "WaveKSFFlag", "Kinematic Factor Given (code)", "WaveKSF", "Wave Kinematic Factor",
                "WaveHeightFlag", "Wave Height Given (code)", "WaveHeight", "Design Wave Height",
                "WavePeriodFlag", "Wave Period Given (code)", "WavePeriod", "Design Wave Period (sec)",
                "WaveDirFlag", "Wave Direction Given (code)", "WaveDirType", "Wave Direction Code",
                "WaveDirectionX", "Wave Direction X", "WaveDirectionY", "Wave Direction Y", "WaveDirectionZ", "Wave Direction Z",
                "WaveAngleInDeg", "Wave Angle (deg)",
                "WaveStartPos2OriginFlag", "Wave Start Position Given (1 yes)", "WaveStartPos2Origin", "Wave Start Position to Origin",
                "WaveCoefficientType", "Wave Load Coefficient Type",
                "RegularWaveTypeFlag", "Regular Wave Type Given (1 yes)", "RegularWaveType", "Regular Wave Type",
                "WaveOrderStreamF", "Stream Function Order",
                "WaveKinematicsStretchedType", "Kinematics Stretching Option",
                "WaveStrecthedConvergenceType", "Stretching Convergence Option",
                "WaveMaxIterationForConvergence", "Maximum Iterations for Convergence",
                "RampTimeLocal", "Ramp Time Given (code)", "RampTime", "Ramp-up Time (sec)",
                "WaveKiDeformedLocal", "Deformed Kinematics Given (code)", "WaveKiDeformed", "Deformed Configuration in Kinematics (1 yes)",
                "DragForceRelVelocityLocal", "Relative Velocity Given (code)", "DragForceRelVelocity", "Drag with Structure Motion (1 yes)",
                "VariableAddedMassLocal", "Variable Added Mass Given (code)", "VariableAddedMass", "Variable Added Mass (1 yes)",
                "CutoffDiamRelVel", "Cutoff Diameter to Wave Length",
                "ScaleFactorHistoryName", "Wave Amplitude Scale Factor History",
                "MarineGrowthSF", "Marine Growth Scale Factor",
                "IrregWaveScaleFactor", "Irregular Wave Scale Factor",
                "CurrentBFFlag", "Current Blockage Factor Given (code)", "CurrentBF", "Current Blockage Factor",
                "StaticCurrentCode", "Static Current Code",
                "StormSurge", "Storm Surge Current Slope");
        }
    }
}

/*
 * Declares flexural-strength entry points for doubly symmetric sections. Each returns a
 * DoubleString that holds a moment and the label of its equation.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// Interface for double symmetry
    /// </summary>
    public interface IAisc14DoubleSymmetry
    {
        DoubleString GetF2Mn(double Lb, double Lp, double Cb, double youngsModulus, double yieldStress, double Mpx, SortedList results);
        DoubleString GetF3Mn(double youngsModulus, double yieldStress, double Mp, int secClass);
        /// <summary>
        /// Aisc14SecPLG writes keys such as F4Rpc into results with SortedList.Add, which throws if
        /// the list already holds them.
        /// </summary>
        DoubleString GetF4Mn(double youngsModulus, double yieldStress, double Mp, double Lb, double Cb, double scf, SortedList results);
        DoubleString GetF5Mn(double youngsModulus, double yieldStress, double Mpx, double Cb, double Lb, int scf, SortedList results);
        DoubleString GetF6Mn(double youngsModulus, double yieldStress);
    }
}

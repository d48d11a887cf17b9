/*
 * Wraps the base section type without adding any checks or state.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc9SecPGU:SecPGU
    {
        public Aisc9SecPGU() : base() { }

    }
}

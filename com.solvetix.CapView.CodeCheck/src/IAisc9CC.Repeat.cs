using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public interface IAisc9CC : IAiscCC
    {
        double GetB5d1htw();
        double GetB5d1btf();
        /// <summary>
        /// Note the units: GetClassifcation takes yield stress in ksf, IsPlateGirder in ksi.
        /// </summary>
        Int2D GetClassifcation(double fyKsf);
        bool IsPlateGirder(double fyksi);
        void SetFb(double axialStress, Aisc9Allowables allowables, AiscMemberCCData memCC, double m1Om2);
        bool SetFvF4G3(Aisc9Allowables allowables);
    }
}

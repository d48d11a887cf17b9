using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    public interface IAisc9CC : IAiscCC
    {
        double GetB5d1htw();
        double GetB5d1btf();
        /// <summary>
        /// Note the units: GetClassification takes yield stress in ksf, IsPlateGirder in ksi.
        /// </summary>
        Int2D GetClassification(double fyKsf);
        bool IsPlateGirder(double fyksi);
        void SetFb(double axialStress, Aisc9Allowables allowables, AiscMemberCCData memCC, double m1Om2);
        bool SetFvF4G3(Aisc9Allowables allowables);
    }
}

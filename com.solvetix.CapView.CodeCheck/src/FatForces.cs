namespace com.solvetix.CapView.CodeCheck
{
    public class FatForces
    {
        public int NGR;
        public int IMEM;
        public int NodeI;
        public int NodeJ;
        public double PIMax;
        public double PIMaxT; // corres case
        public double PIMin;
        public double PIMinT; // corres case

        public double M22IMax;
        public double M22IMaxT; // corres case
        public double M22IMin;
        public double M22IMinT; // corres case

        public double M33IMax;
        public double M33IMaxT; // corres case
        public double M33IMin;
        public double M33IMinT; // corres case

        // Force in Node J
        public double PJMax;
        public double PJMaxT; // corres case
        public double PJMin;
        public double PJMinT; // corres case

        public double M22JMax;
        public double M22JMaxT; // corres case
        public double M22JMin;
        public double M22JMinT; // corres case

        public double M33JMax;
        public double M33JMaxT; // corres case
        public double M33JMin;
        public double M33JMinT; // corres case

    }
}

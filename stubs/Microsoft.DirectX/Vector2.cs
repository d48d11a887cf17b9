// Stand-in for the Managed DirectX Vector2: a plain 2D point.
namespace Microsoft.DirectX
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float valueX, float valueY)
        {
            X = valueX;
            Y = valueY;
        }
    }
}

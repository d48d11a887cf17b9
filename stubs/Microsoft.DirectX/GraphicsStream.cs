// Stand-in for the Managed DirectX GraphicsStream: writes vertex arrays into the locked stand-in buffer's storage.
using System;

namespace Microsoft.DirectX
{
    public class GraphicsStream : IDisposable
    {
        private readonly Array target;
        private int position;

        internal GraphicsStream(Array target, int startIndex)
        {
            this.target = target;
            this.position = startIndex;
        }

        /// <summary>Copies the elements of data into the buffer from the current position on.</summary>
        public void Write(Array data)
        {
            Array.Copy(data, 0, target, position, data.Length);
            position += data.Length;
        }

        public void Dispose()
        {
        }
    }
}

// Stand-in for the Managed Direct3D enumerations: only the values the project names.
using System;

namespace Microsoft.DirectX.Direct3D
{
    /// <summary>
    /// Direct3D enumerations cut down to a few members each, so any other member name fails to
    /// compile against this stub.
    /// </summary>
    public enum DeviceType { Hardware = 1, Software = 3 }

    [Flags]
    public enum CreateFlags { FpuPreserve = 2, SoftwareVertexProcessing = 32, HardwareVertexProcessing = 64 }

    public enum SwapEffect { Discard = 1 }

    public enum DepthFormat { D16 = 80, D24X8 = 77 }

    public enum Format { Unknown = 0 }

    [Flags]
    public enum Usage { WriteOnly = 8, Dynamic = 512 }

    public enum Pool { Default = 0 }

    [Flags]
    public enum LockFlags { None = 0 }

    [Flags]
    public enum VertexFormats { Position = 2, Normal = 16, Diffuse = 64, Texture1 = 256 }

    public enum PrimitiveType { LineList = 2, TriangleStrip = 5 }

    [Flags]
    public enum ClearFlags { Target = 1, ZBuffer = 2 }

    public enum Cull { None = 1, Clockwise = 2, CounterClockwise = 3 }

    public enum Blend { SourceAlpha = 5, InvSourceAlpha = 6 }

    public enum TextureFilter { Linear = 2 }

    public enum Filter { Linear = 3 }

    public enum LightType { Directional = 3 }

    public enum BackBufferType { Mono = 0 }

    public enum ImageFileFormat { Bmp = 0, Jpg = 1, Png = 3 }
}

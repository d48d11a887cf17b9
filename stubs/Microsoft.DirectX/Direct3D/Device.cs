// Stand-in for the Managed Direct3D Device: no rendering happens; it keeps the state the code sets and reads back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    /// <summary>
    /// Keeps the transforms and the render, sampler and light states the caller sets, so they can
    /// be read back. Unlike Direct3D, nothing is cleared, drawn or presented. Drawn records which
    /// vertex buffers DrawPrimitives was called with.
    /// </summary>
    public class Device : IDisposable
    {
        private readonly Control renderWindow;
        private readonly Transforms transform = new Transforms();
        private readonly RenderStates renderState = new RenderStates();
        private readonly SamplerStates samplerState = new SamplerStates();
        private readonly LightsCollection lights = new LightsCollection();

        public PresentParameters PresentationParameters;
        public VertexFormats VertexFormat;
        /// <summary>The vertex buffers drawn from since BeginScene, each once, in the order drawn.</summary>
        public readonly List<VertexBuffer> Drawn = new List<VertexBuffer>();
        private VertexBuffer streamSource;

        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, params PresentParameters[] presentationParameters)
        {
            this.renderWindow = renderWindow;
            if (presentationParameters != null && presentationParameters.Length > 0)
            {
                PresentationParameters = presentationParameters[0];
            }
        }

        public Transforms Transform
        {
            get { return transform; }
        }

        public RenderStates RenderState
        {
            get { return renderState; }
        }

        public SamplerStates SamplerState
        {
            get { return samplerState; }
        }

        public LightsCollection Lights
        {
            get { return lights; }
        }

        /// <summary>The whole client area of the window the device was made for.</summary>
        public Viewport Viewport
        {
            get
            {
                Viewport vp = new Viewport();
                if (renderWindow != null)
                {
                    vp.Width = renderWindow.ClientSize.Width;
                    vp.Height = renderWindow.ClientSize.Height;
                }
                vp.MaxZ = 1f;
                return vp;
            }
        }

        /// <summary>
        /// Ignores the texture, where Direct3D binds it to the stage.
        /// </summary>
        public void SetTexture(int stage, Texture texture)
        {
        }

        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes)
        {
            streamSource = streamData;
        }

        public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount)
        {
            // Records only the buffer, once per scene, and ignores the primitive type, start and
            // count, where Direct3D draws the primitives.
            if (streamSource != null && !Drawn.Contains(streamSource))
            {
                Drawn.Add(streamSource);
            }
        }

        public void Clear(ClearFlags flags, int color, float zdepth, int stencil)
        {
        }

        public void BeginScene()
        {
            Drawn.Clear();
        }

        public void EndScene()
        {
        }

        public void Present()
        {
        }

        /// <summary>An empty surface the size of the viewport: nothing is drawn into it.</summary>
        public Surface GetBackBuffer(int swapChain, int backBuffer, BackBufferType backBufferType)
        {
            Viewport vp = Viewport;
            return new Surface(Math.Max(1, vp.Width), Math.Max(1, vp.Height));
        }

        public void Dispose()
        {
        }
    }

    public class PresentParameters
    {
        public SwapEffect SwapEffect;
        public bool Windowed;
        public bool EnableAutoDepthStencil;
        public DepthFormat AutoDepthStencilFormat;
    }

    public class Transforms
    {
        public Matrix World = Matrix.Identity;
        public Matrix View = Matrix.Identity;
        public Matrix Projection = Matrix.Identity;
    }

    public class RenderStates
    {
        public bool Lighting;
        public bool ZBufferEnable;
        public bool AlphaBlendEnable;
        public Blend SourceBlend;
        public Blend DestinationBlend;
        public Color Ambient;
        public Cull CullMode;
    }

    public class SamplerStates
    {
        private readonly Sampler[] samplers = { new Sampler(), new Sampler(), new Sampler(), new Sampler(),
            new Sampler(), new Sampler(), new Sampler(), new Sampler() };

        public Sampler this[int index]
        {
            get { return samplers[index]; }
        }
    }

    public class Sampler
    {
        public TextureFilter MinFilter;
        public TextureFilter MagFilter;
    }

    public class LightsCollection
    {
        private readonly Light[] items = { new Light(), new Light(), new Light(), new Light(),
            new Light(), new Light(), new Light(), new Light() };

        public Light this[int index]
        {
            get { return items[index]; }
        }
    }

    public class Light
    {
        public LightType Type;
        public Color Diffuse;
        public Vector3 Direction;
        public bool Enabled;

        /// <summary>Commits the properties to the device; the stand-in draws nothing, so they are already kept here.</summary>
        public void Update()
        {
        }
    }

    public struct Viewport
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;
        public float MinZ;
        public float MaxZ;
    }

    /// <summary>Reports one adapter without hardware transform and lighting, so callers make a software device.</summary>
    public static class Manager
    {
        public static AdapterListCollection Adapters
        {
            get { return new AdapterListCollection(); }
        }

        public static Caps GetDeviceCaps(int adapter, DeviceType deviceType)
        {
            // A default Caps leaves SupportsHardwareTransformAndLight false whatever the hardware,
            // unlike Direct3D, which queries the adapter.
            return new Caps();
        }
    }

    public class AdapterListCollection
    {
        public AdapterInformation Default
        {
            get { return new AdapterInformation(); }
        }
    }

    public class AdapterInformation
    {
        public int Adapter;
    }

    public struct Caps
    {
        public DeviceCaps DeviceCaps;
    }

    public struct DeviceCaps
    {
        public bool SupportsHardwareTransformAndLight;
    }
}

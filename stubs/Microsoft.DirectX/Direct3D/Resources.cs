// Stand-in for the Managed Direct3D resources (vertex buffers, textures, surfaces, materials, fonts): they hold data, nothing reaches a GPU.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Microsoft.DirectX.Direct3D
{
    /// <summary>Keeps its vertices in an array of the vertex type; Lock hands that array out.</summary>
    public class VertexBuffer : IDisposable
    {
        private readonly Array data;
        private readonly Type vertexType;
        private readonly Device device;

        public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage, VertexFormats vertexFormat, Pool pool)
        {
            this.vertexType = typeVertexType;
            this.device = device;
            this.data = Array.CreateInstance(typeVertexType, numVerts);
        }

        public Device Device
        {
            get { return device; }
        }

        public Array Lock(int offsetToLock, LockFlags flags)
        {
            return data;
        }

        /// <summary>offsetToLock is in bytes; a size of 0 locks the rest of the buffer.</summary>
        public GraphicsStream Lock(int offsetToLock, int sizeToLock, LockFlags flags)
        {
            return new GraphicsStream(data, offsetToLock / Marshal.SizeOf(vertexType));
        }

        public void Unlock()
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>Holds the picture it was made from.</summary>
    public class Texture : IDisposable
    {
        internal Bitmap Image;

        internal Texture(Bitmap image)
        {
            Image = image;
        }

        public static Texture FromBitmap(Device device, Bitmap image, Usage usage, Pool pool)
        {
            return new Texture(new Bitmap(image));
        }

        public void Dispose()
        {
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
            }
        }
    }

    public static class TextureLoader
    {
        public static Texture FromFile(Device device, string srcFile, int width, int height, int mipLevels, Usage usage,
            Format format, Pool pool, Filter filter, Filter mipFilter, int colorKey)
        {
            using (Image img = System.Drawing.Image.FromFile(srcFile))
            {
                return new Texture(new Bitmap(img));
            }
        }
    }

    /// <summary>A surface of a given size; a stand-in back buffer stays blank.</summary>
    public class Surface : IDisposable
    {
        internal Bitmap Image;

        internal Surface(int width, int height)
        {
            Image = new Bitmap(width, height);
        }

        public void Dispose()
        {
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
            }
        }
    }

    public static class SurfaceLoader
    {
        public static void Save(string destFile, ImageFileFormat destFormat, Surface srcSurface)
        {
            ImageFormat format = ImageFormat.Bmp;
            if (destFormat == ImageFileFormat.Jpg)
            {
                format = ImageFormat.Jpeg;
            }
            else if (destFormat == ImageFileFormat.Png)
            {
                format = ImageFormat.Png;
            }
            srcSurface.Image.Save(destFile, format);
        }
    }

    public struct Material
    {
        public Color Diffuse;
        public Color Ambient;
    }

    /// <summary>Text drawn through the device: the stand-in draws nothing.</summary>
    public class Font : IDisposable
    {
        public int DrawText(object sprite, string text, int x, int y, Color color)
        {
            return 0;
        }

        public void Dispose()
        {
        }
    }
}

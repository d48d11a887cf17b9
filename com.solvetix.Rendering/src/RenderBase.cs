/*
 * Keeps panel vertices in PNsList, copies them into a Direct3D vertex buffer in the layout chosen
 * by TexturedType, and draws them. A subclass fills PNsList through AddPanels and names its
 * texture through TextFileFirstName. The path-taking constructor seeds a default texture file for
 * it. CreateBuffer loads the texture when the type is textured, reallocates the buffer only when
 * RecreateVertexBuffer reports a change, and writes every vertex. SetDuringRendering then binds
 * the buffer and draws each sub-list as its own primitive run. Initialize drops the buffer and
 * texture, so the next CreateBuffer allocates afresh and the next load reads the file again.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Windows.Forms;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.Rendering
{
    public abstract class RenderBase
    {
        /// <summary>
        /// Holds the vertices of every sub-list of PNsList back to back. vbTotalCount and vbType
        /// record the count and struct type it was built for.
        /// </summary>
        public VertexBuffer vertexBuffer = null;
        public int vbTotalCount = 0;
        public Type vbType = typeof(CustomVertex.PositionNormalColored);
        /// <summary>
        /// Holds sub-lists of vertex structs, each with its own count and primitive type. All
        /// vertices must share one struct type, because CreateBuffer casts each one to the type of
        /// the first.
        /// </summary>
        public PanelsList PNsList = new PanelsList();

        private Texture texture = null;

        public bool lighting = true;
        /// <summary>
        /// CreateBuffer, SetDuringRendering and AddPanels act on the values 0, 1 and 2. Only 0 and
        /// 1 have named constants.
        /// </summary>
        public int TexturedType = 0;
        /// <summary>Values of TexturedType: colour only, textured.</summary>
        public const int noTexture = 0;
        public const int uTexture = 1;

        public RenderBase()
        {
        }

        public void Initialize() 
        {
            if(vertexBuffer != null) 
            {
                vertexBuffer.Dispose();
            }
            vertexBuffer = null;
            if(texture != null)
            {
                texture.Dispose();
            }
            texture = null;
        }

        /// <summary>
        /// Base directory under which the capTexture folder is looked up. It is null after the
        /// parameterless constructor, which leaves texture paths relative.
        /// </summary>
        private String FilePath;
        /// <summary>
        /// Last transparency percentage given to LoadTexture, reused when a negative value is
        /// passed.
        /// </summary>
        private double Transparency;

        public RenderBase(String filePath)
        {
            FilePath = filePath;

            // The virtual call reaches the subclass override even though the subclass constructor
            // has not run yet. The override must therefore not depend on subclass fields.
            String oulFileName = GetTextFileName();
            // The seeding happens only when no texture of any of the four accepted extensions
            // exists for this name.
            if((oulFileName != null) && (!File.Exists(oulFileName + ".png")) && (!File.Exists(oulFileName + ".jpg")) && (!File.Exists(oulFileName + ".bmp")) && (!File.Exists(oulFileName + ".jpeg")))
            {
                String parentDir = FileUtil.GetParentDirectory(oulFileName);
                if(!Directory.Exists(parentDir))
                {
                    Directory.CreateDirectory(parentDir);
                }
                String uniqueFile = oulFileName + ".jpg";
                if(!File.Exists(uniqueFile))
                {
                    // The default copy comes from a capTexture folder beside the executable. Only
                    // a .jpg is copied, so a .png, .bmp or .jpeg default would be ignored.
                    String srcFile = FileUtil.GetParentDirectory(Application.ExecutablePath) + "\\capTexture\\" + TextFileFirstName() + ".jpg";
                    if(File.Exists(srcFile))
                    {
                        File.Copy(srcFile, uniqueFile);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the texture path without an extension, or null when the subclass names no
        /// texture. For example, FilePath "dir" and name "seafloor" give "dir\capTexture\seafloor".
        /// </summary>
        private String GetTextFileName()
        {
            String fileName = TextFileFirstName();
            if(fileName == null)
            {
                return null;
            }
            fileName = "capTexture\\" + fileName;
            if((FilePath != null) && (FilePath.Trim().Length > 0))
            {
                fileName = (FilePath + "\\" + fileName);
            }
            return fileName;
        }

        protected virtual String TextFileFirstName()
        {
            return null;
        }


        /// <summary>
        /// Maps a transparency percentage to an alpha byte value. 50 gives 2.55 × 50, truncated to
        /// 127; higher transparency yields lower alpha. Inputs are expected to lie between 0 and
        /// 100.
        /// </summary>
        public static int GetAlpha(double transparency)
        {
            return (int)(2.55 * (100d - transparency));
        }
        /// <summary>
        /// Loads the texture once per device; a negative transparency reuses the last stored value.
        /// TexturedType is always restored, so if no file is found or loading fails the panels are
        /// drawn in their textured layout without a texture.
        /// </summary>
        private void LoadTexture(Device d3dDevice, double transparency)
        {
            if(TexturedType == 0)
            {
                return;
            }
            // The texture is loaded once and kept until Initialize clears it, so later
            // transparency values have no effect before then.
            if(texture != null)
            {
                return;
            }
            if(d3dDevice == null)
            {
                return;
            }

            int oldType = this.TexturedType;
            try
            {
                String fileName = GetTextFileName();
                this.TexturedType = 0;
                // An existing .png is loaded as is, with no alpha adjustment. A .png written
                // earlier by this method therefore fixes the transparency for later runs until
                // that file is removed.
                if(File.Exists(fileName + ".png"))
                {
                    if(texture != null)
                    {
                        texture.Dispose();
                    }
                    texture = TextureLoader.FromFile(d3dDevice, GetTextFileName() + ".png", 0, 0, 1, 0,
                        Format.Unknown, Pool.Default,
                        Filter.Linear, Filter.Linear, 0);
                    this.TexturedType = oldType;
                    return;
                }

                System.Drawing.Image fileImage = null;
                if(File.Exists(fileName + ".jpg"))
                {
                    fileImage = Image.FromFile(fileName + ".jpg");
                }
                else if(File.Exists(fileName + ".bmp"))
                {
                    fileImage = Image.FromFile(fileName + ".bmp");
                }
                else if(File.Exists(fileName + ".jpeg"))
                {
                    fileImage = Image.FromFile(fileName + ".jpeg");
                }

                if(fileImage != null)
                {
                    Bitmap oulBmp = (Bitmap)fileImage;
                    // The top-left pixel's alpha stands in for the whole image when deciding
                    // whether the alpha must be rewritten.
                    Color opacityColor = oulBmp.GetPixel(0, 0);
                    if(transparency < 0)
                    {
                        transparency = Transparency;
                    }
                    else
                    {
                        Transparency = transparency;
                    }
                    // For example, a transparency of 50 yields alpha 127. A typical opaque .jpg
                    // pixel has alpha 255, which differs, so every pixel gets rewritten.
                    int myAlpha = GetAlpha(transparency);
                    if (opacityColor.A != myAlpha)
                    {
                        int w = oulBmp.Width; int h = oulBmp.Height;
                        Bitmap nBmp = new Bitmap(w, h);
                        for (int i = 0; i < w; i++)
                        {
                            for (int j = 0; j < h; j++)
                            {
                                opacityColor = oulBmp.GetPixel(i, j);
                                // Only the alpha changes; the red, green and blue of each pixel
                                // are kept.
                                opacityColor = Color.FromArgb((byte)myAlpha, opacityColor);
                                nBmp.SetPixel(i, j, opacityColor);
                            }
                        }
                        oulBmp.Dispose();
                        if (File.Exists(fileName + ".png"))
                        {
                            File.Delete(fileName + ".png");
                        }
                        // The rewritten image is saved as .png, so the next load takes the .png
                        // branch and skips this per-pixel loop.
                        nBmp.Save(fileName + ".png", ImageFormat.Png);
                        oulBmp = nBmp;
                    }
                    if (texture != null)
                    {
                        texture.Dispose();
                    }
                    texture = Texture.FromBitmap(d3dDevice, oulBmp, 0, Pool.Default);
                    this.TexturedType = oldType;
                }
            }
            catch(Exception e)
            {
                MessageBox.Show("Message: " + e.Message + ". Stack Trace:" + e.StackTrace);
            }
            finally
            {
                this.TexturedType = oldType;
            }
            // The linear filters are set whenever a load was attempted, whether or not it
            // succeeded.
            d3dDevice.SamplerState[0].MinFilter = TextureFilter.Linear;
            d3dDevice.SamplerState[0].MagFilter = TextureFilter.Linear;
        }


        public void SetTextureType(int type)
        {
            this.TexturedType = type;
        }



        public virtual void CreateBuffer(Device device)
        {
            CreateBuffer(device, -1);
        }

        /// <summary>
        /// Returns true when there is no buffer yet, or when the vertex count or struct type
        /// differs from what the buffer was built for. For example, a change from 8 to 12 vertices
        /// returns true. It also records the new count and type, so a true result obliges the
        /// caller to rebuild the buffer.
        /// </summary>
        public bool RecreateVertexBuffer(Type type)
        {
            if(vertexBuffer == null)
            {
                vbTotalCount = PNsList.TotalCount;
                vbType = type;
                return true;
            }

            if(PNsList.TotalCount != vbTotalCount || type != vbType)
            {
                vbTotalCount = PNsList.TotalCount;
                vbType = type;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The layout is chosen by TexturedType and by the struct type of the first vertex; if the
        /// two do not match, nothing is written. In the colour layout, an alpha in (0, 100]
        /// replaces each vertex's alpha byte, so 50 gives alpha 50. Any other value keeps the
        /// vertex's own colour. In the textured layouts, the same value is handed to LoadTexture as
        /// the transparency percentage.
        /// </summary>
        public virtual void CreateBuffer(Device device, double alpha)
        {
            // With no vertices the method returns at once, leaving any previous buffer untouched.
            if(PNsList.TotalCount <= 0)
            {
                return;
            }

            Object testObject = null;
            if(PNsList.PNList.Count > 0)
            {
                ArrayList array = (ArrayList)PNsList.PNList[0];
                if(array.Count > 0)
                {
                    testObject = array[0];
                }
            }
            if(testObject == null)
            {
                return;
            }

            if(this.TexturedType == 0)
            {
                if(testObject is CustomVertex.PositionNormalColored)
                {
                    bool recreateVB = RecreateVertexBuffer(typeof(CustomVertex.PositionNormalColored));
                    if(recreateVB)
                    {
                        if(vertexBuffer != null)
                        {
                            vertexBuffer.Dispose();
                        }
                        vertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionNormalColored), PNsList.TotalCount, device, Usage.WriteOnly, CustomVertex.PositionNormalColored.Format, Pool.Default);
                    }

                    // Locking with size 0 covers the whole buffer. Vertices are written in PNList
                    // order, which matches the start offsets that SetDuringRendering walks.
                    CustomVertex.PositionNormalColored[] verts = (CustomVertex.PositionNormalColored[])vertexBuffer.Lock(0, 0);
                    int counter = 0;
                    foreach(ArrayList subList in PNsList.PNList)
                    {
                        foreach(CustomVertex.PositionNormalColored pnc in subList)
                        {
                            verts[counter].Position = pnc.Position;
                            verts[counter].Normal = pnc.Normal;
                            if(alpha <= 0 || alpha > 100d)
                            {
                                verts[counter].Color = pnc.Color;
                            }
                            else
                            {
                                verts[counter].Color = Color.FromArgb((byte)alpha, Color.FromArgb(pnc.Color)).ToArgb();
                            }

                            counter++;
                        }
                    }
                    vertexBuffer.Unlock();
                }
            }
            else if(this.TexturedType == 1)
            {
                if(testObject is CustomVertex.PositionTextured)
                {
                    // The texture is loaded before the buffer so that SetDuringRendering can bind
                    // both.
                    LoadTexture(device, alpha);
                    bool recreateVB = RecreateVertexBuffer(typeof(CustomVertex.PositionTextured));
                    if(recreateVB)
                    {
                        if(vertexBuffer != null)
                        {
                            vertexBuffer.Dispose();
                        }
                        vertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionTextured), PNsList.TotalCount, device, Usage.WriteOnly, CustomVertex.PositionTextured.Format, Pool.Default);
                    }

                    CustomVertex.PositionTextured[] verts = (CustomVertex.PositionTextured[])vertexBuffer.Lock(0, 0);
                    int counter = 0;
                    foreach(ArrayList subList in PNsList.PNList)
                    {
                        foreach(CustomVertex.PositionTextured p in subList)
                        {
                            verts[counter].Position = p.Position;
                            verts[counter].Tu = p.Tu;
                            verts[counter].Tv = p.Tv;

                            counter++;
                        }
                    }
                    vertexBuffer.Unlock();
                }
            }
            else if((this.TexturedType == 2) && (testObject is CustomVertex.PositionColoredTextured))
            {
                this.LoadTexture(device, alpha);
                bool recreateVB = RecreateVertexBuffer(typeof(CustomVertex.PositionColoredTextured));
                if(recreateVB)
                {
                    if(vertexBuffer != null)
                    {
                        vertexBuffer.Dispose();
                    }
                    // Only this layout is created with dynamic usage; the other two are write-only
                    // static buffers.
                    vertexBuffer = new VertexBuffer(typeof(CustomVertex.PositionColoredTextured), PNsList.TotalCount, device, Usage.Dynamic | Usage.WriteOnly , CustomVertex.PositionColoredTextured.Format, Pool.Default);
                }
                CustomVertex.PositionColoredTextured[] verts = (CustomVertex.PositionColoredTextured[])vertexBuffer.Lock(0, 0);
                int counter = 0;
                foreach(ArrayList subList in PNsList.PNList)
                {
                    foreach(CustomVertex.PositionColoredTextured p in subList)
                    {
                        verts[counter].Position = p.Position;
                        verts[counter].Color = p.Color;
                        verts[counter].Tu = p.Tu;
                        verts[counter].Tv = p.Tv;

                        counter++;
                    }
                }
                vertexBuffer.Unlock();
            }
        }



        /// <summary>
        /// Sets lighting from the lighting field and chooses the vertex format and texture from
        /// TexturedType. It draws each sub-list, then clears texture stage 0 and restores the
        /// device's earlier lighting state.
        /// </summary>
        public virtual void SetDuringRendering(Device device)
        {
            // With no sub-lists the method returns before any device state is changed.
            if(PNsList.PNList.Count <= 0)
            {
                return;
            }

            bool oldLighting = device.RenderState.Lighting;
            device.RenderState.Lighting = this.lighting;

            if(this.TexturedType == 1) //TexturedType
            {
                device.VertexFormat = CustomVertex.PositionTextured.Format;
                device.SetTexture(0, texture);
            }
            else if(this.TexturedType == 2)
            {
                device.VertexFormat = CustomVertex.PositionColoredTextured.Format;
                device.SetTexture(0, texture);
            }
            else
            {
                device.VertexFormat = CustomVertex.PositionNormalColored.Format;
            }
            device.SetStreamSource(0, vertexBuffer, 0);

            int start = 0;
            int counts = 0;
            for(int i = 0; i < PNsList.PNCounts.Count; i++)
            {
                counts = (int)PNsList.PNCounts[i];
                PrimitiveType pt = (PrimitiveType)PNsList.PNTypes[i];
                // A run of n strip or fan vertices forms n − 2 triangles. For example, a 4-vertex
                // strip starting at 0 draws 2 triangles, and the next run starts at 4.
                device.DrawPrimitives(pt, start, counts - 2);
                start += counts;
            }

            device.SetTexture(0, null); //erase texture because the type is sometime just color.
            device.RenderState.Lighting = oldLighting;

        }

        /// <summary>
        /// These helpers accept only a boxed string; any other object throws on the cast. Parsing
        /// follows the current culture.
        /// </summary>
        protected float toFloat(Object o)
        {
            return float.Parse((String)o);
        }
        protected double toDouble(Object o)
        {
            return double.Parse((String)o);
        }
        protected int toInt(Object o)
        {
            return int.Parse((String)o);
        }

        /// <summary>
        /// Appends one panel to PNsList in the layout for the current TexturedType. It also sets
        /// the lighting field that SetDuringRendering later applies: on for coloured panels, off
        /// for textured ones. The textured branches read exactly nodes[0] to nodes[3], so at least
        /// four nodes are required there.
        /// </summary>
        protected void AddPanels(Double3D[] nodes, int color, int cullType, int renderOption)
        {
            if(this.TexturedType == 0)
            {
                lighting = true;
                PanelPlate.GetPositionNormalsFromPlate(nodes, 0, color, cullType, PNsList, renderOption);
            }
            else if(this.TexturedType == 1)
            {
                lighting = false;
                ArrayList array = PanelPlate.GetPositionTexturedForPlate(nodes[0], nodes[1], nodes[2],
                    nodes[3]);
                PNsList.Add(array, PrimitiveType.TriangleStrip);
            }
            else
            {
                lighting = false;
                PanelPlate.GetPositionColorTexturedForPlate(nodes[0], nodes[1], nodes[2], nodes[3], 0d, color, color, cullType,
                    PNsList);

            }



        }

    }
}

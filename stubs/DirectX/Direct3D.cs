// Stand-in for Managed DirectX Direct3D (Microsoft.DirectX, Microsoft.DirectX.Direct3D): a plain
// renderer that draws no pixels. The device keeps the primitives and texts of the last presented
// frame, so a test can read what a graph drew.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX
{
    public struct Matrix
    {
        public float M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44;
    }

    public struct Vector3
    {
        public float X, Y, Z;
    }
}

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware = 1 }
    [Flags] public enum CreateFlags { SoftwareVertexProcessing = 0x20 }
    public enum SwapEffect { Discard = 1 }
    [Flags] public enum ClearFlags { Target = 1 }
    public enum Cull { None = 1 }
    public enum Blend { SourceAlpha = 5, InvSourceAlpha = 6 }
    public enum PrimitiveType { LineList = 2, LineStrip = 3, TriangleStrip = 5, TriangleFan = 6 }
    [Flags] public enum VertexFormats { Position = 2, Diffuse = 0x40 }

    public class PresentParameters
    {
        public bool Windowed;
        public SwapEffect SwapEffect;
    }

    public class RenderStates
    {
        public Cull CullMode;
        public bool ZBufferEnable, Lighting, AlphaBlendEnable;
        public Blend SourceBlend, DestinationBlend;
    }

    public class Transforms
    {
        public Matrix View;
    }

    public static class CustomVertex
    {
        public struct PositionColored
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Diffuse;
            public float X, Y, Z;
            public int Color;
        }
    }

    /// <summary>One DrawUserPrimitives call: its type, count and vertices.</summary>
    public class Primitive
    {
        public PrimitiveType Type;
        public int Count;
        public CustomVertex.PositionColored[] Vertices;
    }

    /// <summary>What one frame drew, from BeginScene to Present.</summary>
    public class Frame
    {
        public Color BackColor;
        public readonly List<Primitive> Primitives = new List<Primitive>();
        public readonly List<string> Texts = new List<string>();
    }

    public class Device : IDisposable
    {
        Frame _frame = new Frame();

        /// <summary>
        /// All arguments are ignored and creation cannot fail, unlike the real constructor.
        /// </summary>
        public Device(int adapter, DeviceType type, Control target, CreateFlags flags, PresentParameters pp) { }

        public RenderStates RenderState { get; } = new RenderStates();
        public Transforms Transform { get; } = new Transforms();
        public VertexFormats VertexFormat { get; set; }
        /// <summary>The last presented frame, or null before the first Present.</summary>
        public Frame LastFrame { get; private set; }
        public int PresentCount { get; private set; }

        public void Clear(ClearFlags flags, Color color, float z, int stencil) { _frame.BackColor = color; }
        public void BeginScene() { _frame = new Frame { BackColor = _frame.BackColor }; }
        public void EndScene() { }
        public void Present() { LastFrame = _frame; PresentCount++; }

        /// <summary>
        /// Draws nothing; it records the type, the count and a copy of the vertices in the current
        /// frame.
        /// </summary>
        public void DrawUserPrimitives(PrimitiveType type, int count, object vertices)
        {
            var copy = (CustomVertex.PositionColored[])((CustomVertex.PositionColored[])vertices).Clone();
            _frame.Primitives.Add(new Primitive { Type = type, Count = count, Vertices = copy });
        }

        internal void AddText(string text) { _frame.Texts.Add(text); }

        public void Dispose() { }
    }

    public struct FontDescription
    {
        public int Height;
    }

    public class Font : IDisposable
    {
        readonly Device _device;

        public Font(Device device, System.Drawing.Font font)
        {
            _device = device;
            Description = new FontDescription { Height = font.Height };
        }

        public FontDescription Description { get; }

        /// <summary>
        /// Draws nothing and ignores sprite, position and colour; it records the text and returns
        /// the font height, not the measured height of the drawn text.
        /// </summary>
        public int DrawText(object sprite, string text, int x, int y, Color color)
        {
            _device.AddText(text);
            return Description.Height;
        }

        public void Dispose() { }
    }
}

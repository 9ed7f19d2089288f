// Stand-in for Managed DirectX DirectSound (Microsoft.DirectX.DirectSound): a plain sound device
// that plays nothing. A buffer keeps its format, bytes, frequency, pan, volume and playing state.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal = 1 }
    public enum WaveFormatTag : short { Pcm = 1 }
    public enum LockFlag { None = 0 }
    [Flags] public enum BufferPlayFlags { Default = 0, Looping = 1 }

    [Flags]
    public enum BufferDescriptionFlags
    {
        ControlFrequency = 0x20, ControlPan = 0x40, ControlVolume = 0x80, ControlPositionNotify = 0x100,
        GlobalFocus = 0x8000, LocateInSoftware = 0x8, GetCurrentPosition2 = 0x10000,
    }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag;
        public short Channels, BlockAlign, BitsPerSample;
        public int SamplesPerSecond, AverageBytesPerSecond;
    }

    public class Device : IDisposable
    {
        public Control Owner { get; private set; }
        public void SetCooperativeLevel(Control owner, CooperativeLevel level) { Owner = owner; }
        public void Dispose() { }
    }

    public class BufferDescription : IDisposable
    {
        public WaveFormat Format;
        public int BufferBytes;
        public BufferDescriptionFlags Flags;
        public void Dispose() { }
    }

    public class SecondaryBuffer : IDisposable
    {
        public SecondaryBuffer(BufferDescription desc, Device device)
        {
            if (device.Owner == null) throw new InvalidOperationException("SetCooperativeLevel has not been called.");
            Format = desc.Format;
            Bytes = new byte[desc.BufferBytes];
            Frequency = Format.SamplesPerSecond;
        }

        public WaveFormat Format { get; }
        public byte[] Bytes { get; }
        public int Frequency { get; set; }
        public int Pan { get; set; }
        public int Volume { get; set; }
        public bool Playing { get; private set; }

        public void Write(int offset, Stream data, int count, LockFlag flags)
        {
            int read, total = 0;
            while (total < count && 0 < (read = data.Read(Bytes, offset + total, count - total))) total += read;
        }

        public void SetCurrentPosition(int newPosition) { }     // nothing plays, so there is no cursor to move
        /// <summary>
        /// This stub only sets Playing and ignores priority and flags; a DirectSound buffer starts
        /// audio output here, repeating when Looping is set.
        /// </summary>
        public void Play(int priority, BufferPlayFlags flags) { Playing = true; }
        public void Stop() { Playing = false; }
        public void Dispose() { Playing = false; }
    }
}

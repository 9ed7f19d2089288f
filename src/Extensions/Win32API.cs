/*
 * Declares User32 and winmm entry points and plays a WAV image held in memory. PlayWaveSound
 * copies the stream into a static buffer, pins it with a GCHandle and starts asynchronous playback
 * from that address. StopWaveSound purges playback and then frees the pin. The buffer and handle
 * are shared static state, so each new play stops the previous one first.
 */
using System;
using System.Runtime.InteropServices;

namespace Extensions
{
	public static class Win32API
	{
		public const int WM_SETREDRAW = 0x000B;
		public const int Win32False = 0;
		public const int Win32True = 1;
		public const int INVALID_HANDLE_VALUE = -1;
		[DllImport("User32.dll")]
		public static extern System.IntPtr SendMessage(HandleRef hWnd, int Msg, int wParam, int lParam);
		[DllImport("winmm.dll")]
		public static extern bool PlaySound(IntPtr pszSound, IntPtr hmod, PlaySoundFlags fdwSound);
		[Flags]
		public enum PlaySoundFlags : int
		{
			SND_SYNC = 0x0000,
			SND_ASYNC = 0x0001,
			SND_NODEFAULT = 0x0002,
			SND_MEMORY = 0x0004,
			SND_LOOP = 0x0008,
			SND_NOSTOP = 0x0010,
			SND_NOWAIT = 0x00002000,
			SND_ALIAS = 0x00010000,
			SND_ALIAS_ID = 0x00110000,
			SND_FILENAME = 0x00020000,
			SND_RESOURCE = 0x00040004,
			SND_PURGE = 0x0040,
			SND_APPLICATION = 0x0080
		}

		/// <summary>
		/// Allocated in PlayWaveSound and freed only in StopWaveSound. A non-null _wavDataBuffer
		/// marks that it is held.
		/// </summary>
		static GCHandle gcHandle;
		static byte[] _wavDataBuffer = null;
		// ストリームから音源を再生
		public static void PlayWaveSound(System.IO.Stream strm)
		{
			// 再生中の場合は停止
			if (_wavDataBuffer != null) StopWaveSound();

			// ストリームをバイナリにして、ハンドル確保
			_wavDataBuffer = new byte[strm.Length];
			strm.Read(_wavDataBuffer, 0, _wavDataBuffer.Length);
			// The buffer is pinned because asynchronous SND_MEMORY playback keeps reading it after
			// PlaySound returns.
			gcHandle = GCHandle.Alloc(_wavDataBuffer, GCHandleType.Pinned);

			// 音源再生処理
			PlaySound(gcHandle.AddrOfPinnedObject(), System.IntPtr.Zero,
				 PlaySoundFlags.SND_ASYNC | PlaySoundFlags.SND_MEMORY);
		}

		// 音源停止
		public static void StopWaveSound()
		{
			if (_wavDataBuffer == null) return;

			// Playback is purged first, so it stops before the buffer is unpinned and released.
			PlaySound(System.IntPtr.Zero, System.IntPtr.Zero,
				 PlaySoundFlags.SND_PURGE);

			// ハンドル開放
			gcHandle.Free();
			_wavDataBuffer = null;
		}
	}
}

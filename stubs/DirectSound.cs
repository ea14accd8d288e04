// Stand-in for Managed DirectX DirectSound, which no registry serves. Only the members that
// CalsaDex.SoundFX calls; a buffer hands its WAV file to System.Media.SoundPlayer.
using System;
using System.Media;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
	public enum CooperativeLevel
	{
		Priority = 2
	}

	[Flags]
	public enum BufferPlayFlags
	{
		Looping = 1
	}

	public class SoundException : Exception
	{
		public SoundException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	/// <summary>
	/// The sound device. SoundPlayer picks the system's output and shares it by itself, so there
	/// is nothing to set.
	/// </summary>
	public class Device
	{
		public void SetCooperativeLevel(Control owner, CooperativeLevel level)
		{
		}
	}

	/// <summary>
	/// One loaded sound. A file that can't be read is a SoundException.
	/// </summary>
	public class SecondaryBuffer
	{
		private SoundPlayer player;

		public SecondaryBuffer(string fileName, Device device)
		{
			try
			{
				this.player = new SoundPlayer(fileName);
				this.player.Load();
			}
			catch (Exception e)
			{
				throw new SoundException("Can't load " + fileName, e);
			}
		}

		// SoundPlayer always starts a sound from its beginning, which is the only position the
		// game sets.
		public void SetCurrentPosition(int position)
		{
		}

		public void Play(int priority, BufferPlayFlags flags)
		{
			if ((flags & BufferPlayFlags.Looping) != 0)
			{
				this.player.PlayLooping();
			}
			else
			{
				this.player.Play();
			}
		}

		public void Stop()
		{
			this.player.Stop();
		}
	}
}

/*
 * Plays the game's sound effects and music through DirectSound. Constructing a SoundFX creates the
 * sound device, binds it to this form at priority cooperative level, and loads every sound into
 * its own buffer. The buffers are static, so the static play and stop methods work from anywhere,
 * but only after an instance has been constructed. Each new instance reloads the buffers on its
 * own device.
 */
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace CalsaDex
{
  class SoundFX : Form
  {
    private Device soundDevice = null;
    private static SecondaryBuffer bufferWin = null;
    private static SecondaryBuffer bufferRetry = null;
    private static SecondaryBuffer bufferNewgame = null;
    private static SecondaryBuffer bufferWarp = null;
    private static SecondaryBuffer bufferIntro = null;
    private static SecondaryBuffer bufferOrder = null;
    private static SecondaryBuffer bufferEnding = null;
    private static SecondaryBuffer bufferPush = null;
    private static SecondaryBuffer bufferOverlap = null;
    private static SecondaryBuffer bufferFadeout = null;


    public SoundFX()
    {
      // The constructor runs in this order because loading each buffer needs the device, and the
      // device needs its window binding first.
      soundDevice = new Device();

      soundDevice.SetCooperativeLevel(this, CooperativeLevel.Priority);

      LoadSounds();
    }

    /// <summary>
    /// Returns false after showing a message if any load throws a SoundException; buffers loaded
    /// before the failing file keep their sounds, and the rest stay null.
    /// </summary>
    private bool LoadSounds()
    {

      try
      {
        bufferWin = new SecondaryBuffer(@"sounds/win.wav", soundDevice);
        bufferRetry = new SecondaryBuffer(@"sounds/retry.wav", soundDevice);
        bufferNewgame = new SecondaryBuffer(@"sounds/new_game.wav", soundDevice);
        bufferWarp = new SecondaryBuffer(@"sounds/warp.wav", soundDevice);
        bufferIntro = new SecondaryBuffer(@"sounds/intro.wav", soundDevice);
        bufferOrder = new SecondaryBuffer(@"sounds/order.wav", soundDevice);
        bufferEnding = new SecondaryBuffer(@"music/ending.wav", soundDevice);
        bufferPush = new SecondaryBuffer(@"sounds/push.wav", soundDevice);
        bufferOverlap = new SecondaryBuffer(@"sounds/overlap.wav", soundDevice);
        bufferFadeout = new SecondaryBuffer(@"sounds/fadeout.wav", soundDevice);
      }

      catch (SoundException)
      {
        MessageBox.Show("Load Sound Error !", "QUATELOR___Exception");
        return false;
      }

      return true;
    }


    public void PlaySoundWin()
    {
      // Rewinding to the start makes a repeat call replay the sound from its beginning, even if
      // the sound is still playing.
      bufferWin.SetCurrentPosition(0);
      bufferWin.Play(0, 0);

    }

    public void PlaySoundRetry()
    {
      bufferRetry.SetCurrentPosition(0);
      bufferRetry.Play(0, 0);
    }

    public void PlaySoundNewgame()
    {
      bufferNewgame.SetCurrentPosition(0);
      bufferNewgame.Play(0, 0);
    }

    public static void PlaySoundWarp()
    {
      bufferWarp.SetCurrentPosition(0);
      // Looping keeps the sound playing until StopSoundWarp or StopAllSound is called; the sounds
      // played with flag 0 stop on their own at their end.
      bufferWarp.Play(0, BufferPlayFlags.Looping);
    }

    public static void PlaySoundIntro()
    {
      bufferIntro.SetCurrentPosition(0);
      bufferIntro.Play(0, BufferPlayFlags.Looping);
    }



    public static void PlaySoundOrder()
    {
      bufferOrder.SetCurrentPosition(0);
      bufferOrder.Play(0, BufferPlayFlags.Looping);
    }

    public static void PlaySoundEnding()
    {
      bufferEnding.SetCurrentPosition(0);
      bufferEnding.Play(0, BufferPlayFlags.Looping);
    }

    public static void PlaySoundPush()
    {
      bufferPush.SetCurrentPosition(0);
      bufferPush.Play(0, 0);
    }

    public static void PlaySoundOverlap()
    {
      bufferOverlap.SetCurrentPosition(0);
      bufferOverlap.Play(0, 0);
    }

    public static void PlaySoundFadeout()
    {
      bufferFadeout.SetCurrentPosition(0);
      bufferFadeout.Play(0, 0);
    }

    public static void StopSoundWarp()
    {
      bufferWarp.Stop();
    }

    public static void StopAllSound()
    {
      // Calls Stop on each of the ten buffers, looping or not.
      bufferRetry.Stop();
      bufferWin.Stop();
      bufferNewgame.Stop();
      bufferWarp.Stop();
      bufferIntro.Stop();
      bufferOrder.Stop();
      bufferEnding.Stop();
      bufferPush.Stop();
      bufferOverlap.Stop();
      bufferFadeout.Stop();
    }
  }
}

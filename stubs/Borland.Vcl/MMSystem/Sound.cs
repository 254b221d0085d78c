// Stand-in for Borland.Vcl.MMSystem: the sound device (sndPlaySound and the wave output device
// count of the Windows multimedia API). Nothing sounds here: a call checks that what it is given is
// a real WAV file (RIFF/WAVE, in memory or on disk), records itself in LastSoundCall and reports
// success; for anything that is not a wave it reports failure, as the real API does.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi.System;

namespace Borland.Vcl.MMSystem
{
  /// <summary>One sndPlaySound call as the stand-in sound device saw it.</summary>
  public class TSoundCall
  {
    /// <summary>The WAV file played, all of it; null for a call that only stops the sound.</summary>
    public byte[] Wave;
    /// <summary>The file name given (without SND_MEMORY); null for a wave in memory.</summary>
    public string FileName;
    /// <summary>The SND_* flags of the call.</summary>
    public uint Flags;
    /// <summary>What the call reported.</summary>
    public bool Result;
  }

  public partial class Unit
  {
    public const uint SND_ASYNC = 0x0001, SND_NODEFAULT = 0x0002;
    const uint SND_MEMORY = 0x0004;

    /// <summary>The last sndPlaySound call; null before the first.</summary>
    public static TSoundCall LastSoundCall;

    /// <summary>
    ///  Plays the sound named by lpszSoundName: with SND_MEMORY a WAV file in memory, else a file
    ///  name (ANSI). A null lpszSoundName stops the sound playing and reports success. A wave that
    ///  is not a RIFF/WAVE file with a "fmt " and a "data" chunk reports failure.
    /// </summary>
    public static LongBool sndPlaySound(IntPtr lpszSoundName, uint uFlags)
    {
      var call = new TSoundCall { Flags = uFlags };
      if (lpszSoundName == IntPtr.Zero)
        call.Result = true;
      else if ((uFlags & SND_MEMORY) != 0)
      {
        byte[] head = new byte[12];
        Marshal.Copy(lpszSoundName, head, 0, 12);
        if (Ascii(head, 0) == "RIFF" && Ascii(head, 8) == "WAVE" && BitConverter.ToUInt32(head, 4) <= int.MaxValue - 8)
        {
          byte[] wave = new byte[BitConverter.ToUInt32(head, 4) + 8];
          Marshal.Copy(lpszSoundName, wave, 0, wave.Length);
          call.Result = IsWave(wave);
          if (call.Result)
            call.Wave = wave;
        }
      }
      else
      {
        call.FileName = Marshal.PtrToStringAnsi(lpszSoundName);
        try
        {
          byte[] wave = File.ReadAllBytes(call.FileName);
          call.Result = IsWave(wave);
          if (call.Result)
            call.Wave = wave;
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
        {
          call.Result = false;
        }
      }
      LastSoundCall = call;
      return call.Result;
    }

    /// <summary>Plays the WAV file of that name (or stops the sound for null), as above.</summary>
    public static LongBool sndPlaySound(string lpszSoundName, uint uFlags)
    {
      IntPtr p = lpszSoundName == null ? IntPtr.Zero : Marshal.StringToHGlobalAnsi(lpszSoundName);
      try { return sndPlaySound(p, uFlags & ~SND_MEMORY); }
      finally { if (p != IntPtr.Zero) Marshal.FreeHGlobal(p); }
    }

    /// <summary>The number of wave output devices: the stand-in's one.</summary>
    public static uint waveOutGetNumDevs()
    {
      return 1;
    }

    static string Ascii(byte[] b, int at)
    {
      return Encoding.ASCII.GetString(b, at, 4);
    }

    /// <summary>
    ///  True for a RIFF/WAVE file whose chunks lie within it, with a "fmt " chunk of at least 16
    ///  bytes and a "data" chunk.
    /// </summary>
    static bool IsWave(byte[] b)
    {
      if (b.Length < 12 || Ascii(b, 0) != "RIFF" || Ascii(b, 8) != "WAVE")
        return false;
      long end = 8L + BitConverter.ToUInt32(b, 4);
      if (end > b.Length)
        return false;
      bool fmt = false, data = false;
      long at = 12;
      while (at + 8 <= end)
      {
        string id = Ascii(b, (int)at);
        long len = BitConverter.ToUInt32(b, (int)at + 4);
        if (at + 8 + len > end)
          return false;
        if (id == "fmt ")
        {
          if (len < 16)
            return false;
          fmt = true;
        }
        else if (id == "data")
          data = true;
        at += 8 + len + (len & 1);
      }
      return fmt && data;
    }
  }
}

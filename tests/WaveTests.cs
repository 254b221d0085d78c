/*
 * Tests for TLMDWave and TLMDWaveComp that build a 16-bit PCM WAV image with MakeWav and feed it
 * in through a file, a stream or a component's form stream. They check the format fields read
 * back, byte-exact saving, the bytes passed to the sound call on play, that bad data is refused
 * without losing the loaded wave, and the round trip of an empty wave.
 */
using System;
using System.IO;
using Borland.Vcl.Classes;
using Xunit;
using ZALNETOR.Vcl.ZALNETORWave;
using ZALNETOR.Vcl.ZALNETORWaveComp;

namespace ZALNETOR.Vcl.Tests
{
  public class WaveTests
  {
    /// <summary>A PCM WAV file: channels, rate, 16 bits, the given number of frames.</summary>
    internal static byte[] MakeWav(short channels, int rate, int frames)
    {
      var ms = new MemoryStream();
      var w = new BinaryWriter(ms);
      // Data chunk size in bytes, two per sample per channel: 100 stereo frames give 100*2*2 =
      // 400.
      int data = frames * channels * 2;
      // The RIFF size counts everything after its own field: "WAVE" (4), the fmt header and body
      // (8+16) and the data header (8), so 36 plus the data.
      w.Write(new[] { (byte)'R', (byte)'I', (byte)'F', (byte)'F' }); w.Write(36 + data);
      w.Write(new[] { (byte)'W', (byte)'A', (byte)'V', (byte)'E', (byte)'f', (byte)'m', (byte)'t', (byte)' ' });
      // The fmt chunk is 16 bytes long with format tag 1 for PCM; byte rate for 22050 Hz stereo is
      // 22050*2*2 = 88200.
      w.Write(16); w.Write((short)1); w.Write(channels); w.Write(rate); w.Write(rate * channels * 2);
      w.Write((short)(channels * 2)); w.Write((short)16);
      w.Write(new[] { (byte)'d', (byte)'a', (byte)'t', (byte)'a' }); w.Write(data);
      // Samples step by 37, so the data is not all zero and a byte comparison can catch reordered
      // or dropped samples.
      for (int i = 0; i < frames * channels; i++) w.Write((short)(i * 37));
      return ms.ToArray();
    }

    // A WAV file loaded, its format read, saved back and played from memory.
    [Fact]
    public void WaveLoadsReadsFormatSavesAndPlays()
    {
      string src = Path.GetTempFileName(), dst = Path.GetTempFileName();
      byte[] wav = MakeWav(2, 22050, 100);
      File.WriteAllBytes(src, wav);
      var wave = new TLMDWave();
      wave.LoadFromFile(src);
      Assert.Equal(TLMDWaveFormat.wfPCM, wave.Format);
      Assert.Equal(TLMDChannelMode.cmStereo, wave.ChannelMode);
      Assert.Equal(22050, wave.SampleRate);
      Assert.Equal(16, wave.Bits);
      wave.SaveToFile(dst);
      Assert.Equal(wav, File.ReadAllBytes(dst));

      Assert.True(wave.Play());
      // The recorded sound call must carry the exact file image.
      Assert.Equal(wav, Borland.Vcl.MMSystem.Unit.LastSoundCall.Wave);
      File.Delete(src); File.Delete(dst);
    }

    [Fact]
    public void WaveRejectsDataThatIsNoWaveAndKeepsTheOldOne()
    {
      var wave = new TLMDWave();
      var good = new TMemoryStream();
      byte[] wav = MakeWav(1, 8000, 10);
      good.WriteBuffer(wav, wav.Length);
      good.Position = 0;
      wave.LoadFromStream(good);
      var bad = new TMemoryStream();
      bad.WriteBuffer(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 8);
      bad.Position = 0;
      // Eight bytes with no RIFF header must make the load throw, and the checks after it confirm
      // the earlier mono 8000 Hz wave is still held.
      Assert.ThrowsAny<Exception>(() => wave.LoadFromStream(bad));
      Assert.Equal(8000, wave.SampleRate);
      Assert.Equal(TLMDChannelMode.cmMono, wave.ChannelMode);

      // An empty wave saved with its size and loaded back leaves the wave empty.
      var empty = new TMemoryStream();
      new TLMDWave().SaveToStreamEx(empty);
      empty.Position = 0;
      wave.LoadFromStreamEx(empty);
      Assert.True(wave.Empty);
    }

    // The wave component takes a copy of the wave it is given and keeps its sound in the form file.
    [Fact]
    public void WaveComponentKeepsItsSoundThroughTheFormFile()
    {
      var comp = new TLMDWaveComp(null);
      var data = new TMemoryStream();
      byte[] wav = MakeWav(1, 11025, 50);
      data.WriteBuffer(wav, wav.Length);
      data.Position = 0;
      var sound = new TLMDWave();
      sound.LoadFromStream(data);
      comp.Wave = sound;
      var form = new TMemoryStream();
      form.WriteComponent(comp);
      form.Position = 0;
      var copy = new TLMDWaveComp(null);
      form.ReadComponent(copy);
      Assert.Equal(11025, copy.Wave.SampleRate);
      // Saving the restored component's wave must reproduce the original bytes, showing the form
      // stream kept the whole sound.
      Assert.Equal(wave(copy), wav);
    }

    static byte[] wave(TLMDWaveComp c)
    {
      var s = new TMemoryStream();
      c.Wave.SaveToStream(s);
      return s.Memory;
    }
  }
}

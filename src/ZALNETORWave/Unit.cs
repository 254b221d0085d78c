using System;
using System.Runtime.CompilerServices;
using System.Text;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORWave
{
/// <summary>
/// The sample format named in a wave's "fmt " chunk: PCM, or any other.
/// </summary>
public enum TLMDWaveFormat { wfUnknown, wfPCM }

/// <summary>
/// The channel layout of a wave: one channel, two, or any other count.
/// </summary>
public enum TLMDChannelMode { cmUnknown, cmMono, cmStereo }

/// <summary>
/// How TLMDWave.PlaySound plays: waiting for the end, in the background, or repeated until Stop.
/// </summary>
public enum TLMDSndPlayMode { sdSync, sdAsync, sdLoop }

/// <summary>
/// The options of the constructor that loads a wave from a file; none is defined.
/// </summary>
public enum LoadOptions { }

/// <summary>
/// The format of a wave, read from its "fmt " chunk.
/// </summary>
public struct TLMDWaveInfo
{
    public TLMDWaveFormat Format;
    public TLMDChannelMode Channels;
    public int SampleRate;
    public ushort BitsCount;
}

/// <summary>
/// Reads the format of a WAV file (RIFF/WAVE) held in a stream or a file, and tells whether
/// waves can be played.
/// </summary>
public class Unit
{
    static Unit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.MMSystem.Unit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
        InitializeZALNETORWave();
    }

    /// <summary>
    /// Unit start-up; the wave helpers need no state.
    /// </summary>
    public static void InitializeZALNETORWave()
    {
    }

    /// <summary>
    /// True when a wave output device is there to play on.
    /// </summary>
    public static bool LMDMMWavePossible()
    {
        return Borland.Vcl.MMSystem.Unit.waveOutGetNumDevs() > 0;
    }

    /// <summary>
    /// Reads the format of the WAV file that Stream holds from its start: a "RIFF" header of
    /// type "WAVE" whose chunks lie within the stream, a "fmt " chunk of at least 16 bytes and a
    /// "data" chunk. Returns false, leaving Info as it is, when the stream holds no such file.
    /// The stream's position is kept.
    /// </summary>
    public static bool ZALNETORGetWaveStreamInfo(TStream Stream, ref TLMDWaveInfo Info)
    {
        long LPos = Stream.Position;
        try
        {
            long LSize = Stream.Size;
            byte[] LHead = new byte[16];
            if (LSize < 12)
                return false;
            Stream.Position = 0;
            Stream.ReadBuffer(LHead, 12);
            if (Encoding.ASCII.GetString(LHead, 0, 4) != "RIFF" || Encoding.ASCII.GetString(LHead, 8, 4) != "WAVE")
                return false;
            long LEnd = 8L + BitConverter.ToUInt32(LHead, 4);
            if (LEnd > LSize)
                return false;
            bool LFmt = false, LData = false;
            TLMDWaveInfo LInfo = new TLMDWaveInfo();
            long LChunk = 12;
            while (LChunk + 8 <= LEnd)
            {
                Stream.Position = LChunk;
                Stream.ReadBuffer(LHead, 8);
                string LId = Encoding.ASCII.GetString(LHead, 0, 4);
                long LLen = BitConverter.ToUInt32(LHead, 4);
                if (LChunk + 8 + LLen > LEnd)
                    return false;
                if (LId == "fmt ")
                {
                    if (LLen < 16)
                        return false;
                    Stream.ReadBuffer(LHead, 16);
                    LInfo.Format = BitConverter.ToUInt16(LHead, 0) == 1 ? TLMDWaveFormat.wfPCM : TLMDWaveFormat.wfUnknown;
                    switch (BitConverter.ToUInt16(LHead, 2))
                    {
                        case 1: LInfo.Channels = TLMDChannelMode.cmMono; break;
                        case 2: LInfo.Channels = TLMDChannelMode.cmStereo; break;
                        default: LInfo.Channels = TLMDChannelMode.cmUnknown; break;
                    }
                    LInfo.SampleRate = BitConverter.ToInt32(LHead, 4);
                    LInfo.BitsCount = BitConverter.ToUInt16(LHead, 14);
                    LFmt = true;
                }
                else if (LId == "data")
                    LData = true;
                // Chunks start on even offsets.
                LChunk = LChunk + 8 + LLen + (LLen & 1);
            }
            if (!(LFmt && LData))
                return false;
            Info = LInfo;
            return true;
        }
        finally
        {
            Stream.Position = LPos;
        }
    }

    /// <summary>
    /// The format of the WAV file FileName, as ZALNETORGetWaveStreamInfo reads it; false when the
    /// file cannot be opened or holds no wave.
    /// </summary>
    public static bool ZALNETORGetWaveFileInfo(string FileName, ref TLMDWaveInfo Info)
    {
        TStream LStream;
        try
        {
            LStream = new TFileStream(FileName, TFileStream.fmOpenRead);
        }
        catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
        {
            return false;
        }
        try
        {
            return ZALNETORGetWaveStreamInfo(LStream, ref Info);
        }
        finally
        {
            LStream.Free();
        }
    }
}
}

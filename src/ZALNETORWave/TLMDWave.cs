/*
 * Holds a whole wave file image in a memory stream and plays it through sndPlaySound. Every Load
 * method and the streamed Data property go through ReadStream, which checks the header before
 * NewWave swaps in the new stream. Every Save method and WriteData go through WriteStream. Format
 * details are parsed again from the header on each request. Playback copies the bytes into an
 * unmanaged buffer kept in LTempPtr, which Stop and FreePtr release, and NewWave and Dispose stop
 * playback before dropping the stream.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.MMSystem;
using Borland.Vcl.SysUtils;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORStreamUtils;
using ZALNETOR.Vcl.ZALNETORUtils;


namespace ZALNETOR.Vcl.ZALNETORWave
{
    public partial class TLMDWave : TLMDObject, System.IDisposable
    {
        /// <summary>
        /// The wave bytes, owned by this object; null or zero length both count as Empty.
        /// </summary>
        private Borland.Vcl.Classes.TMemoryStream FMemoryWave;
        /// <summary>
        /// Unmanaged copy of the wave handed to sndPlaySound. It has to stay allocated while an
        /// asynchronous or looping sound plays, so it is kept here until Stop, the next play or
        /// FreePtr.
        /// </summary>
        private System.IntPtr LTempPtr;

        internal void FreePtr()
        {
            // Zeroing after the free makes repeated calls harmless.
            if (LTempPtr != System.IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(LTempPtr);
                LTempPtr = System.IntPtr.Zero;
            }
        }

        internal ushort GetBits()
        {
            ushort Result_ = 0;
            if (!Empty)
                Result_ = GetInfo().BitsCount;
            return Result_;
        }

        internal bool GetEmpty()
        {
            bool Result_;
            if ((FMemoryWave != null) && (FMemoryWave.Size > 0))
                Result_ = false;
            else Result_ = true;
            return Result_;
        }

        /// <summary>
        /// The header is parsed on every call, and the parser's success flag is ignored here. An
        /// empty wave yields a default-constructed info.
        /// </summary>
        internal TLMDWaveInfo GetInfo()
        {
            TLMDWaveInfo result_ = new TLMDWaveInfo();
            if (!Empty)
                Unit.ZALNETORGetWaveStreamInfo(FMemoryWave, ref result_);
            return result_;
        }

        internal TLMDChannelMode GetChannelMode()
        {
            TLMDChannelMode Result_ = TLMDChannelMode.cmUnknown;
            if (!Empty)
                Result_ = GetInfo().Channels;
            return Result_;
        }

        internal TLMDWaveFormat GetFormat()
        {
            TLMDWaveFormat Result_ = TLMDWaveFormat.wfUnknown;
            if (!Empty)
                Result_ = GetInfo().Format;
            return Result_;
        }

        internal int GetSampleRate()
        {
            int Result_ = 0;
            if (!Empty)
                Result_ = GetInfo().SampleRate;
            return Result_;
        }

        internal int GetSize()
        {
            int Result_ = 0;
            if (!Empty)
                Result_ = (int)FMemoryWave.Size;
            return Result_;
        }

        /// <summary>
        /// Takes ownership of Stream, so callers must not dispose it afterwards; null clears the
        /// wave. Playback is stopped and the unmanaged buffer freed before the old stream is
        /// disposed, so no sound is left referring to released memory.
        /// </summary>
        internal void NewWave(Borland.Vcl.Classes.TMemoryStream Stream)
        {
            if (FMemoryWave != null)
                Stop();
            if (FMemoryWave != null)
                FMemoryWave.Dispose();
            FreePtr();
            FMemoryWave = Stream;
            // Rewinding makes later reads of MemoryWave start at the header.
            if (FMemoryWave != null)
                FMemoryWave.Position = 0L;
            Change();
        }

        /// <summary>
        /// Reads exactly size bytes into a new buffer and checks the header before taking it over;
        /// an empty source stream clears the wave. Note the check is on size, not on Stream.Size.
        /// </summary>
        internal void ReadStream(int size, Borland.Vcl.Classes.TStream Stream)
        {
            Borland.Vcl.Classes.TMemoryStream LStream;
            TLMDWaveInfo LInfo = new TLMDWaveInfo();
            if (size == 0)
                NewWave(null);
            else
            {
                LStream = new Borland.Vcl.Classes.TMemoryStream();
                try
                {
                    // The buffer is sized exactly, and ReadBuffer fills all of it or raises, so a
                    // short source fails here before any header check.
                    LStream.SetSize(size);
                    Stream.ReadBuffer(LStream.Memory, size);
                    // A failed header check raises EInvalidWave before NewWave runs, so the
                    // current wave stays as it was.
                    if (Unit.ZALNETORGetWaveStreamInfo(LStream, ref LInfo) == false)
                        throw new EInvalidWave(TLMDObject.ClassName(Borland.Delphi.System.Unit.ClassOf(this) as WaveClassFactory) + ": " + Borland.Delphi.System.Unit.LoadResString(typeof(Borland.Vcl.RTLConsts.Unit), "Borland.Vcl.RTLConsts:SFOpenError"));
                    NewWave(LStream);
                }
                catch
                {
                    // The new buffer is released on any failure and the exception passes on to the
                    // caller.
                    LStream.Dispose();
                    throw;
                }
            }
        }

        internal void WriteStream(Borland.Vcl.Classes.TStream Stream, bool WriteSize)
        {
            int LSize;
            Borland.Vcl.Classes.TMemoryStream LWaveView;
            LWaveView = new Borland.Vcl.Classes.TMemoryStream();
            // With no wave, an empty stream is installed so the size read below is 0.
            if (FMemoryWave == null)
                try
                {
                    FMemoryWave = LWaveView;
                }
                catch
                {
                    LWaveView.Dispose();
                    throw;
                }
            LSize = (int)FMemoryWave.Size;
            // With WriteSize the stream gets an int length prefix and then the bytes, which is the
            // layout ReadData and LoadFromStreamEx expect. For example, a 1000-byte wave is
            // written as the prefix 1000 followed by 1000 bytes. Without it only the raw bytes are
            // written.
            if (WriteSize)
                Stream.Write(LSize);
            if (LSize != 0)
                Stream.WriteBuffer(FMemoryWave.Memory, LSize);
        }

        protected internal override void DefineProperties(Borland.Vcl.Classes.TFiler Filer)
        {
            // The Data property is stored whenever a stream object exists, even a zero-length one.
            Filer.DefineBinaryProperty("Data",
                new Borland.Vcl.Classes.TStreamProc(ReadData), new Borland.Vcl.Classes.TStreamProc(WriteData), (FMemoryWave != null));
        }

        protected internal virtual void ReadData(Borland.Vcl.Classes.TStream Stream)
        {
            int size = 0;
            // The int size prefix written by WriteData tells ReadStream how many bytes follow.
            Stream.Read(ref size);
            ReadStream(size, Stream);
        }

        protected internal virtual void WriteData(Borland.Vcl.Classes.TStream Stream) { WriteStream(Stream, true); }

        public TLMDWave(
            [In] string FileName
            , [In, DefaultParameterValue((LoadOptions)0)] LoadOptions Options
        )
        {
            // The whole file becomes the wave through LoadFromFile.
            LoadFromFile(FileName);
        }

        public TLMDWave() { }

        public virtual void Dispose()
        {
            if (Disposed_ == false)
            {
                if (FMemoryWave != null)
                    Stop();
                FreePtr();
                // FreeAndNil takes an object reference, so the field goes through a local and the
                // nulled result is written back.
                object LWave = FMemoryWave;
                Borland.Vcl.SysUtils.Unit.FreeAndNil(ref LWave);
                FMemoryWave = LWave as Borland.Vcl.Classes.TMemoryStream;
                Disposed_ = true;
            }
        }

        public override void Assign(System.MarshalByRefObject Source)
        {
            int LSize;
            // A null Source clears the wave; any other TLMDWave has its bytes copied into a fresh
            // stream.
            if ((Source == null) || (Source is TLMDWave))
            {
                if (Source != null)
                {
                    FMemoryWave.Free();
                    FMemoryWave = null;
                    FMemoryWave = new Borland.Vcl.Classes.TMemoryStream();
                    // Size is 0 for an empty source, in which case this wave ends up holding a
                    // zero-length stream and counts as Empty.
                    LSize = (Source as TLMDWave).Size;
                    if (LSize > 0)
                    {
                        FMemoryWave.SetSize(LSize);
                        (Source as TLMDWave).MemoryWave.Position = 0L;
                        (Source as TLMDWave).MemoryWave.ReadBuffer(FMemoryWave.Memory, LSize);
                        (Source as TLMDWave).MemoryWave.Position = 0L;
                        FMemoryWave.Position = 0L;
                    }
                }
                else
                {
                    NewWave(null);
                    // NewWave has already signalled Change, so the final Change is skipped.
                    return;
                }

                Change();
            }
            else base.Assign(Source);
        }

        public void FreeWave() { NewWave(null); }

        public void LoadCompressedFromStream(Borland.Vcl.Classes.TStream Stream)
        {
            Borland.Vcl.Classes.TMemoryStream LStream = new Borland.Vcl.Classes.TMemoryStream();
            try
            {
                // The data is decompressed into a temporary stream. LoadFromStream copies what it
                // reads into its own buffer, so disposing the temporary stream afterwards is fine.
                ZALNETORStreamUtils.Unit.LoadCompressedStream(Stream, LStream);
                LStream.Position = 0L;
                LoadFromStream(LStream);
            }
            finally { LStream.Dispose(); }
        }

        public virtual void LoadFromFile(
            [In] string Filename
        )
        {
            Borland.Vcl.Classes.TStream LStream = new Borland.Vcl.Classes.TFileStream(Filename, (ushort)48);
            // The whole file length is read as the wave.
            try { ReadStream((int)LStream.Size, LStream); } finally { LStream.Free(); }
        }

        /// <summary>
        /// Reads from the stream's current position to its end, so callers position the stream at
        /// the wave's first byte.
        /// </summary>
        public virtual void LoadFromStream(Borland.Vcl.Classes.TStream Stream) { ReadStream((int)(Stream.Size - Stream.Position), Stream); }

        public void LoadFromStreamEx(Borland.Vcl.Classes.TStream Stream)
        {
            int size = 0;
            // Counterpart of SaveToStreamEx: an int size prefix followed by that many bytes.
            Stream.Read(ref size);
            ReadStream(size, Stream);
        }

        public bool Play()
        {
            bool Result_ = false;
            // Nothing plays when the wave is empty or LMDMMWavePossible reports false; the result
            // is then false.
            if ((!Empty) && Unit.LMDMMWavePossible())
            {
                // Any current sound is stopped and its buffer freed before a new buffer replaces
                // LTempPtr.
                Stop();
                LTempPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)FMemoryWave.Size);
                System.Runtime.InteropServices.Marshal.Copy(FMemoryWave.Memory, 0, LTempPtr, (int)FMemoryWave.Size);
                // Win32Check raises when sndPlaySound fails, so a call that returns reports true.
                Result_ = (int)Borland.Vcl.SysUtils.Unit.Win32Check(Borland.Vcl.MMSystem.Unit.sndPlaySound(LTempPtr, 7)) != 0;
            }

            return Result_;
        }

        public bool PlaySound(TLMDSndPlayMode aValue)
        {
            uint LSndFlag;
            bool Result_ = false;
            if ((!Empty) && Unit.LMDMMWavePossible())
            {
                // Every mode starts from the base flags 6: the sdSync case adds nothing, sdAsync
                // adds 1, and sdLoop adds 1 and 8.
                LSndFlag = 6;
                switch (aValue)
                {
                    case TLMDSndPlayMode.sdSync:
                        LSndFlag = LSndFlag | 0;
                        break;
                    case TLMDSndPlayMode.sdAsync:
                        LSndFlag = LSndFlag | 1;
                        break;
                    case TLMDSndPlayMode.sdLoop:
                        LSndFlag = LSndFlag | 1 | 8;
                        break;
                }

                Stop();
                LTempPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)FMemoryWave.Size);
                System.Runtime.InteropServices.Marshal.Copy(FMemoryWave.Memory, 0, LTempPtr, (int)FMemoryWave.Size);
                Result_ = (int)Borland.Vcl.SysUtils.Unit.Win32Check(Borland.Vcl.MMSystem.Unit.sndPlaySound(LTempPtr, LSndFlag)) != 0;
                // The buffer is freed straight away only for mode ordinal 0. The other modes keep
                // it in LTempPtr because the sound goes on after the call returns.
                if ((byte)aValue == 0)
                    FreePtr();
            }

            return Result_;
        }

        public virtual void SaveToFile(
            [In] string Filename
        )
        {
            Borland.Vcl.Classes.TStream LStream = new Borland.Vcl.Classes.TFileStream(Filename, (ushort)65535);
            try { SaveToStream(LStream); } finally { LStream.Free(); }
        }

        public void SaveCompressedToStream(Borland.Vcl.Classes.TStream Stream)
        {
            Borland.Vcl.Classes.TMemoryStream LStream = new Borland.Vcl.Classes.TMemoryStream();
            try
            {
                SaveToStream(LStream);
                LStream.Position = 0L;
                // The uncompressed bytes are written to a temporary stream, which is rewound and
                // then compressed into Stream over its full length.
                ZALNETORStreamUtils.Unit.SaveCompressedStream(LStream, Stream, (int)LStream.Size);
            }
            finally { LStream.Dispose(); }
        }

        /// <summary>
        /// Writes the raw wave bytes with no size prefix, so LoadFromStream, not LoadFromStreamEx,
        /// reads the result back.
        /// </summary>
        public virtual void SaveToStream(Borland.Vcl.Classes.TStream Stream) { WriteStream(Stream, false); }

        public void SaveToStreamEx(Borland.Vcl.Classes.TStream Stream) { WriteStream(Stream, true); }

        public void Stop()
        {
            // Calling sndPlaySound with a null sound stops playback. It runs before FreePtr so the
            // buffer is not released while still being played.
            Borland.Vcl.MMSystem.Unit.sndPlaySound(System.IntPtr.Zero, 4);
            FreePtr();
        }

        [Browsable(false)]
        public ushort Bits { get { return GetBits(); } }

        [Browsable(false)]
        public TLMDChannelMode ChannelMode { get { return GetChannelMode(); } }

        [Browsable(false)]
        public bool Empty { get { return GetEmpty(); } }

        [Browsable(false)]
        public TLMDWaveFormat Format { get { return GetFormat(); } }

        [Browsable(false)]
        public TLMDWaveInfo Info { get { return GetInfo(); } }

        /// <summary>
        /// Returns the owned stream itself, which may be null. Changes made through it bypass
        /// Change.
        /// </summary>
        [Browsable(false)]
        public Borland.Vcl.Classes.TMemoryStream MemoryWave { get { return FMemoryWave; } }

        [Browsable(false)]
        public int SampleRate { get { return GetSampleRate(); } }

        /// <summary>
        /// 0 when the wave is empty; otherwise the full byte length including the header.
        /// </summary>
        [Browsable(false)]
        public int Size { get { return GetSize(); } }

        #region WaveClassFactory
        [ComVisible(false), CLSCompliant(false)]
        public partial class WaveClassFactory : TLMDObject.ObjectFactory
        {
            public static new WaveClassFactory Instance;

            public WaveClassFactory()
            {
                FInstanceTypeHandle = typeof(TLMDWave).TypeHandle;
                FClassParent = TLMDObject.ObjectFactory.Instance;
            }

            static WaveClassFactory() { Instance = new WaveClassFactory(); }
            public override object CreateInstance() { return new TLMDWave(); }
            /// <summary>
            /// Builds the wave by loading the named file through the file constructor.
            /// </summary>
            public virtual object CreateFromFile([In] string FileName, [In, DefaultParameterValue((LoadOptions)0)] LoadOptions Options) { return new TLMDWave(FileName, Options); }
        }
        #endregion
    }
}

/*
 * Keeps a block of unmanaged region data together with three border bitmaps, and writes them to or
 * reads them from a VCL stream. FRegionData and FDataSize belong together: GetMem allocates
 * FDataSize bytes, FreeMem releases the block and zeroes both, and GetRegionData fills the block
 * from a Windows region handle. DefineProperties registers four binary properties. Their read and
 * write methods move the region bytes through a managed byte array, and they store each bitmap
 * after a one-byte compression flag. Assign copies another mask's region bytes and bitmaps by
 * content, and Dispose frees the bitmaps and the unmanaged block once.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl.Types;
using Borland.Vcl.Graphics;
using Borland.Vcl.Windows;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Menus;
using Borland.Vcl.Controls;
using Borland.Vcl.Buttons;
using Borland.Vcl;
using Borland.Vcl.Classes;

using ZALNETOR.Vcl.ZALNETORObject;
namespace ZALNETOR.Vcl.ZALNETORRegionMask
{
  //************************************************************************//
  // class TLMDRegionMask
  //************************************************************************//
  /// Data container to store region data stuff like borders
	public partial class TLMDRegionMask : TLMDObject, IDisposable
	{
	  [ComVisible(false)]
	  [CLSCompliant(false)]
	  public new partial class RegionMaskClassInfo : TLMDObject.ObjectFactory
	  { // thread safe class factory
      public static RegionMaskClassInfo ClassRef;

      public RegionMaskClassInfo() : base()
      {
        FInstanceTypeHandle = typeof(TLMDRegionMask).TypeHandle;
        FClassParent        = TLMDObject.ObjectFactory.Instance;
      }

      static RegionMaskClassInfo() // class initializer
      {
        ClassRef = new RegionMaskClassInfo();
        RuntimeHelpers.RunClassConstructor( typeof( TLMDRegionMask ).TypeHandle );
      }
      public override Object CreateInstance() { return new TLMDRegionMask(); }

	  } // class TLMDRegionMask.RegionMaskClassInfo

    // fields
    internal IntPtr FRegionData;
    /// <summary>
    /// Byte count of the block at FRegionData; 0 means no region data is held.
    /// </summary>
    internal int FDataSize;
    internal TBitmap FBmp, FBmpUp, FBmpDn;
    /// <summary>
    /// One flag shared by all three bitmaps: it is written before each one and overwritten by each
    /// read, so after loading it holds the flag of the last bitmap read.
    /// </summary>
    internal bool FCompressed;
    internal ZALNETORGraph.TLMDSavePixelFormat FPixelFormat;

    // privates
    internal void SetRegionData(IntPtr aValue)
    {
      // Only replaces the pointer; the block held before is not released and FDataSize is left as
      // it is, so the caller must keep the size consistent with the new block.
      FRegionData = aValue;
    }

    internal void SetDataSize(int aValue)
    {
      FDataSize = aValue;
    }

    /// <summary>
    /// Copies the given bitmap's contents into the owned bitmap with Assign instead of storing the
    /// reference; an index above 2 is ignored.
    /// </summary>
    internal void SetBorderBmp(int index, TBitmap aValue)
    {
      switch (index)
      {
      case(0) : FBmp.Assign(aValue); break;
      case (1) : FBmpUp.Assign(aValue); break;
      case (2) : FBmpDn.Assign(aValue); break;
      }
    }

    internal void ReadRegionData(TStream Reader)
    {
      // FDataSize must already hold the stored size here, because it fixes both the allocation and
      // the number of bytes read.
      GetMem();
      byte[] Buffer = null;

      {
        // Buffer is still null, so this block only yields a zero-filled array of FDataSize bytes,
        // or an empty array if the size is negative.
        byte[] tmp = Buffer; int size = FDataSize; 
        byte[] r;
        int nlen;

        nlen = size;
        if (nlen < 0)
        {
          nlen = 0;
        }
        r = new byte[(int)nlen];
        if ((size > 0) && (tmp != null))
        {
          int ncopy;
          ncopy = tmp.Length;
          if (ncopy > size)
          {
            ncopy = size;
          }
          if (ncopy > 0)
          {
            Array.Copy(tmp, r, ncopy);
          }
        }
        Buffer = r;
      }
      Reader.ReadBuffer(Buffer, FDataSize);
      // Moves the bytes read from the stream into the unmanaged block just allocated.
      Marshal.Copy(Buffer, 0, FRegionData, FDataSize);
    }

    internal void ReadBitmap(TStream Stream)
    {
      if (FBmp == null)
      {
        FBmp = new TBitmap();
      }
      // A nonzero flag byte selects the compressed format for the bitmap that follows it in the
      // stream.
      FCompressed = ZALNETORStreamUtils.Unit.stReadByte(Stream) != 0;
      ZALNETORStreamUtils.Unit.stReadBitmap(Stream, FBmp, FCompressed);
    }

    internal void ReadUpBitmap(TStream Stream)
    {
      if (FBmpUp == null)
      {
        FBmpUp = new TBitmap();
      }
      FCompressed = ZALNETORStreamUtils.Unit.stReadByte(Stream) != 0;
      ZALNETORStreamUtils.Unit.stReadBitmap(Stream, FBmpUp, FCompressed);
    }

    internal void ReadDnBitmap(TStream Stream)
    {
      if (FBmpDn == null)
      {
        FBmpDn = new TBitmap();
      }
      FCompressed = ZALNETORStreamUtils.Unit.stReadByte(Stream) != 0;
      ZALNETORStreamUtils.Unit.stReadBitmap(Stream, FBmpDn, FCompressed);
    }

    internal void WriteRegionData(TStream Writer)
    {
      byte[] Buffer = null;

      {
        byte[] tmp = Buffer; int size = FDataSize; 
        byte[] r;
        int nlen;

        nlen = size;
        if (nlen < 0)
        {
          nlen = 0;
        }
        r = new byte[(int)nlen];
        if ((size > 0) && (tmp != null))
        {
          int ncopy;
          ncopy = tmp.Length;
          if (ncopy > size)
          {
            ncopy = size;
          }
          if (ncopy > 0)
          {
            Array.Copy(tmp, r, ncopy);
          }
        }
        Buffer = r;
      }
      // Copies FDataSize bytes out of the unmanaged block into the managed array so they can be
      // written to the stream.
      Marshal.Copy(FRegionData, Buffer, 0, FDataSize);
      Writer.WriteBuffer(Buffer, FDataSize);
    }

    internal void WriteBitmap(TStream Stream)
    {
      // The flag byte comes first so the matching read method knows how to decode the bitmap.
      ZALNETORStreamUtils.Unit.stWriteByte(Stream, FCompressed ? (byte)1 : (byte)0);
      ZALNETORStreamUtils.Unit.stWriteBitmap(Stream, FBmp, FCompressed, -1);
    }

    internal void WriteUpBitmap(TStream Stream)
    {
      ZALNETORStreamUtils.Unit.stWriteByte(Stream, FCompressed ? (byte)1 : (byte)0);
      ZALNETORStreamUtils.Unit.stWriteBitmap(Stream, FBmpUp, FCompressed, -1);
    }

    internal void WriteDnBitmap(TStream Stream)
    {
      ZALNETORStreamUtils.Unit.stWriteByte(Stream, FCompressed ? (byte)1 : (byte)0);
      ZALNETORStreamUtils.Unit.stWriteBitmap(Stream, FBmpDn, FCompressed, -1);
    }

    protected internal override void DefineProperties(TFiler Filer)
    {
      base.DefineProperties(Filer);

      // Each property is written only when its test holds: region data when FDataSize is nonzero,
      // and each bitmap when it is not empty.
      Filer.DefineBinaryProperty("RegionData", ReadRegionData,
        WriteRegionData, FDataSize != 0);
      Filer.DefineBinaryProperty("BorderBmp", ReadBitmap,
        WriteBitmap, FBmp.Empty == false);
      Filer.DefineBinaryProperty("BorderUpBmp", ReadUpBitmap,
        WriteUpBitmap, FBmpUp.Empty == false);
      Filer.DefineBinaryProperty("BorderDnBmp", ReadDnBitmap,
        WriteDnBitmap, FBmpDn.Empty == false);

    }

	  // constructors and destructors
    /// <summary>
    /// Constructor for TLMDRegionMask
    /// </summary>
    public TLMDRegionMask()
      : base()
    {
      // All three bitmaps exist from construction on, so DefineProperties and Assign use them
      // without null checks.
      FBmp = new TBitmap();
      FBmpUp = new TBitmap();
      FBmpDn = new TBitmap();
      FDataSize = 0;
      FRegionData = IntPtr.Zero;
      FCompressed = false;
    }

	  // public methods

    /// <summary>
    /// Destructor for TLMDRegionMask
    /// </summary>
    public virtual void Dispose()
    {
      // Disposed_ makes a second Dispose call do nothing.
      if (Disposed_ == false)
      {
      //do the cleanup
        if (FBmpUp != null)
        {
          FBmpUp.Free();
        }
        if (FBmpDn != null)
        {
          FBmpDn.Free();
        }
        // Releases the unmanaged region block and resets the size to 0.
        FreeMem();
        FBmp.Free();

        // set internal flag for double destruction check
        Disposed_ = true;
      }
    }

    public override void Assign(MarshalByRefObject Source)
    {
      TLMDRegionMask m;
      byte[] buf=null;

      if (Object.Equals(Source, this)) { return; }
			
      if (Source is TLMDRegionMask)
      {
        // FreeMem also sets FDataSize to 0. If the source holds no region data, this mask stays
        // empty; the bitmaps and flag are copied either way.
        FreeMem();
        m = Source as TLMDRegionMask;
        if (m.RegionDataSize > 0)
        {
          FDataSize = m.RegionDataSize;
          GetMem();
          if (FDataSize > 0)
          {
            {
              byte[] tmp = buf; int size = FDataSize; 
              byte[] r;
              int nlen;

              nlen = size;
              if (nlen < 0)
              {
                nlen = 0;
              }
              r = new byte[(int)nlen];
              if ((size > 0) && (tmp != null))
              {
                int ncopy;
                ncopy = tmp.Length;
                if (ncopy > size)
                {
                  ncopy = size;
                }
                if (ncopy > 0)
                {
                  Array.Copy(tmp, r, ncopy);
                }
              }
              buf = r;
            }
            // The region bytes pass through a managed array of FDataSize bytes, first out of the
            // source's block and then into the block from GetMem, so this mask gets its own copy.
            Marshal.Copy(m.RegionData, buf, 0, FDataSize);
            Marshal.Copy(buf, 0, FRegionData, FDataSize);
          }
        }
        // Bitmaps are copied by content into this mask's own bitmaps.
        FBmp.Assign(m.BorderBmp);
        FBmpUp.Assign(m.BorderUpBmp);
        FBmpDn.Assign(m.BorderDnBmp);
        FCompressed = m.Compressed;
       return;
      }
      base.Assign(Source);
    }

    public void CreateBorderUpBmp()
    {
    
      // Creates the bitmap only when it is missing and leaves an existing one untouched.
      if (FBmpUp == null)
      {
        FBmpUp = new TBitmap();
      }
    }

    public void CreateBorderDnBmp()
    {
            
      if (FBmpDn == null)
      {
        FBmpDn = new TBitmap();
      }
    }

    public void GetMem()
    {
            
      // Allocates a block sized by the current FDataSize, so the size must be set first; the
      // pointer held before is replaced here, not released.
      FRegionData = Unit.AllocRegionData(FDataSize);
    }

    public void FreeMem()
    {
            
      ZALNETORRegionMask.Unit.FreeRegionData(FRegionData);
      FRegionData = IntPtr.Zero;
      FDataSize = 0;
    }

    public void GetRegionData([HRGN] uint frh)
    {
            
      // Copies the region's data into the held block, which GetMem must already have allocated
      // with FDataSize bytes.
      Borland.Vcl.Windows.Unit.GetRegionData(frh, (uint)FDataSize,
        FRegionData);
    }
  
	  // published properties

    /// rgn data
    [Browsable(false)]
    public IntPtr RegionData
    {
      get { return FRegionData; }
      set { SetRegionData(value); }
    }

    /// border bitmap
    [Browsable(false)]
    public TBitmap BorderBmp
    {
      get { return FBmp; }
      set { SetBorderBmp(0, value); }
    }

    /// border bitmap for goUpBmp.
    [Browsable(false)]
    public TBitmap BorderUpBmp
    {
      get { return FBmpUp; }
      set { SetBorderBmp(1, value); }
    }

    /// border bitmap for goDownBmp
    [Browsable(false)]
    public TBitmap BorderDnBmp
    {
      get { return FBmpDn; }
      set { SetBorderBmp(2, value); }
    }

    [Browsable(true)]
    [DefaultValue(0)]
    /// region data size, do not set directly.
    public int RegionDataSize
    {
      get { return FDataSize; }
      // Setting this only records the number; it neither allocates nor frees the block.
      set { SetDataSize(value); }
    }

    [Browsable(true)]
    [DefaultValue(false)]
    /// compress stuff or not
    public bool Compressed
    {
      get { return FCompressed; }
      set { FCompressed = value; }
    }

    [Browsable(true)]
    [DefaultValue(ZALNETORGraph.TLMDSavePixelFormat.spfDefault)]
    /// Needed for low resolution Pocket PC
    public ZALNETORGraph.TLMDSavePixelFormat PixelFormat
    {
      get { return FPixelFormat; }
      set { FPixelFormat = value; }
    }

  
  } // TLMDRegionMask



} // ZALNETOR.Vcl.ZALNETORRegionMask

/*
 * Colour types. TLMDStepRGB packs three bytes. TLMDRGB keeps a colour both as a four-byte array
 * and as an int, and keeps the two in step. SetValue writes one byte and then rebuilds FAll from
 * the array. SetAll stores the int and copies its bytes into the array.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace ZALNETOR.Vcl.ZALNETORBmp
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct TLMDStepRGB
	{
		public byte Red;

		public byte Green;
		
		public byte Blue;
    }

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct TLMDRGB
	{
		internal int FAll;
		/// <summary>
		/// Null in a default struct, so __Initialize__ must run before any access. A struct copy
		/// shares this array until CopyComponents is called.
		/// </summary>
		internal byte[] FComponents;

    	public byte GetValue([In] int Index)
    	{
			return FComponents[Index];
		}
		
		public void SetValue([In] int Index, [In] byte Value)
		{
			FComponents[Index] = Value;
	  		// Byte order follows BitConverter: on a little-endian machine index 0 (Red) is the low
	  		// byte, so Red=1, the rest 0, gives All=1.
	  		FAll = BitConverter.ToInt32(FComponents, 0);
		}
		
		public void SetAll([In] int AValue)
		{
			// Equal values return early. The bytes already match FAll, because every write updates
			// both.
			if (AValue != FAll)
			{	
    			FAll = AValue;
    			byte[] Arr = BitConverter.GetBytes(FAll);
    			int count = Arr.Length;
    			byte[] A = FComponents;
    			if (count > 4)
    				count = 4;
   				Array.Copy(Arr, A, count);
			}
		}

		[Browsable(false)]
		public byte Red
		{
			get
			{
				return GetValue(0);
			}
			[param: In]
			set
			{
				SetValue(0, value);
			}
		}

		[Browsable(false)]
		public byte Green
		{
			get
			{
				return GetValue(1);
			}
			[param: In]
			set
			{
				SetValue(1, value);
			}
		}

		[Browsable(false)]
		public byte Blue
		{
			get
			{
				return GetValue(2);
			}
			[param: In]
			set
			{
				SetValue(2, value);
			}
		}
		
		[Browsable(false)]
		public byte further
		{
			get
			{
				return GetValue(3);
			}
			[param: In]
			set
			{
				SetValue(3, value);
			}
		}

		[Browsable(false)]
		public int All
		{
			get
			{
				return FAll;
			}
			[param: In]
			set
			{
				SetAll(value);
			}
		}
		
		public void __Initialize__()
		{
			FComponents = new byte[4];
		}

		public void CopyComponents()
		{
			FComponents = (byte[])FComponents.Clone();
		}
	}
}

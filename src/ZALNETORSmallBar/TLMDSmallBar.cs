/*
 * Settings for a segmented bar meter: segment count, horizontal and vertical gaps, colour and an
 * autosize flag. Each setter stores its value and calls Change only on a real change. GetBarExtend
 * turns a total width or height into the length of one segment.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Delphi;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;
namespace ZALNETOR.Vcl.ZALNETORSmallBar
{
	public partial class TLMDSmallBar : ZALNETOR.Vcl.ZALNETORObject.TLMDObject
	{
		private bool FAutosize;
		private byte FBarCount;
		private byte FHSpace;
		private byte FVSpace;
		private Borland.Vcl.Graphics.TColor FColor;

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class SmallBarFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
		{
			public static new SmallBarFactory Instance;

			public SmallBarFactory() : base()
			{
				FInstanceTypeHandle = typeof(TLMDSmallBar).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}

			static SmallBarFactory()
			{
				Instance = new ZALNETOR.Vcl.ZALNETORSmallBar.TLMDSmallBar.SmallBarFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDSmallBar).TypeHandle);
			}

			public override object CreateInstance()
			{
				return new TLMDSmallBar();
			}
		}

		internal void SetAutosize(bool aValue)
		{
			if (aValue != FAutosize)
			{
				FAutosize = aValue;
				Change();
			}
		}

		/// <summary>
		/// Index 0 is BarCount, 1 is HSpace and 2 is VSpace. An unchanged value returns before
		/// Change.
		/// </summary>
		internal void SetByte(int Index, byte aValue)
		{
			switch (Index)
			{
				case 0:
					if (FBarCount == aValue)
						return;
					FBarCount = aValue;
					break;
				case 1:
					if (FHSpace == aValue)
						return;
					FHSpace = aValue;
					break;
				case 2:
					if (FVSpace == aValue)
						return;
					FVSpace = aValue;
					break;
				// An unknown index changes no field but still falls through to the Change call
				// below.
				default:
					break;
			}

			Change();
		}

		internal void SetColor(Borland.Vcl.Graphics.TColor aValue)
		{
			if (aValue != FColor)
			{
				FColor = aValue;
				Change();
			}
		}

		/// <summary>
		/// The defaults are 10 segments, 3-pixel gaps, navy and autosize on.
		/// </summary>
		public TLMDSmallBar()
		{
			FBarCount = 10;
			FHSpace = 3;
			FVSpace = 3;
			FColor = unchecked(Borland.Vcl.Graphics.TColor.clNavy);
			FAutosize = true;
		}

		/// <summary>
		/// All five fields are copied directly, followed by one Change instead of one per field.
		/// Other source types go to the base Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (!object.Equals(Source, this))
			{
				if (Source is TLMDSmallBar)
				{
					FBarCount = (Source as TLMDSmallBar).BarCount;
					FHSpace = (Source as TLMDSmallBar).HSpace;
					FVSpace = (Source as TLMDSmallBar).VSpace;
					FColor = (Source as TLMDSmallBar).BarColor;
					FAutosize = (Source as TLMDSmallBar).AutoSize;
					Change();
				}
				else
					base.Assign(Source);
			}
		}

		/// <summary>
		/// Every segment is charged one gap, and the remaining space is split evenly and floored.
		/// Any other direction returns 0.
		/// </summary>
		public int GetBarExtend(ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection Direction, int w, int h)
		{
			int Result = 0;
			switch (Direction)
			{
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdHorizontal:
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdHorizontalReverse:
					// Example: w = 100, BarCount = 10, HSpace = 3 gives (100 - 30) / 10 = 7. With
					// w = 20 the result is floor(-10 / 10) = -1, so the result can go negative.
					Result = (int)Math.Floor((w - FBarCount * FHSpace) / (System.Double)(unchecked((System.UInt32)FBarCount)));
					break;
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdVertical:
				case ZALNETOR.Vcl.ZALNETORGraph.TLMDMeterDirection.mdVerticalReverse:
					Result = (int)Math.Floor((h - FBarCount * FVSpace) / (System.Double)(unchecked((System.UInt32)FBarCount)));
					break;
				default:
					break;
			}

			return Result;
		}

		[System.ComponentModel.DefaultValue((short)-1)]
		[System.ComponentModel.Browsable(true)]
		public bool AutoSize
		{
			get
			{
				return FAutosize;
			}

			set
			{
				SetAutosize(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(8388608)]
		public Borland.Vcl.Graphics.TColor BarColor
		{
			get
			{
				return FColor;
			}

			set
			{
				SetColor(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)10)]
		public byte BarCount
		{
			get
			{
				return FBarCount;
			}

			set
			{
				SetByte(0, value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)3)]
		public byte HSpace
		{
			get
			{
				return FHSpace;
			}

			set
			{
				SetByte(1, value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)3)]
		public byte VSpace
		{
			get
			{
				return FVSpace;
			}

			set
			{
				SetByte(2, value);
			}
		}

		static TLMDSmallBar()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSmallBar.Unit).TypeHandle);
		}

	}
}

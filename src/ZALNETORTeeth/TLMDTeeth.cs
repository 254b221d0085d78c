/*
 * Stores the settings for a row of teeth: count, direction, width, height and two flags, Offset
 * and SetPerCount. The boolean and integer properties share the indexed setters SetBoolean and
 * SetInteger, which return early on an unchanged value and otherwise store it and call Change.
 * Assign copies all six values from another TLMDTeeth and signals once. Defaults are count 10,
 * direction tdRight, width 10, height 0 and both flags true.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.ZALNETORTeeth
{
	
	public partial class TLMDTeeth : TLMDObject
	{
		internal TLMDTeethCount FCount;
		internal TLMDDirection FDirection;
		internal int FHeight;
		internal bool FOffset;
		internal bool FSetPerCount;
		internal int FWidth;

		/// <summary>
		/// Index 0 is Offset and 1 is SetPerCount. Any other index stores nothing but still calls
		/// Change.
		/// </summary>
		internal void SetBoolean(int Index, bool aValue)
		{
			switch (Index)
			{
				case 0:
					if (aValue == FOffset)
						return;
					FOffset = aValue;
					break;
				case 1:
					if (aValue == FSetPerCount)
						return;
					FSetPerCount = aValue;
					break;
			}
			Change();
		}

		internal void SetCount(TLMDTeethCount aValue)
		{
			if (aValue != FCount)
			{
				FCount = aValue;
				Change();
			}
		}

		internal void SetDirection(TLMDDirection aValue)
		{
			if (aValue != FDirection)
			{
				FDirection = aValue;
				Change();
			}
		}

		/// <summary>
		/// Index 0 is the width and 1 the height. There is no range check, so negative values are
		/// stored too.
		/// </summary>
		internal void SetInteger(int Index, int aValue)
		{
			switch (Index)
			{
				case 0:
					if (aValue == FWidth)
						return;
					FWidth = aValue;
					break;
				case 1:
					if (aValue == FHeight)
						return;
					FHeight = aValue;
					break;
			}
			Change();
		}

		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class TeethClassInfo : TLMDObject.ObjectFactory
		{
			public static new TeethClassInfo Instance;

			public TeethClassInfo()
			{
				FInstanceTypeHandle = typeof(TLMDTeeth).TypeHandle;
				FClassParent = TLMDObject.ObjectFactory.Instance;
			}

			static TeethClassInfo()
			{
				Instance = new TeethClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDTeeth).TypeHandle);
			}

			public override System.Object CreateInstance()
			{
				return new TLMDTeeth();
			}
		}

		public TLMDTeeth()
		{
			FCount = (TLMDTeethCount)10;
			FDirection = TLMDDirection.tdRight;
			FOffset = true;
			FSetPerCount = true;
			FWidth = 10;
			FHeight = 0;
		}

		/// <summary>
		/// Assigning to itself does nothing; other source types go to the base Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (!Object.Equals(Source, this))
				if (Source is TLMDTeeth)
			{
				FDirection = (Source as TLMDTeeth).Direction;
				FCount = (Source as TLMDTeeth).Count;
				FWidth = (Source as TLMDTeeth).Width;
				FHeight = (Source as TLMDTeeth).Height;
				FSetPerCount = (Source as TLMDTeeth).SetPerCount;
				FOffset = (Source as TLMDTeeth).Offset;
				Change();
			}
			else
				base.Assign(Source);
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)10)]
		public TLMDTeethCount Count
		{
			get
			{
				return FCount;
			}
			set
			{
				SetCount(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TLMDDirection Direction
		{
			get
			{
				return FDirection;
			}
			set
			{
				SetDirection(value);
			}
		}

		/// <summary>
		/// Height maps to index 1 of SetInteger, while Width maps to index 0.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue(0)]
		public int Height
		{
			get
			{
				return FHeight;
			}
			set
			{
				SetInteger(1, value);
			}
		}
		
		/// <summary>
		/// The short -1 default stands for true, the value the constructor sets.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)-1)]
		public bool Offset
		{
			get
			{
				return FOffset;
			}
			set
			{
				SetBoolean(0, value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)-1)]
		public bool SetPerCount
		{
			get
			{
				return FSetPerCount;
			}
			set
			{
				SetBoolean(1, value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue(10)]
		public int Width
		{
			get
			{
				return FWidth;
			}
			set
			{
				SetInteger(0, value);
			}
		}

		static TLMDTeeth()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

	}
}

/*
 * Holds the settings for drawing a shape: its kind, a rounding percent and a square flag, plus an
 * owned bevel, brush and shadow. The constructor creates those three sub-objects and sets their
 * change handlers to GetChange. Their setters copy the incoming value with Assign rather than
 * replacing the reference, so the owned instances stay the ones wired to this object and freed by
 * Dispose. The scalar setters call Change only when the value really differs.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORSimpleBevel;
using ZALNETOR.Vcl.ZALNETORShadow;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.ZALNETORShape
{
	
	public partial class TLMDShape : TLMDObject, IDisposable
	{
		internal TLMDSimpleBevel FBevel;
		internal TBrush FBrush;
		internal TLMDPercent FRoundPercent;
		internal TLMDShadow FShadow;
		internal TLMDShapeType FShape;
		internal bool FSquare;

		/// <summary>
		/// Copies into the owned bevel; the caller keeps ownership of aValue.
		/// </summary>
		internal void SetBevel(TLMDSimpleBevel aValue)
		{
			FBevel.Assign(aValue);
		}

		internal void SetBrush(TBrush aValue)
		{
			FBrush.Assign(aValue);
		}

		internal void SetRoundPercent(TLMDPercent aValue)
		{
			if (FRoundPercent != aValue)
			{
				FRoundPercent = aValue;
				Change();
			}
		}

		internal void SetShadow(TLMDShadow aValue)
		{
			FShadow.Assign(aValue);
		}

		internal void SetShape(TLMDShapeType aValue)
		{
			if (aValue != FShape)
			{
				FShape = aValue;
				Change();
			}
		}

		internal void SetSquare(bool aValue)
		{
			if (aValue != FSquare)
			{
				FSquare = aValue;
				Change();
			}
		}

		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class ShapeClassInfo : TLMDObject.ObjectFactory
		{
			public static new ShapeClassInfo Instance;

			public ShapeClassInfo()
			{
				FInstanceTypeHandle = typeof(TLMDShape).TypeHandle;
				FClassParent = TLMDObject.ObjectFactory.Instance;
			}

			static ShapeClassInfo()
			{
				Instance = new ShapeClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDShape).TypeHandle);
			}

			public override System.Object CreateInstance()
			{
				return new TLMDShape();
			}
		}

		public TLMDShape()
		{
			// Defaults are a rectangle with a rounding of 33 percent and no square constraint.
			FRoundPercent = (TLMDPercent)33;
			FShape = TLMDShapeType.stRectangle;
			FSquare = false;
			FShadow = new TLMDShadow();
			FShadow.set_OnChange(GetChange);
			FBevel = new TLMDSimpleBevel();
			FBevel.set_OnChange(GetChange);
			FBrush = new TBrush();
			FBrush.OnChange = GetChange;
		}

		/// <summary>
		/// Handlers are cleared before each Free, so no freed sub-object is still linked to this
		/// shape. Disposed_ keeps a second call from freeing them again.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FBevel.set_OnChange(null);
				FBrush.OnChange = null;
				FShadow.set_OnChange(null);
				FBevel.Free();
				FBrush.Free();
				FShadow.Free();
				Disposed_ = true;
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TLMDSimpleBevel Bevel
		{
			get
			{
				return FBevel;
			}
			set
			{
				SetBevel(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TBrush Brush
		{
			get
			{
				return FBrush;
			}
			set
			{
				SetBrush(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)33)]
		public TLMDPercent RoundPercent
		{
			get
			{
				return FRoundPercent;
			}
			set
			{
				SetRoundPercent(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		public TLMDShadow Shadow
		{
			get
			{
				return FShadow;
			}
			set
			{
				SetShadow(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)1)]
		public TLMDShapeType Shape
		{
			get
			{
				return FShape;
			}
			set
			{
				SetShape(value);
			}
		}

		[System.ComponentModel.BrowsableAttribute(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool Square
		{
			get
			{
				return FSquare;
			}
			set
			{
				SetSquare(value);
			}
		}

		static TLMDShape()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

	}
}

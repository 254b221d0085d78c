/*
 * Provides a label sub-component that its owning control creates and keeps as part of itself: the
 * label names itself, takes the owner's name as its caption and is streamed together with the
 * owner. Size changes made through its Width and Height setters, and bounds corrections made after
 * autosizing, are reported by sending message 0xB0D9 to an owning windowed control. The internal
 * Get and Set helpers back the republished properties. stored_FocusControl leaves the focus
 * control out of the stream when it is the owner itself.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORCustomSimpleLabel;
using ZALNETOR.Vcl.ZALNETORBaseLabel;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORGraph;
namespace ZALNETOR.Vcl.ZALNETORBoundLabel
{
	/// <summary>
	/// A special label used to bind labels to other controls
	/// </summary>
	public class TLMDBoundLabel : ZALNETOR.Vcl.ZALNETORCustomSimpleLabel.TLMDCustomSimpleLabel
	{
		/// <summary>
		/// Bit masks that are combined as 1 | 2 = 3 and tested against ComponentState; while either
		/// bit is set, the owner is not notified.
		/// </summary>
		private const int csLoading = 1;
		private const int csReading = 2;

		internal int GetTop()
		{
			return base.Top;
		}


		internal int GetLeft()
		{
			return base.Left;
		}


		internal int GetWidth()
		{
			return base.Width;
		}


		internal int GetHeight()
		{
			return base.Height;
		}


		internal void SetWidth([In]int Value)
		{
			base.Width = Value;
			// The owner is notified only when the label does not size itself, neither mask bit is
			// set and the owner is a windowed control. SendMessage runs synchronously, so the
			// owner handles 0xB0D9 before this setter returns.
			if (!AutoSize && (0 == ((int)TComponentHelper.get_ComponentState(this) & (csLoading | csReading))) && TComponentHelper.get_Owner(this) is TWinControl) Borland.Vcl.Windows.Unit.SendMessage((TComponentHelper.get_Owner(this) as TWinControl).Handle, 0xB0D9, 0, 0);
		}


		internal void SetHeight([In]int Value)
		{
			base.Height = Value;
			// Same notification rule as SetWidth, applied after the height has changed.
			if (!AutoSize && (0 == ((int)TComponentHelper.get_ComponentState(this) & (csLoading | csReading))) && TComponentHelper.get_Owner(this) is TWinControl) Borland.Vcl.Windows.Unit.SendMessage((TComponentHelper.get_Owner(this) as TWinControl).Handle, 0xB0D9, 0, 0);
		}


		internal bool IsNotParent()
		{
			// Uses object.Equals, so a null FocusControl with a non-null owner counts as not the
			// parent.
			return !object.Equals(FocusControl , TComponentHelper.get_Owner(this));
		}


		internal TAnchors GetAnchors()
		{
			return base.Anchors;
		}


		internal TSizeConstraints GetConstraints()
		{
			return base.Constraints;
		}


		public override void CorrectBounds()
		{
			base.CorrectBounds();
			// Unlike the size setters, this check ignores AutoSize but also needs the owner to
			// already have a window handle. The base pass runs first, so the owner is told only
			// after the bounds have been corrected.
			if (((csLoading | csReading) & (int)TComponentHelper.get_ComponentState(this)) == 0 && TComponentHelper.get_Owner(this) is TWinControl && (TComponentHelper.get_Owner(this) as TWinControl).HandleAllocated()) Borland.Vcl.Windows.Unit.SendMessage((TComponentHelper.get_Owner(this) as TWinControl).Handle, 0xB0D9, 0, 0);
		}


		public TLMDBoundLabel(Component AOwner) : base(AOwner)
		{
			// The fixed name together with SetSubComponent(true) streams the label as a
			// sub-component inside its owner. The caption starts as the owner's Name, or keeps the
			// base default when no owner is given.
			Name = "SubLabel";
			Alignment = TLMDAlignment.agCenterLeft;
			this.SetSubComponent(true);
			if (AOwner != null) Caption = TComponentHelper.get_Name(AOwner);
		}

		/// <summary>
		/// Republished with default value 3 instead of the base declaration's 0; the constructor
		/// sets agCenterLeft.
		/// </summary>
		[Browsable(true)] 
		[DefaultValue((short)3)] 
		public TLMDAlignment Alignment
		{
			set
			{
				base.Alignment = value;
			}
			get 
			{
				return base.Alignment;
			}
		}

		[return:TCaption]
		public string get_Caption()
		{
			return base.Caption;
		}

		public void set_Caption([In][TCaption]string Value)
		{
			base.Caption = Value;
		}

		
		public bool stored_Caption()
		{
			return base.stored_Caption();
		}

		public TWinControl get_FocusControl()
		{
			return base.FocusControl;
		}


		public void set_FocusControl(TWinControl aValue)
		{
			base.FocusControl = aValue;
		}

		
		public bool stored_FocusControl()
		{
			// The focus control is written to the stream only when it is not the owner.
			return IsNotParent();
		}

        /////////////////////////////////////////////////
        // property Height
        // Description: Height of the component
        /////////////////////////////////////////////////
		[Browsable(true)] 
		public int Height
		{
			[param: In]
			set
			{
				// Routed through SetHeight so the owner notification rule applies.
				SetHeight(value);
			}
			get 
			{
				return GetHeight();
			}
		}
        /////////////////////////////////////////////////
        // property Left
        // Description: Left of the component
        /////////////////////////////////////////////////
		[Browsable(true)] 
		public int Left
		{
			// Left, Top, Anchors and Constraints are read-only in this class and return the base
			// values.
			get 
			{
				return GetLeft();
			}
		}
        /////////////////////////////////////////////////
        // property Top
        // Description: Top of the component
        /////////////////////////////////////////////////
		[Browsable(true)] 
		public int Top
		{
			get 
			{
				return GetTop();
			}
		}
        /////////////////////////////////////////////////
        // property Width
        // Description: Width of the component
        /////////////////////////////////////////////////
		[Browsable(true)] 
		public int Width
		{
			[param: In]
			set
			{
				// Routed through SetWidth so the owner notification rule applies.
				SetWidth(value);
			}
			get 
			{
				return GetWidth();
			}
		}

		[Browsable(true)] 
		public TAnchors Anchors
		{
			get 
			{
				return GetAnchors();
			}
		}

		[Browsable(true)] 
		public TSizeConstraints Constraints
		{
			get 
			{
				return GetConstraints();
			}
		}
	}
}

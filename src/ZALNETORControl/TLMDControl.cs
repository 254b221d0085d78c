/*
 * Graphic control base that adds update counting, bounds-change and mouse enter and exit events, a
 * themed-drawing switch and default ILMDBackground behaviour. GetChange is the shared repaint
 * point: it invalidates only when no BeginUpdate is open and the component is not loading, reading
 * or being destroyed. Window and component messages reach the mouse and theme handlers through
 * MessageMethod attributes. Subclasses override the virtual hooks, such as ControlSupportsXP,
 * BoundsChange, GetChange and the Back members, to change behaviour.
 */
using ZALNETOR.Vcl.intfZALNETORBackGround;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORBase;
using Borland.Vcl;
using System;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.intfZALNETORThemes;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Graphics;

namespace ZALNETOR.Vcl.ZALNETORControl
{
	public class TLMDControl : TGraphicControl, ILMDBackground, ILMDThemes
	{
	/// <summary>Class reference of TLMDControl.</summary>
	public class TLMDControlFactory : Borland.Delphi.System.ComponentClass
	{
		public static TLMDControlFactory Instance;

		public TLMDControlFactory()
		{
			FInstanceTypeHandle = typeof(TLMDControl).TypeHandle;
		}

		/// <summary>
		/// Builds the shared Instance and runs TLMDControl's class constructor, so the type is set
		/// up before the reference is used.
		/// </summary>
		static TLMDControlFactory()
		{
			Instance = new TLMDControlFactory();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDControl).TypeHandle);
		}

		public override object CreateInstance(System.ComponentModel.Component AOwner)
		{
			return new TLMDControl(AOwner);
		}
	}

		#region Consts
		/// <summary>
		/// Message numbers bound to the handlers below through their MessageMethod attributes.
		/// </summary>
		private const int CM_MOUSEENTER = 45075;
		private const int CM_MOUSELEAVE = 45076;
		private const int CM_LMDTHEMECHANGED = 45270;
		private const int WM_THEMECHANGED = 794;

		/// <summary>
		/// Bit masks tested against the value of TComponentHelper.get_ComponentState.
		/// </summary>
		private const int csLoading = 1;
		private const int csReading = 2;
		private const int csDestroying = 8;
		private const int csDesigning = 16;
		#endregion Consts

		#region Fields

		internal String FAbout;
		internal TLMDOnBoundsChangeEvent FOnBoundsChange;
		internal TNotifyEvent FOnMouseEnter;
		internal TNotifyEvent FOnMouseExit;
		/// <summary>
		/// Depth of open BeginUpdate calls; GetChange does not repaint while it is above zero.
		/// </summary>
		internal int FUpdateCount;
		/// <summary>
		/// Themed-drawing flag. UseXP honours it only when the control supports themes and the
		/// application uses XP themes.
		/// </summary>
		protected internal bool FXP;

        #endregion Fields
        
        #region Events
        [MessageMethod(CM_MOUSEENTER)]
		public virtual void CMMouseEnter(ref TMessage Message)
		{
			base.CMMouseEnter(ref Message);
			// Mouse enter and exit are not raised at design time.
			if (((int)TComponentHelper.get_ComponentState(this) & csDesigning) == 0)
				MouseEnter();
		}
		
		[MessageMethod(CM_MOUSELEAVE)]
		public virtual void CMMouseLeave(ref TMessage Message)
		{
			base.CMMouseLeave(ref Message);
			if (((int)TComponentHelper.get_ComponentState(this) & csDesigning) == 0)
				MouseExit();
		}

        [MessageMethod(CM_LMDTHEMECHANGED)]
		public virtual void CMLMDThemeChanged(ref TMessage Message)
		{
			DoThemeChanged();
		}
		
		[MessageMethod(WM_THEMECHANGED)]
		public virtual void WMThemeChanged(ref TMessage Message)
		{
			DoThemeChanged();
		}
		#endregion Events

		#region Constructor / Destructor
		public TLMDControl(System.ComponentModel.Component aOwner): base(aOwner)
		{
			FXP = false;
			FUpdateCount = 0;
		}

		public override void Destroy()
		{
			// Disposed_ makes repeated Destroy calls do nothing.
			if (Disposed_ == false)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		#endregion Constructor / Destructor

		#region Overriden
		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			TLMDBoundsChangeStates changed = default(TLMDBoundsChangeStates);
			// Rect stores the old Width and Height in Right and Bottom, which is why they are
			// compared with Width and Height below.
			TRect vR = Borland.Vcl.Types.Unit.Rect(Left, Top, Width, Height);
			base.SetBounds(ALeft, ATop, AWidth, AHeight);

			// Example: moving from (10,10,50,20) to (12,10,50,20) gives bcPos only, and a move
			// that also changes the width gives bcPos|bcSize. Nothing is reported while loading.
			if (Left != vR.Left || Top != vR.Top)
				changed = TLMDBoundsChangeStates.bcPos;
			if (Width != vR.Right || Height != vR.Bottom)
				changed |= TLMDBoundsChangeStates.bcSize;
			if (changed != default(TLMDBoundsChangeStates) &&
				((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0)
				BoundsChange(changed);
		}
		#endregion Overriden
		
		#region Publics / Protected / Privates
		protected internal virtual bool ControlSupportsXP()
		{
			return false;
		}

		/// <summary>
		/// Explicit interface member that forwards to the virtual method, so overrides also answer
		/// through ILMDThemes.
		/// </summary>
		bool ILMDThemes.ControlSupportsXP()
		{
			return ControlSupportsXP();
		}

		public void BeginUpdate()
		{
			FUpdateCount ++;
		}
		
		public bool IsUpdating()
		{
			return FUpdateCount > 0;
		}
		
		public void EndUpdate(bool repaint)
		{
			FUpdateCount--;
			// Only the call that brings the count to exactly zero can repaint, so with nested
			// pairs only the outermost EndUpdate(true) repaints.
			if (FUpdateCount == 0)
			{
				if (repaint)
					GetChange(null);
			}
		}
		
		protected internal override void Click()
		{
			base.Click();
		}
		
		protected internal bool UseXP()
		{
			bool vResult = false;
			// FXP is honoured only when both checks pass; otherwise the result is false whatever
			// FXP holds.
			if (ControlSupportsXP() && ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.UseXPThemes)
				vResult = FXP;
			return vResult;
		}
		
        protected internal virtual void DoThemeChanged()
        {
			// Controls without theme support are left alone on theme messages and CtlXP changes.
			if (ControlSupportsXP())
				Invalidate();
        }
		
		protected internal virtual void BoundsChange(TLMDBoundsChangeStates State)
		{
			if (FOnBoundsChange != null)
				FOnBoundsChange(this, State);
		}

		protected internal void DrawDashedFrame()
		{
			// Pen and brush are set on every call because the canvas keeps whatever the last
			// drawing left. The clear brush leaves the inside unfilled.
			TCanvas vC = Canvas;
			vC.Pen.Color = Borland.Vcl.Graphics.TColor.clBlack;
			vC.Pen.Width = 1;
			vC.Pen.Style = TPenStyle.psDash;
			vC.Pen.Mode = TPenMode.pmCopy;
			vC.Brush.Style = TBrushStyle.bsClear;
			vC.Rectangle(0, 0, Width, Height);
		}

		protected internal void FillControl()
		{
			// The clear pen makes the fill cover ClientRect with the control Color only.
			TCanvas vC = Canvas;
			vC.Brush.Style = TBrushStyle.bsSolid;
			vC.Brush.Color = Color;
			vC.Pen.Style = TPenStyle.psClear;
			vC.FillRect(ClientRect);
		}
		
		protected internal virtual void MouseEnter()
		{
			// A disabled control raises no enter or exit event.
			if (Enabled && (FOnMouseEnter != null))
				FOnMouseEnter(this);
		}
		
		protected internal virtual void MouseExit()
		{
			if (Enabled && (FOnMouseExit != null))
				FOnMouseExit(this);
		}
		
		protected internal virtual void GetChange(Object Sender)
		{
			// Invalidates only when no update is open and none of the loading, destroying or
			// reading bits is set.
			if ((FUpdateCount <= 0) &&
				((csLoading | csDestroying | csReading) & (int)TComponentHelper.get_ComponentState(this)) == 0)
				Invalidate();
		}
		
		protected internal virtual bool GetEmpty()
		{
			return true;
		}


        #region Properties

        protected internal String About
        {
			[return: ZALNETORBase.TLMDAboutVar]
        	get
        	{
        		return FAbout;
        	}
			[param: ZALNETORBase.TLMDAboutVar]
        	set
        	{
        		FAbout = value;
        	}
        }

		[Browsable(false)]
		protected internal event TLMDOnBoundsChangeEvent OnBoundsChange
		{
			// Each event holds one handler: add replaces any handler already set, and remove
			// clears it only when given that same delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnBoundsChange(value);
			}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                if ((object)get_OnBoundsChange() == (object)value)
                    set_OnBoundsChange(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TLMDOnBoundsChangeEvent get_OnBoundsChange()
        {
            return FOnBoundsChange;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnBoundsChange(TLMDOnBoundsChangeEvent Value)
        {
            FOnBoundsChange = Value;
        }

		[Browsable(false)]
		protected internal event TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnMouseEnter(value);
			}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                if ((object)get_OnMouseEnter() == (object)value)
                    set_OnMouseEnter(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnMouseEnter()
        {
            return FOnMouseEnter;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnMouseEnter(TNotifyEvent Value)
        {
            FOnMouseEnter = Value;
        }

		[Browsable(false)]
		protected internal event TNotifyEvent OnMouseExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnMouseExit(value);
			}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                if ((object)get_OnMouseExit() == (object)value)
                    set_OnMouseExit(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnMouseExit()
        {
            return FOnMouseExit;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected internal void set_OnMouseExit(TNotifyEvent Value)
        {
            FOnMouseExit = Value;
        }

		/// <summary>
		/// Themed drawing of this control; descendants publish it.
		/// </summary>
		protected internal bool CtlXP
		{
			get { return FXP; }
			// DoThemeChanged runs only on a real change, so setting the same value does not
			// invalidate.
			set
			{
				if (value != FXP)
				{
					FXP = value;
					DoThemeChanged();
				}
			}
		}

		bool ILMDThemes.CtlXP
		{
			get { return CtlXP; }
			set { CtlXP = value; }
		}
        #endregion Properties

        #region Properties Functions / Procedures


		#endregion Properties Functions / Procedures
		#endregion Publics / Protected / Privates
		
		public virtual TBitmap BackBitmap()
		{
			return ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmap(this);
		}
		
		public virtual bool BackBitmapCheck()
		{
			return ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackBitmapCheck(this);
		}
		
		public virtual bool BackDrawArea(TCanvas Canvas, [In] TRect dest, [In] TPoint src, [DefaultParameterValue((ushort)0)] ushort flags)
		{
			// Without a back bitmap nothing is drawn, yet true is still returned.
			if (BackBitmap() != null)
			{
				// The source point is mapped first, and a block the size of dest is copied from
				// that spot on the bitmap canvas.
				TPoint vSrcPos = BackMapPoint(src);
				Canvas.CopyRect(dest, BackBitmap().Canvas, Borland.Vcl.Types.Unit.Bounds(vSrcPos.X, vSrcPos.Y, dest.Right - dest.Left, dest.Bottom - dest.Top));
			}
			return true;
		}
		
		public virtual bool isTransparentSet()
		{
			return false;
		}
		
		public virtual TPoint BackMapPoint([In] TPoint aValue)
		{
			// Points are mapped only when ZALNETORBackMapPoint can be used; otherwise the point is
			// returned unchanged.
			if (BackBitmapCheck())
				return ZALNETOR.Vcl.intfZALNETORBackGround.Unit.ZALNETORBackMapPoint(this, aValue);
			else
				return aValue;
		}
		
		[return: HPALETTE]
		public virtual uint BackBitmapPalette()
		{
			// Defaults: no palette and no background controls (count 0, and null for any index).
			return 0;
		}
		
		public virtual void BackUpdate(){}
		
		public virtual TControl BackControl(int index)
		{
			return null;
		}
		
		public virtual int BackControlCount()
		{
			return 0;
		}
	}
}

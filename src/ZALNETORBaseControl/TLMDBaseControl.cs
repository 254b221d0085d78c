/*
 * Extends TLMDControl with an image list, a pair of list and image indexes, and a bitmap-effect
 * object, and repaints through GetChange when any of them changes. The constructor creates a
 * change link and the effect object and hooks their OnChange to GetIMLChange and GetChange.
 * SetImageList registers the link with the list, so changes to the list flow back here, and asks
 * for free notification, so Notification can drop the list when it is removed. DefineProperties
 * streams a container-held list reference through ReadIdent and WriteIdent, while stored_ImageList
 * keeps other lists on the ordinary ImageList property.
 */
using Borland.Vcl.Controls;
using ZALNETOR.Vcl.ZALNETORBitmapEffectObject;
using ZALNETOR.Vcl.ZALNETORCont;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using Borland.Delphi;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORControl;
using ZALNETOR.Vcl.ZALNETORBaseController;
using Borland.Delphi.System;
using Borland.Vcl.Types;
using System;

namespace ZALNETOR.Vcl.ZALNETORBaseControl
{
	public partial class TLMDBaseControl: TLMDControl
	{
		
		#region Consts
		/// <summary>
		/// Bit masks tested against the value of TComponentHelper.get_ComponentState.
		/// </summary>
		private const int csLoading = 1;
		private const int csDestroying = 8;
		#endregion Consts

		#region Fields
		internal int FIndex;
		internal int FListIndex;
		internal TLMDChangeLink FChangeLink;
		internal TLMDCustomImageList FImageList;
		internal TLMDBitmapEffectObject FBackFX;
		#endregion Fields

		#region Constructor / Destructor
		public TLMDBaseControl(System.ComponentModel.Component aOwner): base(aOwner)
		{
			FListIndex = 0;
			FIndex = 0;
			FImageList = null;
			
			// The change link and the effect object belong to this control and are freed in
			// Destroy.
			FChangeLink = new TLMDChangeLink();
			FBackFX = new TLMDBitmapEffectObject();
			FChangeLink.set_OnChange(new TNotifyEvent(GetIMLChange));
			FBackFX.set_OnChange(new TNotifyEvent(GetChange));
		}

		public override void Destroy()
		{
			// Disposed_ makes a second Destroy call do nothing.
			if (Disposed_ == false)
			{
				// Handlers are detached first, so any OnChange fired while these objects are freed
				// no longer reaches GetChange or GetIMLChange.
				FChangeLink.set_OnChange(null);
				FBackFX.set_OnChange(null);
				FBackFX.Free();
				FChangeLink.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		#endregion Constructor / Destructor

		#region Overriden
		public override void BackUpdate()
		{
			if (Visible)
			{
				// The repaint is skipped while loading, and it happens only when an override of
				// CheckOptimized returns true; the base version returns false. The buffer is
				// dropped whenever the control is visible.
				if (((int)TComponentHelper.get_ComponentState(this) & csLoading) == 0)
					if(CheckOptimized())
						GetChange(null);
				FBackFX.DestroyBuffer();
			}
		}
		#endregion Overriden
		
		#region Publics / Protected / Privates
		/// <summary>
		/// Unregisters from the old list before switching. GetIMLChange runs even when the new
		/// value is null or the same list.
		/// </summary>
		internal void SetImageList(TLMDCustomImageList aValue)
		{
			if (FImageList != null)
				FImageList.UnRegisterChanges(FChangeLink);
			FImageList = aValue;

			if (FImageList != null)
			{
				FImageList.RegisterChanges(FChangeLink);
				// Lets Notification clear FImageList when the list is removed.
				FImageList.FreeNotification(this);
			}
			GetIMLChange(null);
		}
		
		/// <summary>
		/// Index 0 sets FIndex and 1 sets FListIndex. A negative or unchanged value returns early,
		/// e.g. ImageIndex from 2 to 5 stores 5 and repaints, while ImageIndex = -1 leaves 2 in
		/// place. Any other index changes nothing but still repaints when a list is set.
		/// </summary>
		internal void SetIndex(int index, int aValue)
		{
			switch (index)
	        {
				case 0:
					if (aValue == FIndex || aValue < 0)
						return;
					FIndex = aValue;
					break;
				case 1:
					if (aValue == FListIndex || aValue < 0)
						return;
					FListIndex = aValue;
					break;
		    }
		    if (FImageList != null)
		    	GetIMLChange(null);
		}
		
		internal void SetBackFX(TLMDBitmapEffectObject aValue)
		{
			FBackFX.Assign(aValue);
		}

		internal void ReadIdent(TReader Reader)
		{
			SetImageList(ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORReadGlobalIdent(Reader));
		}
		
		internal void WriteIdent(TWriter Writer)
		{
			ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORWriteGlobalIdent(Writer, FImageList);
		}
		
		/// <summary>
		/// Decides whether DefineProperties writes the list reference under the IDS_INTERNAL name.
		/// </summary>
		internal bool CheckCont()
		{
			return ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(FImageList);
		}
		
		/// <summary>
		/// True only for an assigned list whose owner is not ZALNETORContainer, so that list is
		/// stored as a plain ImageList property.
		/// </summary>
		internal bool HasControl()
		{
			return (FImageList != null) && (!object.Equals(TComponentHelper.get_Owner(FImageList), ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORContainer));
		}
		
		protected internal virtual bool CheckOptimized()
		{
			return false;
		}
		
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
	        Filer.DefineProperty(Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.IDS_INTERNAL),
	        					 new TReaderProc(ReadIdent), new TWriterProc(WriteIdent), CheckCont());
		}

		protected internal virtual void GetIMLChange(object Sender)
		{
			GetChange(Sender);
		}

		/// <summary>
		/// Converts the top-left and bottom-right corners separately from client to screen
		/// coordinates.
		/// </summary>
		protected internal TRect GetScreenRect(TRect aRect)
		{
			TRect vResult = new TRect();
			vResult.TopLeft = ClientToScreen(Borland.Vcl.Types.Unit.Point(aRect.Left, aRect.Top));
			vResult.BottomRight = ClientToScreen(Borland.Vcl.Types.Unit.Point(aRect.Right, aRect.Bottom));
			return vResult;
		}
		
		protected internal override void Loaded()
		{
			base.Loaded();
			// GetChange does not repaint while loading, so a refresh happens here, but only for
			// lists accepted by ZALNETORIsCollectionImageList or ZALNETORIsGlobalIdent.
			if (ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsCollectionImageList(ImageList) || ZALNETOR.Vcl.ZALNETORCont.Unit.ZALNETORIsGlobalIdent(ImageList))
				GetIMLChange(null);
		}

		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);

			if (Operation == TOperation.opRemove && (AComponent is TLMDCustomImageList))
			{
				// Going through SetImageList also unregisters the change link from the removed
				// list.
				if (object.Equals(AComponent, FImageList))
					SetImageList(null);

				// The alpha-blend list is cleared only while this control is not itself being
				// destroyed.
				if (((int)TComponentHelper.get_ComponentState(this) & csDestroying) == 0)
					if (object.Equals(AComponent, FBackFX.AlphaBlend.ImageList))
						FBackFX.AlphaBlend.ImageList = null;
			}
		}
		#region Browsables
		
		/// <summary>
		/// Writes FIndex directly and skips the range check and repaint that SetIndex does.
		/// </summary>
		protected internal void SetImageIndex(int aValue)
		{
			FIndex = aValue;
		}
		#region Manage Properties

        protected internal TLMDBitmapEffectObject BackFX
        {
        	get
        	{
        		return FBackFX;
        	}
        	set
        	{
        		SetBackFX(value);
        	}
        }

        protected internal TLMDCustomImageList ImageList
        {
        	get
        	{
        		return FImageList;
        	}
        	set
        	{
        		SetImageList(value);
        	}
        }
        
        protected internal bool stored_ImageList()
        {
        	return HasControl();
        }

        protected internal int ImageIndex
        {
        	get
        	{
        		return FIndex;
        	}
        	set
        	{
        		SetIndex(0, value);
        	}
        }
        
        protected internal int ListIndex
        {
        	get
        	{
        		return FListIndex;
        	}
        	set
        	{
        		SetIndex(1, value);
        	}
        }
        #endregion Manage Properties

        #region Non-Visual Methods
		#endregion Non-Visual Methods
		#endregion Property Browsables
        #endregion Publics / Protected / Privates
        
        
        #region Properties Functions / Procedures


		#endregion Properties Functions / Procedures
		
		#region Methods
        /// <summary>
        /// True when no list is set or when the list reports (FListIndex, FIndex) as not a valid
        /// item.
        /// </summary>
        public bool IMLEmpty()
        {
        	return !((FImageList != null) && 
        		FImageList.IsValidItem(FListIndex, FIndex));
		}
        #endregion Methods
	}
}

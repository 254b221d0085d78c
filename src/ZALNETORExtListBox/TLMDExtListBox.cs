using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORListBox;

namespace ZALNETOR.Vcl.ZALNETORExtListBox
{
	/// <summary>
	/// The extended list box: the palette's list box with its click events published through
	/// accessors, as the window list dialog wires them.
	/// </summary>
	public class TLMDExtListBox : TLMDListBox
	{
		public TLMDExtListBox(Component AOwner) : base(AOwner)
		{
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick()
		{
			return OnClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick(TNotifyEvent Value)
		{
			OnClick = Value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDblClick()
		{
			return OnDblClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TNotifyEvent Value)
		{
			OnDblClick = Value;
		}
	}
}

/*
 * Lets a windowed control accept files dragged from the shell and reports each drop to one
 * handler. Init registers the hooked control's handle with DragAcceptFiles at run time, and
 * RestoreState unregisters it, so the control receives WM_DROPFILES only between those calls.
 * WndProc sends that message to HandleMessage when a handler is set. HandleMessage reads the drop
 * point and the file names from the drop handle, applies the CharCase setting and passes the list
 * to the handler. WndProc then releases the handle with DragFinish after the base procedure has
 * run.
 */
using System;
using System.Text;
using Borland.Vcl;
using Borland.Vcl.Forms;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.CheckLst;
using Borland.Vcl.CommCtrl;
using Borland.Vcl.Printers;
using Borland.Vcl.Menus;
using System.ComponentModel;
using Borland.Vcl.Messages;
using Borland.Vcl.ShellAPI;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORHookComponent;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORClass;
using static Borland.Vcl.ShellAPI.Unit;
using static Borland.Vcl.Messages.Unit;

namespace ZALNETOR.Vcl.LMDFMDrop
{
    public partial class TLMDFMDrop : TLMDCustomHookComponent
    {
        /// <summary>
        /// Case conversion applied to each dropped name before it is added to the list; a value
        /// outside the three handled cases adds no names at all.
        /// </summary>
        internal TLMDCharCase FCharCase;
        /// <summary>
        /// Single handler, not a multicast list: the OnFMDragDrop accessors replace or clear it,
        /// and WndProc tests it before calling HandleMessage.
        /// </summary>
        internal TLMDFMDragDropEvent FOnDragDrop;

        protected internal void HandleMessage(ref TMessage Message)
        {
            int Found = 0;
            int B = 0;
            int Count = 0;
            var lFileList = default(TStringList);
            var lPt = default(TPoint);
            int lHandle = 0;
            string lFile = null;
            // Buffer for one name; its capacity matches the 260-character limit checked below, so
            // a name is fetched only when it fits together with its terminator.
            StringBuilder lFileName = new StringBuilder(260);
            if (Message.Msg == WM_DROPFILES)
            {
                lHandle = Message.WParam;
                // get count of files dropped
                Found = (int)DragQueryFile(lHandle, 0xFFFFFFFF, null, 0);
                if (Found > 0)
                {
                    // Point where the files were released, in the control's client coordinates,
                    // passed on to the handler as X and Y.
                    DragQueryPoint(lHandle, out lPt);
                    lFileList = new TStringList();
                    try
                    {
                        for (B = 0; B <= (Found - 1); B++)
                        {
                            // With a null buffer, DragQueryFile returns the length of the name in
                            // characters, without the terminating null.
                            Count = (int)DragQueryFile(lHandle, (uint)B, null, 0);
                            // Names of 260 or more characters are skipped, so the list can hold
                            // fewer entries than Found; three files with one 300-character path
                            // give Found = 3 and two names.
                            if (Count < 260)
                            {
                                //Get file being dropped and add to list
                                DragQueryFile(lHandle, (uint)B, lFileName, (uint)Count + 1);
                                lFile = lFileName.ToString();
                                switch (FCharCase)
                                {
                                    case TLMDCharCase.ccNormal:
                                        lFileList.Add(lFile);
                                        break;
                                    case TLMDCharCase.ccUpperCase:
                                        lFileList.Add(ZALNETORUtils.Unit.ZALNETORUpperCase(lFile));
                                        break;
                                    case TLMDCharCase.ccLowerCase:
                                        lFileList.Add(ZALNETORUtils.Unit.ZALNETORLowerCase(lFile));
                                        break;
                                }
                            }
                        }
                        // Found is the shell's count, not the list's count; the list is freed
                        // right after this call, so a handler must copy any names it wants to
                        // keep.
                        FOnDragDrop(this, Found, lPt.X, lPt.Y, lFileList);
                    }
                    finally
                    {
                        lFileList.Free();
                    }
                }
            }
        }

        protected internal override void Init()
        {
            base.Init();
            if (Enabled && HasControl())
            {
                // At design time the control is not registered, so dropping files on it in the
                // designer does nothing.
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
                    DragAcceptFiles(Control.Handle, true);
            }
        }

        protected internal override void RestoreState()
        {
            // Unregistering is skipped while designing or destroying; otherwise the control stops
            // receiving WM_DROPFILES before the base state is restored.
            if ((TComponentHelper.get_ComponentState(this) & (TComponentState.csDesigning | TComponentState.csDestroying)) == 0)
            {
                if (HasControl())
                    DragAcceptFiles(Control.Handle, false);
            }
            base.RestoreState();
        }

        protected internal override void WndProc(ref TMessage Message)
        {
            if ((Message.Msg == WM_DROPFILES) && (FOnDragDrop != null))
                 HandleMessage(ref Message);
            base.WndProc(ref Message);
            // DragFinish runs after the base procedure whether or not a handler was set, so the
            // drop handle is released only after every step that reads it.
            if (Message.Msg == WM_DROPFILES)
                DragFinish(Message.WParam);
        }
        public TLMDFMDrop(Component AOwner)
            : base(AOwner)
        { FCharCase = TLMDCharCase.ccNormal;
        }

        [TLMDAboutVar][BrowsableAttribute(true)]
        public new string About
        {
            get { return base.About; }
            set { base.About = value; }
        }
        
        [BrowsableAttribute(true)][DefaultValue(TLMDCharCase.ccNormal)]
        public TLMDCharCase CharCase
        {
            get { return FCharCase; }
            set { FCharCase = value; }
        }
        
        public TWinControl Control
        {
            get { return base.get_Control(); }
            set { base.set_Control(value);}
        }
        
        public bool stored_Control()
        {
            return base.stored_Control();
        }

        [DefaultValue(true)][BrowsableAttribute(true)]
        public bool Enabled
        {
            get { return base.Enabled ; }
            set { base.Enabled = value ; }
        }

        public TLMDFMDragDropEvent get_OnFMDragDrop()
        {
            return FOnDragDrop;
        }

        public void set_OnFMDragDrop(TLMDFMDragDropEvent Value)
        {
            FOnDragDrop = Value;
        }

        /// <summary>
        ///Detects FM Drop 
        ///</summary>
        public event TLMDFMDragDropEvent OnFMDragDrop
        {
            // Adding a handler replaces any earlier one instead of combining with it.
            add { set_OnFMDragDrop(value); }
            remove
            {
                // Only the current handler can remove itself; removing a different delegate leaves
                // the current one in place.
                if (object.ReferenceEquals(get_OnFMDragDrop(), value))
                    set_OnFMDragDrop(null);
            }
        }

        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
        public class FMDropFactory : TLMDCustomHookComponent.CustomHookComponentFactory
        {
            /// <summary>
            /// Records the created type and the parent factory instance; CreateInstance builds a
            /// TLMDFMDrop for the given owner.
            /// </summary>
            public FMDropFactory()
            {
                this.FInstanceTypeHandle = typeof(TLMDFMDrop).TypeHandle;
                this.FClassParent = ZALNETORHookComponent.TLMDCustomHookComponent.CustomHookComponentFactory.Instance;
            }

            internal static new FMDropFactory Instance = new FMDropFactory();
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                return new ZALNETOR.Vcl.LMDFMDrop.TLMDFMDrop(AOwner);
            }
        }
    }
}

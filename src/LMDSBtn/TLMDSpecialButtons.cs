/*
 * Keeps an ordered collection of special-button items that belongs to a windowed owner control and
 * tells that owner when any item changes. Each item update raises the single OnChange handler.
 * When the inform flag was given at construction, it also asks a TLMDButtonPanel owner to redo its
 * borders, or posts WM_SIZE to a TLMDCustomEdit owner whose window handle already exists. The
 * typed indexer and Add cast the base collection's items to TLMDSpecialButton. Destroy drops the
 * owner reference before the base teardown and ignores repeated calls.
 */
using System.Runtime.CompilerServices;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Windows;
using Borland.Vcl.SysUtils;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Classes;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBaseEdit;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETOREditAutoComplete;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.LMDSBtn
{
    #region Type declarations
    #endregion

	public class TLMDSpecialButtons : TCollection
    {
        internal TWinControl FOwner;
        internal bool FInform;
        internal TNotifyEvent FOnChange;
        internal bool Disposed_;

        internal TLMDSpecialButton GetItem(int Index)
        {
            // The as cast gives null rather than throwing if a stored item is not a
            // TLMDSpecialButton.
            return (base.GetItem(Index) as TLMDSpecialButton);
        }

        internal void SetItem(int Index, TLMDSpecialButton Value)
        {
            base.SetItem(Index, Value);
        }

        /// <summary>
        /// Raises OnChange with the collection as sender; does nothing when no handler is attached.
        /// </summary>
        protected internal void Change()
        {
            if (FOnChange != null)
                FOnChange(this);
        }

        /// <summary>
        /// Returns the control passed to the constructor, or null once Destroy has run.
        /// </summary>
        protected internal override System.MarshalByRefObject GetOwner()
        {
            return FOwner;
        }

        /// <summary>
        /// Runs on every item change: the handler fires first, then the owner is told. PostMessage
        /// queues WM_SIZE so the edit re-lays out later, and the HandleAllocated check avoids
        /// creating a window handle just to notify it.
        /// </summary>
        protected internal override void Update(TCollectionItem Item)
        {
            Change();

            if (FInform && (FOwner is ZALNETOR.Vcl.ZALNETORButtonPanel.TLMDButtonPanel))
                (FOwner as ZALNETOR.Vcl.ZALNETORButtonPanel.TLMDButtonPanel).SetBorders();

            if (FInform && (FOwner is ZALNETORCustomEdit.TLMDCustomEdit))
                if (FOwner.HandleAllocated())
                    Borland.Vcl.Windows.Unit.PostMessage(FOwner.Handle, Borland.Vcl.Messages.Unit.WM_SIZE, (int)0, (int)0);
        }

        /// <summary>
        /// The item class is fixed to TLMDSpecialButton through its metaclass instance, so Add
        /// creates that type; inform decides whether Update notifies the owner.
        /// </summary>
        public TLMDSpecialButtons(TWinControl Owner, bool inform) : base(TLMDSpecialButton.MetaTLMDSpecialButton.Instance)
        {
            FOwner = Owner;
            FInform = inform;
        }

        /// <summary>
        /// Disposed_ turns a second call into a no-op.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FOwner = null;
                base.Destroy();
                Disposed_ = true;
            }
        }

        public TLMDSpecialButton Add()
        {
            return (base.Add() as TLMDSpecialButton);
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public TLMDSpecialButton this[int Index]
        {
            get { return GetItem(Index); }
            set { SetItem(Index, value); }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnChange() { return FOnChange; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnChange(TNotifyEvent Value) { FOnChange = Value; }

        [Browsable(false)]
        public event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnChange(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (object.ReferenceEquals(get_OnChange(), value))
                    set_OnChange(null);
            }
        }

        /// <summary>
        /// Forces the static constructor of the Unit type in scope to run before this class is
        /// used.
        /// </summary>
        static TLMDSpecialButtons()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
    }
}

/*
 * Base for components that load their settings when their form is created and save them when it is
 * destroyed, through a linked TLMDIniCtrl under a named section. At run time ReadState hooks the
 * owner form's OnCreate and OnDestroy and keeps the previous handlers. RestoreState and SaveState
 * therefore run before the form's own handlers. The link is set directly or, when IniUse asks for
 * the form default, found by NotificationStandard among the form's components. Notification clears
 * it when that control is removed.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Messages;
using Borland.Vcl.ShlObj;
using Borland.Vcl.Windows;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Grids;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.CheckLst;
using Borland.Vcl.CommCtrl;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ImgList;
using Borland.Vcl.Printers;
using Borland.Vcl.ToolWin;
using Borland.Vcl.Mask;
using Borland.Vcl.Menus;
using Borland.Vcl.Controls;
using System.ComponentModel;
using Borland.Vcl.Types;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using System;
using ZALNETOR.Vcl.ZALNETORIniCtrl;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORClass;
namespace ZALNETOR.Vcl.ZALNETORCustomIniComponent
{
    public partial class TLMDCustomIniComponent : TLMDCustomComponent, global::System.IDisposable
    {
        /// <summary>
        /// Set through SetIniLink, which requests a free notification so Notification can clear
        /// this field when the control goes away.
        /// </summary>
        internal TLMDIniCtrl FIniLink;
        internal TLMDIniUse FIniUse;
        internal string FSection;
        /// <summary>
        /// The form's handlers from before ReadState replaced them; each is called after this
        /// component's own work.
        /// </summary>
        internal TNotifyEvent FOwnerFormCreate, FOwnerFormDestroy;

        /// <summary>
        /// Runs as the form's OnCreate: restores state outside the designer, then calls the form's
        /// earlier handler with the same sender.
        /// </summary>
        internal void OwnerFormCreate(object Sender)
        {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
                RestoreState();
            if (FOwnerFormCreate != null)
                FOwnerFormCreate(Sender);
        }

        /// <summary>
        /// Runs as the form's OnDestroy: saves state first, so the form's earlier handler runs
        /// after the settings are written.
        /// </summary>
        internal void OwnerFormDestroy(object Sender)
        {
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
            SaveState();
            if (FOwnerFormDestroy != null)
                FOwnerFormDestroy(Sender);
        }

        internal void SetIniLink(TLMDIniCtrl aValue)
        {
            FIniLink = aValue;
            if (FIniLink != null)
                FIniLink.FreeNotification(this);
        }

        internal void SetSection([global::System.Runtime.InteropServices.InAttribute()] string aValue)
        {
            // The comparison is ordinal, so a change in letter case alone counts as a new section,
            // while an equal value skips CreateSectionDefault.
            if (!(string.CompareOrdinal((string)(aValue), (string)(FSection)) == 0))
            {
                FSection = aValue;
                SetSectionDefault();
            }
        }

        internal string GetSection()
        {
            return FSection;
        }

        /// <summary>
        /// Descendants may replace or fill in the section name passed by reference; this base
        /// version leaves it unchanged.
        /// </summary>
        protected internal virtual void CreateSectionDefault(ref string aValue)
        {
            // Do nothing
        }

        protected internal void SetSectionDefault()
        {
            // Passes the field itself, so an override writes straight into FSection.
            CreateSectionDefault(ref FSection);
        }
        protected internal override void Notification(System.ComponentModel.Component aComponent, Borland.Vcl.Classes.TOperation Operation)
        {
            base.Notification(aComponent, Operation);
            if (Operation == TOperation.opRemove)
            {
                if (object.Equals(aComponent, FIniLink))
                    FIniLink = null;
            }
        }

        protected internal void NotificationStandard(System.ComponentModel.Component aComponent)
        {
            //Finds TLMDIniCtrl if user whishes to use form default and this component is registered in the TLMDIniCtrlLink
            if (FIniUse == TLMDIniUse.ioUseDefault)
            {
                // First rule: with IniUse set to the form default, the first TLMDIniCtrl reported
                // while no link is set becomes the link, through IniLink so a free notification is
                // requested.
                if (aComponent is TLMDIniCtrl)
                {
                    if (FIniLink == null)
                    {
                        IniLink = aComponent as TLMDIniCtrl;
                    }
                }
            }
            //Finds TLMDIniCtrl if user whishes to use form default 
            if (TComponentHelper.get_Owner(this) is TForm)
            {
                // Second rule, applied only when the notice concerns this component: the link is
                // taken from the owner form only if the form holds exactly one TLMDIniCtrl,
                // replacing any link already set; a form with two leaves the link unchanged.
                if (object.Equals(aComponent, this))
                {
                    int i;
                    int Find = default(int);
                    if (FIniUse == TLMDIniUse.ioUseDefault)
                    {
                        int FCount = 0;
                        for (i = 0; i <= (TComponentHelper.get_ComponentCount(TComponentHelper.get_Owner(this) as TForm) - 1); i++)
                        {
                            if (TComponentHelper.get_Components(TComponentHelper.get_Owner(this) as TForm, i) is TLMDIniCtrl)
                            {
                                // Find keeps the last matching index, which is the only match when
                                // FCount ends at 1.
                                Find = i;
                                FCount = FCount + 1;
                            }
                        }
                        if (FCount == 1)
                        {
                            FIniLink = TComponentHelper.get_Components(TComponentHelper.get_Owner(this) as TForm, Find) as TLMDIniCtrl;
                        }
                    }
                }
            }
        }

        protected internal override void ReadState(Borland.Vcl.Classes.TReader Reader)
        {
            base.ReadState(Reader);
            // Hooking happens after loading, so the handlers read from the form stream are the
            // ones chained; at design time or with a data module as owner the form events stay
            // untouched.
            if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) && (TComponentHelper.get_Owner(this) is TForm))
            {
                // Try to capture the OnCreate and OnDestroy Event-Method
                FOwnerFormCreate = ((TForm)(TComponentHelper.get_Owner(this))).OnCreate;
                ((TForm)(TComponentHelper.get_Owner(this))).OnCreate = OwnerFormCreate;
                FOwnerFormDestroy = ((TForm)(TComponentHelper.get_Owner(this))).OnDestroy;
                ((TForm)(TComponentHelper.get_Owner(this))).OnDestroy = OwnerFormDestroy;
            }
        }

        public TLMDCustomIniComponent(System.ComponentModel.Component aOwner)
            : base(aOwner)
        {
            // Only forms and data modules may own this component; any other owner, or none, raises
            // an exception naming the class.
            if (!((TComponentHelper.get_Owner(this) is TForm)||(TComponentHelper.get_Owner(this) is global::Borland.Vcl.Classes.TDataModule)))
            {
                throw new Exception("" + TLMDCustomComponent.ClassName((object)this) + "\rInvalid Owner (<>TForm and <>TDataModule)");
            }
            // Defaults to the global setting; NotificationStandard looks for a control only when
            // IniUse is ioUseDefault.
            FIniUse = TLMDIniUse.ioUseGlobal;
        }
        public virtual void Dispose()
        {
            // Disposed_ makes repeated calls do nothing.
            if (!Disposed_)
            {
                // Finish ... use inherited as last command call.
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        ///Normally called in the FormCreate
        ///</summary>
        public virtual void RestoreState()
        {
        }

        /// <summary>
        ///Normally called in the FormDestroy
        ///</summary>
        public virtual void SaveState()
        {
        }
        [BrowsableAttribute(false)]
        public TLMDIniCtrl IniLink
        {
            get
            {
                return FIniLink;
            }
            set
            {
                SetIniLink(value);
            }
        }
        [BrowsableAttribute(false)]
        public global::ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDIniUse IniUse
        {
            get
            {
                return FIniUse;
            }
            set
            {
                FIniUse = value;
            }
        }
        [BrowsableAttribute(false)]
        public string Section
        {
            get
            {
                return GetSection();
            }
            set
            {
                SetSection(value);
            }
        }
        [global::System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class IniComponentFactory : TLMDCustomComponent.ComponentClassFactory
        {
            /// <summary>
            /// Records the created type and the parent factory; CreateInstance builds a
            /// TLMDCustomIniComponent for the given owner, which must pass the constructor's owner
            /// check.
            /// </summary>
            public IniComponentFactory()
            {
                this.FInstanceTypeHandle = typeof(TLMDCustomIniComponent).TypeHandle;
                this.FClassParent = ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory.Instance;
            }
            internal static new IniComponentFactory Instance = new IniComponentFactory();
            public override object CreateInstance(System.ComponentModel.Component aOwner)
            {
                return new ZALNETOR.Vcl.ZALNETORCustomIniComponent.TLMDCustomIniComponent(aOwner);
            }
        }
    }
}

/*
 * Applies a fixed chain of bitmap effects (vertical and horizontal flip, grayscale, invert,
 * monochrome, brightness and an alpha-blend fill) to VCL bitmaps, with an optional cached copy of
 * the last result. Effect settings are exposed as properties whose setters go through SetBoolean
 * or SetBrightness, and each accepted change, like any change raised by the owned alpha object,
 * reaches GetChange, which marks the cache stale before notifying the base class. Each drawing
 * method first checks whether buffering is on and the cache is valid; if so it blits the cached
 * bitmap, otherwise it runs the effects in order and, when buffering, captures the result and
 * marks it valid. A nested factory links this type into the TLMDObject factory chain.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Types = Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORAlphaObject;
using ZALNETOR.Vcl.ZALNETORBmp;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.ZALNETORBitmapEffectObject
{
    public partial class TLMDBitmapEffectObject : TLMDObject, System.IDisposable
    {
      /// <summary>
      /// Owned alpha-blend settings; created in the constructor with its OnChange wired to
      /// GetChange, and freed in Dispose.
      /// </summary>
      internal TLMDAlphaObject FAlphaObject;
      internal bool FFlipVert;
      internal bool FFlipHoriz;
      internal bool FGrayScale;
      internal bool FInvert;
      internal bool FMonochrome;
      /// <summary>
      /// Buffering is on only while FBitmap holds an allocated bitmap; the drawing methods write
      /// into FBitmap without a null check whenever this flag is set.
      /// </summary>
      internal bool FBuffered;
      /// <summary>
      /// True once a draw has captured its output into FBitmap; cleared by DestroyBuffer, and
      /// therefore by every GetChange.
      /// </summary>
      internal bool FBufferValid;
      /// <summary>
      /// Zero means the brightness pass is skipped in every draw method.
      /// </summary>
      internal TLMDBrightness FBrightness;
      /// <summary>
      /// Cache of the last processed image, resized to the target on each capture; null while
      /// buffering is off.
      /// </summary>
      internal TBitmap FBitmap;

        internal void SetAlphaObject(TLMDAlphaObject aValue)
        {
            // Copies the settings into the existing alpha object rather than replacing it, so the
            // OnChange hook set in the constructor stays attached.
            FAlphaObject.Assign(aValue);
        }
        
        /// <summary>
        /// Shared setter for the boolean properties: index 0 is FlipVertical, 1 FlipHorizontal, 2
        /// GrayScale, 3 Invert, 4 Buffered, 5 Monochrome; each case calls GetChange only when the
        /// stored flag actually changes.
        /// </summary>
        internal void SetBoolean(Int32 index,
            Boolean aValue)
        {
            aValue = false;
            switch (index)
            {
                case 0:
                    if (aValue != FFlipVert)
                    { 
                        FFlipVert = aValue;
                        GetChange(null);
                    }
                    break;
                case 1:
                    if (aValue != FFlipHoriz)
                    { 
                        FFlipHoriz = aValue;
                        GetChange(null);
                    }
                    break;
                case 2:
                    if (aValue != FGrayScale)
                    { 
                        FGrayScale = aValue;
                        GetChange(null);
                    }
                    break;
                case 3:
                    if (aValue != FInvert)
                    { 
                        FInvert = aValue;
                        GetChange(null);
                    }
                    break;
                case 4:
                    if (aValue != FBuffered)
                    { 
                        FBuffered = aValue;
                        // The cache is marked stale before the bitmap is allocated or freed, so no
                        // draw can blit a fresh empty bitmap or a freed one as if it were valid.
                        FBufferValid = false;
                        if (FBuffered)
                        {
                            FBitmap = new TBitmap();
                        }
                        else
                        {
                            if (FBitmap != null)
                            { 
                                FBitmap.Free();
                                FBitmap = null;
                            }
                        }
                        GetChange(null);
                    }
                    break;
                case 5:
                    if (aValue != FMonochrome)
                    {
                        FMonochrome = aValue;
                        GetChange(null);
                    }
                    break;
            }
        }
        
        internal void SetBrightness(TLMDBrightness aValue)
        {
            aValue = default(TLMDBrightness);
            if (aValue != FBrightness)
            { 
                FBrightness = aValue;
                GetChange(null);
            }
        }
        
        // i member functions 
        // i function GetChange 
        protected internal override void GetChange(object Sender)
        {
            // This runs before the base notification, so the cache is invalid once a draw for this
            // change happens.
            this.DestroyBuffer();
            base.GetChange(Sender);
        }
        
        // i member functions 
        // i function TLMDBitmapEffectObject 
        public TLMDBitmapEffectObject()
        {
            FAlphaObject = new TLMDAlphaObject();
            FAlphaObject.OnChange = new TNotifyEvent(this.GetChange);
            FFlipVert = false;
            FFlipHoriz = false;
            FGrayScale = false;
            FInvert = false;
            FMonochrome = false;
            FBuffered = false;
            FBufferValid = false;
            FBrightness = default(TLMDBrightness);
            FBitmap = null;
        }
        
        static TLMDBitmapEffectObject()
        {
            // Forces the static initialization of Unit to run before this class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }
        
        // i member functions 
        // i function Dispose 
        public virtual void Dispose()
        {
            // Disposed_ guard makes repeated Dispose calls no-ops.
            if (!this.Disposed_)
            { 
                if (FBitmap != null)
                { 
                    FBitmap.Free();
                    FBitmap = null;
                }
                // Detaches the change callback before freeing the alpha object, so the freed
                // object no longer holds a reference back into this one.
                FAlphaObject.OnChange = null;
                FAlphaObject.Free();
                this.Disposed_ = true;
            }
        }
        
        // i member functions 
        // i function Assign 
        public override void Assign(MarshalByRefObject Source)
        {
            TLMDBitmapEffectObject __with1 = null;
            // Assigning an object to itself does nothing; sources of any other type are passed to
            // the base Assign.
            if (!object.Equals(Source, this))
            {
                if (Source is TLMDBitmapEffectObject)
                { 
                    __with1 = (Source as TLMDBitmapEffectObject);
                    FFlipVert = __with1.FlipVertical;
                    FFlipHoriz = __with1.FlipHorizontal;
                    FGrayScale = __with1.GrayScale;
                    FInvert = __with1.Invert;
                    FBrightness = __with1.Brightness;
                    // Goes through the property rather than the field so the cache bitmap is
                    // allocated or freed to match the new buffering state.
                    this.Buffered = __with1.Buffered;
                    FAlphaObject.Assign(__with1.AlphaBlend);
                }
                else
                {
                    base.Assign(Source);
                }
            }
        }
        
        // i member functions 
        // i function GetSetStr 
        public override string GetSetStr()
        {
            // Builds a brace-wrapped, comma-separated summary of the active effects in the fixed
            // order alpha, FV, FH, GS, INV, B; for example, vertical flip plus invert gives
            // "{FV,INV}", and nothing active gives "{Disabled}".
            string Result = null;
            Result = "";
            // A fill style of zero on the alpha object's fill counts as alpha blending being off,
            // the same test DrawCutRect2 uses.
            if (FAlphaObject.FillObject.Style != 0)
            { 
                AppendSetPart(ref Result, "alpha");
            }
            if (FFlipVert)
            { 
                AppendSetPart(ref Result, "FV");
            }
            if (FFlipHoriz)
            { 
                AppendSetPart(ref Result, "FH");
            }
            if (FGrayScale)
            { 
                AppendSetPart(ref Result, "GS");
            }
            if (FInvert)
            { 
                AppendSetPart(ref Result, "INV");
            }
            if (FBrightness != 0)
            { 
                AppendSetPart(ref Result, "B");
            }
            if (Result.CompareTo("") == 0)
            {
                Result = "Disabled";
            }
            Result = ("{" + (Result + "}"));
            return Result;
        }
        
        /// <summary>
        /// Adds a comma only between parts: starting from "" and appending "FV" then "GS" yields
        /// "FV" and then "FV,GS".
        /// </summary>
        private static void AppendSetPart(ref string Result,
            string s)
        {
            if (Result.CompareTo("") == 0)
            {
                Result = s;
            }
            else
            {
                Result = (Result + "," + s);
            }
        }
        
        // i member functions 
        // i function Enabled 
        public Boolean Enabled()
        {
            Boolean Result = false;
            Result = false;
            return Result;
        }
        
        // i member functions 
        // i function Draw 
        public void Draw(TBitmap target)
        {
            // A valid cache is drawn at the origin and every effect is skipped, whatever the
            // target currently holds, so a caller that changes the input image must call
            // DestroyBuffer first.
            if (FBuffered && FBufferValid)
            {
                target.Canvas.Draw(0, 0, FBitmap);
            }
            else
            {
                // Each effect reads from and writes back to the target in place, so the order
                // matters: flips run first, then grayscale, invert, monochrome, brightness and
                // finally the alpha blend on top.
                if (FFlipVert)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPFlipVertical(target, Types.Unit.Rect(0, 0, target.Width - 1, target.Height - 1), target, Types.Unit.Point(0, 0));
                }
                if (FFlipHoriz)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPFlipHorizonzal(target, Types.Unit.Rect(0, 0, target.Width - 1, target.Height - 1), target, Types.Unit.Point(0, 0));
                }
                if (FGrayScale)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPGrayScale(target, Types.Unit.Rect(0, 0, target.Width - 1, target.Height - 1), target, Types.Unit.Point(0, 0));
                }
                if (FInvert)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPInvert(target, Types.Unit.Rect(0, 0, target.Width - 1, target.Height - 1), target, Types.Unit.Point(0, 0));
                }
                if (FMonochrome)
                {
                    // Changes the target bitmap's own Monochrome property, so the setting stays on
                    // that bitmap after the call.
                    target.Monochrome = true;
                }
                if (FBrightness != 0)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPBrightness(target, Types.Unit.Rect(0, 0, target.Width, target.Height), target, Types.Unit.Point(0, 0), FBrightness);
                }
                FAlphaObject.AlphaBlend(target);
                if (FBuffered && !FBufferValid)
                {
                    // The cache is sized to the target before the copy, so it always matches the
                    // size of the last captured image.
                    FBitmap.Width = target.Width;
                    FBitmap.Height = target.Height;
                    FBitmap.Canvas.Draw(0, 0, target);
                    FBufferValid = true;
                }
            }
        }
        
        // i member functions 
        // i function DrawCopy 
        public void DrawCopy(TBitmap source,
            TBitmap target)
        {
            // Copies the source into the target's top-left corner and then applies all effects to
            // the target in place via Draw.
            target.Canvas.CopyRect(Types.Unit.Rect(0, 0, source.Width - 1, source.Height - 1), source.Canvas, Types.Unit.Rect(0, 0, source.Width - 1, source.Height - 1));
            this.Draw(target);
        }
        
        // i member functions 
        // i function DrawCopyFromRect 
        public void DrawCopyFromRect(TBitmap source,
            Types.TRect sourceRect,
            TBitmap target)
        {
            // The destination rectangle is the source rectangle moved to the origin: a sourceRect
            // of (10,20,110,70) lands at (0,0,100,50) in the target.
            target.Canvas.CopyRect(Types.Unit.Rect(0, 0, sourceRect.Right - sourceRect.Left, sourceRect.Bottom - sourceRect.Top), source.Canvas, sourceRect);
            this.Draw(target);
        }
        
        // i member functions 
        // i function DrawCopyRect 
        public void DrawCopyRect(TBitmap source,
            Types.TRect sourceRect,
            TBitmap target,
            Types.TPoint targetPt)
        {
            // As in Draw, a valid cache is drawn at the origin regardless of targetPt.
            if (FBuffered && FBufferValid)
            {
                target.Canvas.Draw(0, 0, FBitmap);
            }
            else
            {
                // The destination is sourceRect's size placed at targetPt: targetPt (5,5) with
                // sourceRect (10,20,110,70) gives (5,5,105,55).
                target.Canvas.CopyRect(Types.Unit.Rect(targetPt.X, targetPt.Y, targetPt.X + sourceRect.Right - sourceRect.Left, targetPt.Y + sourceRect.Bottom - sourceRect.Top), source.Canvas, sourceRect);
                // These effects take the unprocessed source region as input and write the result
                // into the target at targetPt.
                if (FFlipVert)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPFlipVertical(source, sourceRect, target, targetPt);
                }
                if (FFlipHoriz)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPFlipHorizonzal(source, sourceRect, target, targetPt);
                }
                if (FGrayScale)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPGrayScale(source, sourceRect, target, targetPt);
                }
                if (FInvert)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPInvert(source, sourceRect, target, targetPt);
                }
                if (FBrightness != 0)
                {
                    // Brightness reads from the target, so it adjusts whatever the earlier steps
                    // have already written there.
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPBrightness(target, sourceRect, target, targetPt, FBrightness);
                }
                if (FBuffered && !FBufferValid)
                {
                    FBitmap.Width = target.Width;
                    FBitmap.Height = target.Height;
                    FBitmap.Canvas.Draw(0, 0, target);
                    FBufferValid = true;
                }
            }
        }
        
        // i member functions 
        // i function DrawCutRect 
        public void DrawCutRect(TBitmap source,
            Types.TRect sourceRect,
            TBitmap target,
            Types.TRect targetRect)
        {
            // Works on a temporary 24-bit copy of the source region and pastes only the targetRect
            // part of the processed copy back, leaving the rest of the target unprocessed.
            TBitmap TmpB = null;
            TmpB = new TBitmap();
            try
            {
                TmpB.Width = sourceRect.Right - sourceRect.Left;
                TmpB.Height = sourceRect.Bottom - sourceRect.Top;
                TmpB.PixelFormat = TPixelFormat.pf24bit;
                TmpB.Canvas.CopyRect(TmpB.Canvas.ClipRect, source.Canvas, sourceRect);
                // Draw also updates or uses the cache, so with buffering on the cache ends up
                // holding this temporary image.
                this.Draw(TmpB);
                // First fills the target's whole clip area with the unprocessed source region as a
                // background.
                target.Canvas.CopyRect(target.Canvas.ClipRect, source.Canvas, sourceRect);
                // targetRect is used for both the source and destination rectangles, so it is in
                // coordinates relative to sourceRect's top-left corner.
                target.Canvas.CopyRect(targetRect, TmpB.Canvas, targetRect);
            }
            finally
            {
                // The temporary bitmap is freed even if a copy or an effect throws.
                TmpB.Free();
            }
        }
        
        // i member functions 
        // i function DrawCutRect2 
        public void DrawCutRect2(TBitmap source,
            Types.TRect sourceRect,
            TBitmap target,
            Types.TRect targetRect)
        {
            TBitmap TmpB = null;
            if (FBuffered && FBufferValid)
            {
                target.Canvas.Draw(0, 0, FBitmap);
            }
            else
            {
                // Copies the source region to the target's origin; the effects below then work in
                // place only inside targetRect.
                target.Canvas.CopyRect(Types.Unit.Rect(0, 0, sourceRect.Right - sourceRect.Left, sourceRect.Bottom - sourceRect.Top), source.Canvas, sourceRect);
                if (FFlipVert)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPFlipVertical(target, targetRect, target, targetRect.TopLeft);
                }
                if (FFlipHoriz)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPFlipHorizonzal(target, targetRect, target, targetRect.TopLeft);
                }
                if (FGrayScale)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPGrayScale(target, targetRect, target, targetRect.TopLeft);
                }
                if (FInvert)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPInvert(target, targetRect, target, targetRect.TopLeft);
                }
                if (FBrightness != 0)
                {
                    ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPBrightness(target, targetRect, target, targetRect.TopLeft, FBrightness);
                }
                // Builds a fill bitmap two pixels larger in each dimension than the source region,
                // painted by the alpha object's fill with white as the base colour, and blends it
                // over targetRect at the alpha object's strength.
                if (FAlphaObject.FillObject.Style != 0)
                {
                    TmpB = new TBitmap();
                    try
                    {
                        TmpB.Width = sourceRect.Right - sourceRect.Left + 2;
                        TmpB.Height = sourceRect.Bottom - sourceRect.Top + 2;
                        TmpB.PixelFormat = TPixelFormat.pf24bit;
                        FAlphaObject.FillObject.FillCanvas(TmpB.Canvas, TmpB.Canvas.ClipRect, TColor.clWhite);
                        TmpB.PixelFormat = TPixelFormat.pf24bit;
                        ZALNETOR.Vcl.ZALNETORBmp.Unit.LMDBMPAlphaBlend(target, TmpB, targetRect, targetRect.TopLeft, target, FAlphaObject.Strength, targetRect.TopLeft);
                    }
                    finally
                    {
                        TmpB.Free();
                    }
                }
                if (FBuffered && !FBufferValid)
                {
                    FBitmap.Width = target.Width;
                    FBitmap.Height = target.Height;
                    FBitmap.Canvas.Draw(0, 0, target);
                    FBufferValid = true;
                }
            }
        }
        
        // i member functions 
        // i function DestroyBuffer 
        public void DestroyBuffer()
        {
            // Only clears the flag; the cache bitmap stays allocated and is overwritten and
            // resized by the next capturing draw.
            FBufferValid = false;
        }
        
        // i property declarations 
        // i BufferBitmap 
        [Browsable(false)]
        public TBitmap BufferBitmap
        {
            // Null while buffering is off; its contents are meaningful only while BufferValid is
            // true.
            get
            {
                return FBitmap;
            }
        }
        
        // i property declarations 
        // i BufferValid 
        [Browsable(false)]
        public Boolean BufferValid
        {
            get
            {
                return FBufferValid;
            }
        }
        
        // i property declarations 
        // i AlphaBlend 
        [Browsable(true)]
        public TLMDAlphaObject AlphaBlend
        {
            get
            {
                return FAlphaObject;
            }
            set
            {
                SetAlphaObject(value);
            }
        }
        
        // i property declarations 
        // i FlipVertical 
        [Browsable(true),
         DefaultValue((short)0)]
        public Boolean FlipVertical
        {
            get
            {
                return FFlipVert;
            }
            set
            {
                // Through SetBoolean index 0, which raises GetChange only on an actual change.
                this.SetBoolean(0, value);
            }
        }
        
        // i property declarations 
        // i FlipHorizontal 
        [Browsable(true),
         DefaultValue((short)0)]
        public Boolean FlipHorizontal
        {
            get
            {
                return FFlipHoriz;
            }
            set
            {
                this.SetBoolean(1, value);
            }
        }
        
        // i property declarations 
        // i GrayScale 
        [DefaultValue((short)0),
         Browsable(true)]
        public Boolean GrayScale
        {
            get
            {
                return FGrayScale;
            }
            set
            {
                this.SetBoolean(2, value);
            }
        }
        
        // i property declarations 
        // i Invert 
        [DefaultValue((short)0),
         Browsable(true)]
        public Boolean Invert
        {
            get
            {
                return FInvert;
            }
            set
            {
                this.SetBoolean(3, value);
            }
        }
        
        // i property declarations 
        // i Buffered 
        [DefaultValue((short)0),
         Browsable(true)]
        public Boolean Buffered
        {
            get
            {
                return FBuffered;
            }
            set
            {
                // Index 4 also allocates or frees the cache bitmap and marks it stale.
                this.SetBoolean(4, value);
            }
        }
        
        // i property declarations 
        // i Brightness 
        [Browsable(true),
         DefaultValue((short)0)]
        public TLMDBrightness Brightness
        {
            get
            {
                return FBrightness;
            }
            set
            {
                // Through SetBrightness, which raises GetChange only on an actual change.
                SetBrightness(value);
            }
        }
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class BitmapEffectObjectFactory : ZALNETORObject.TLMDObject.ObjectFactory
        {
            /// <summary>
            /// Singleton created by the static constructor.
            /// </summary>
            public static new BitmapEffectObjectFactory Instance;
            
            public BitmapEffectObjectFactory()
            {
                FInstanceTypeHandle = typeof(TLMDBitmapEffectObject).TypeHandle;
                // Links this factory to the base TLMDObject factory as its parent in the factory
                // chain.
                FClassParent = ZALNETORObject.TLMDObject.ObjectFactory.Instance;
            }
            
            static BitmapEffectObjectFactory()
            {
                Instance = new BitmapEffectObjectFactory();
                // Makes sure the effect class's own static initialization has run once the factory
                // is ready.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDBitmapEffectObject).TypeHandle);
            }
            
            public override object CreateInstance()
            {
                // Returns an object in its default state: every effect off, zero brightness, no
                // buffering.
                return new TLMDBitmapEffectObject();
            }
        }
    }
}

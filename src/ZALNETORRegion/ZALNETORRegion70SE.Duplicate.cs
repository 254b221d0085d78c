// Second copy of the region state records: the same records are declared in lmdstrng.cs (in the
// build), in the same namespace, so this copy stays out of the build (ZALNETOR.Vcl.csproj).
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORRegion {
    /// <summary>
    /// A rectangle, two colors, a canvas and the integers RX and RY in one value; as a struct it is
    /// copied on assignment, while the canvas field still refers to the same canvas.
    /// </summary>
    internal struct RegionDrawState {
        public TRect aRect;
        public TColor colorUp;
        public TColor colorDn;
        public TCanvas aCanvas;
        public int RX;
        public int RY;
    };

    /// <summary>
    /// PolygonDownState, PolygonUpState, PolygonFlatState and PolygonRaisedState have the same
    /// fields in the same order but are distinct types, so one cannot be assigned to another except
    /// field by field.
    /// </summary>
    internal struct PolygonDownState {
        /// <summary>
        /// An array field is a reference, so copying the record shares the array and a point
        /// changed through one copy shows in the other.
        /// </summary>
        public TPoint[] Points;
        public TRect aRect;
        public TColor colorDn;
        public TColor colorUp;
        public TCanvas aCanvas;
    };

    internal struct PolygonUpState {
        public TPoint[] Points;
        public TRect aRect;
        public TColor colorDn;
        public TColor colorUp;
        public TCanvas aCanvas;
    };

    internal struct PolygonFlatState {
        public TPoint[] Points;
        public TRect aRect;
        public TColor colorDn;
        public TColor colorUp;
        public TCanvas aCanvas;
    };

    internal struct PolygonRaisedState {
        public TPoint[] Points;
        public TRect aRect;
        public TColor colorDn;
        public TColor colorUp;
        public TCanvas aCanvas;
    };

    /// <summary>
    /// The two sized records add Width, Height and a third color, colorSi, to the rectangle, the up
    /// and down colors and the canvas.
    /// </summary>
    internal struct SizedRegionUpState {
        public int Width;
        public int Height;
        public TRect aRect;
        public TColor colorUp;
        public TColor colorDn;
        public TColor colorSi;
        public TCanvas aCanvas;
    };

    internal struct SizedRegionDownState {
        public int Width;
        public int Height;
        public TRect aRect;
        public TColor colorUp;
        public TColor colorDn;
        public TColor colorSi;
        public TCanvas aCanvas;
    };

    /// <summary>
    /// Only a rectangle and a canvas; CanvasColorState adds the up and down colors.
    /// </summary>
    internal struct CanvasRectState {
        public TRect aRect;
        public TCanvas aCanvas;
    };

    internal struct CanvasColorState {
        public TRect aRect;
        public TColor colorUp;
        public TColor colorDn;
        public TCanvas aCanvas;
    };
}

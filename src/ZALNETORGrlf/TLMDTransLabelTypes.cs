/*
 * Declares value types only, with no executable code: a signed subrange from -180 to 180 whose
 * zero is named tgNone, seven attribute ordinals with a matching byte flag set, and eighteen mode
 * values numbered 0 to 17 in declaration order.
 */
namespace ZALNETOR.Vcl {
namespace ZALNETORGrlf {
using Borland.Delphi.System;

    [TSubrange]
    [TSignedSubrange(-180, 180, typeof(short))]
    public enum TLMDToggle : short {
        MinValue = -180,
        tgNone = 0,
        MaxValue = 180
    }

    public enum TLMDTransLabelAttributes : byte {
        taPerspective = 0,
        taToggled = 1,
        taAutoToggled = 2,
        taEqualLetters = 3,
        taRotate = 4,
        taToggle = 5,
        taFixedWidth = 6
    }

    [System.Serializable]
    [System.FlagsAttribute]
    [TSetElementType(typeof(TLMDTransLabelAttributes))]
    public enum TLMDTransLabelAttr : byte {
        /// <summary>
        /// Each flag is 1 shifted by the ordinal of the same-named TLMDTransLabelAttributes member,
        /// so taRotate, ordinal 4, gives 0x10. No member is zero, so an empty set is written
        /// (TLMDTransLabelAttr)0.
        /// </summary>
        taPerspective = 0x1,
        taToggled = 0x2,
        taAutoToggled = 0x4,
        taEqualLetters = 0x8,
        taRotate = 0x10,
        taToggle = 0x20,
        taFixedWidth = 0x40
    }

    public enum TLMDTransLabelTypes : byte {
        tmWave,
        tmNone,
        tmHalfcircle,
        tmArrow,
        tmSpeaker,
        tmInvSpeaker,
        tmFly,
        tmChair,
        tmStairs,
        tmInvStairs,
        tmBuckled,
        tmEnterprise,
        tmLNoseUp,
        tmLNoseDown,
        tmRNoseUp,
        tmRNoseDown,
        tmCube,
        tmHalfmoon
    }
}
}

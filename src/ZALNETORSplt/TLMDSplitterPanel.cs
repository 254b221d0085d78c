using ZALNETOR.Vcl.ZALNETORCustomBevelPanel;

namespace ZALNETOR.Vcl.ZALNETORSplt
{
    /// <summary>
    /// The splitter panel whose split panes the splitter bar items (TLMDSplitterBarItem) belong
    /// to; each item refers back to it through FSplitControl.
    /// </summary>
    public class TLMDSplitterPanel : TLMDCustomBevelPanel
    {
        public TLMDSplitterPanel(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}

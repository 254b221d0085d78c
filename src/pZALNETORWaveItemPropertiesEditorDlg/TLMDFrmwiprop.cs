/*
 * Shows the format, channel mode, sample rate, size and bit depth of the wave held in c as label
 * captions, with placeholder text when that wave is empty. changeClick passes the wave to
 * LMDCPGetWave and then refreshes the labels. The list editor fills IdentSpinEdit, desc, compress
 * and c.Wave before showing this form modally, calls SetLabels, and reads the same controls back
 * when the result is OK.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETORSimpleLabel;
using ZALNETOR.Vcl.ZALNETORSimplePanel;
using ZALNETOR.Vcl.ZALNETORSpinEdit;
using ZALNETOR.Vcl.ZALNETORWave;
using static Borland.Vcl.SysUtils.Unit;

namespace ZALNETOR.Vcl.pZALNETORWaveItemPropertiesEditorDlg;

public partial class TLMDFrmwiprop : TForm
  {
    public TButton Button1;
    public TButton Button2;
    public TLMDSimplePanel ZALNETORSimplePanel1;
    public TLMDSimpleLabel ZALNETORSimpleLabel1;
    public TLMDSimpleLabel Index;
    public TLMDSpinEdit IdentSpinEdit;
    public TButton change;
    public TLMDSimpleLabel ZALNETORSimpleLabel3;
    public TLMDSimpleLabel ZALNETORSimpleLabel5;
    public TLabel Label1;
    public TLabel Label2;
    public TLabel Label3;
    public TBevel Bevel1;
    public TLabel format;
    public TLabel size;
    public TLabel bits;
    public TLabel Label23;
    public TLabel Channels;
    public TLabel Label7;
    public TLabel samplerate;
    public TEdit desc;
    public TLMDSimpleLabel ZALNETORSimpleLabel2;
    public TCheckBox compress;
    public ZALNETOR.Vcl.ZALNETORWaveComp.TLMDWaveComp c;

    public TLMDFrmwiprop(Component AOwner) : base(AOwner)
      {
      }

    public TLMDFrmwiprop(Component AOwner, int Dummy = 0, [In] CreateFlags Flags = 0) : base(AOwner, Dummy, Flags)
      {
      }

    /// <summary>
    /// The captions do not follow the wave on their own, so SetLabels runs after LMDCPGetWave to
    /// show whatever the wave holds now.
    /// </summary>
    public void changeClick(object Sender)
      {
	      pZALNETORDsgnCPGet.Unit.LMDCPGetWave(this.c.Wave);
	      this.SetLabels();
      }

    public void SetLabels()
      {
	      TLMDWave wave = this.c.Wave;
	      // An empty wave puts the resource message into the format label and "---" into the other
	      // four labels.
	      if (wave.Empty)
	      {
		      this.format.Caption = Borland.Delphi.System.Unit.LoadResString(typeof (pZALNETORPeCst.Unit), "ZALNETOR.Vcl.pZALNETORPeCst:IDS_NOWAVESELECTED");
		      this.samplerate.Caption = "---";
		      this.size.Caption = "---";
		      this.bits.Caption = "---";
		      this.Channels.Caption = "---";
	      }
	      else
	      {
		      // Only PCM gets a fixed name; any other format shows the library's "unknown"
		      // resource string, as any channel mode other than mono or stereo does below.
		      switch (wave.Format)
		      {
			      case TLMDWaveFormat.wfPCM:
				      this.format.Caption = "PCM-Wave";
				      break;
			      default:
				      this.format.Caption = Borland.Delphi.System.Unit.LoadResString(typeof (Borland.Vcl.Consts.Unit), "Borland.Vcl.Consts:srUnknown");
				      break;
		      }
		      switch (wave.ChannelMode)
		      {
			      case TLMDChannelMode.cmMono:
				      this.Channels.Caption = "Mono";
				      break;
			      case TLMDChannelMode.cmStereo:
				      this.Channels.Caption = "Stereo";
				      break;
			      default:
				      this.Channels.Caption = Borland.Delphi.System.Unit.LoadResString(typeof (Borland.Vcl.Consts.Unit), "Borland.Vcl.Consts:srUnknown");
				      break;
		      }
		      // Numbers are shown with a unit suffix, e.g. SampleRate 44100 gives "44100 Hz" and
		      // Bits 16 gives "16 Bit".
		      this.samplerate.Caption = IntToStr(wave.SampleRate) + " Hz";
		      this.size.Caption = IntToStr(wave.Size) + " Bytes";
		      this.bits.Caption = IntToStr((int) wave.Bits) + " Bit";
	      }
      }
  }

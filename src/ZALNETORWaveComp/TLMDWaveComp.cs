using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi.System;
using Borland.Vcl.Classes;

using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORWave;

namespace ZALNETOR.Vcl.ZALNETORWaveComp
{
/// <summary>
/// A non-visual component holding one sound (a TLMDWave). The sound is stored in the form file
/// as the binary property Wave.Data and played from memory by Play or PlaySound.
/// </summary>
public partial class TLMDWaveComp : TLMDCustomComponent, System.IDisposable
{
  private TLMDWave FWave;

[ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class WaveCompFactory : TLMDCustomComponent.ComponentClassFactory
  {
    public static new TLMDWaveComp.WaveCompFactory Instance;

    public WaveCompFactory()
    {
      FInstanceTypeHandle = typeof (TLMDWaveComp).TypeHandle;
      FClassParent=TLMDCustomComponent.ComponentClassFactory.Instance;
    }

    static WaveCompFactory()
    {
      Instance = new TLMDWaveComp.WaveCompFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TLMDWaveComp).TypeHandle);
    }
    
    public override Object CreateInstance(Component  AOwner) {return new TLMDWaveComp(AOwner);}
  }

  //----------------------------------------------------------------------------
  // TLMDWaveComp class constructor
  //----------------------------------------------------------------------------
  static TLMDWaveComp()
  {
    // Forces the unit's static constructor to run before this class is first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
  }

  //internal ---------------------------------------------------------

  internal  void SetWave(TLMDWave aValue) => FWave.Assign(aValue);

  //protected --------------------------------------------------------
  /// <summary>
  /// The wave is stored as Wave.Data (a byte count, then the WAV file), the name and layout a
  /// published Wave would give; it is written only when there is a sound.
  /// </summary>
  protected internal override void DefineProperties(TFiler Filer)
  {
    base.DefineProperties(Filer);
    Filer.DefineBinaryProperty("Wave.Data", new TStreamProc(FWave.ReadData), new TStreamProc(FWave.WriteData), !FWave.Empty);
  }

  //public -----------------------------------------------------------
  public TLMDWaveComp(Component AOwner):base(AOwner){FWave = new TLMDWave();}
  /// <summary>
  /// The wave is freed before base disposal, and the flag stops a second call from freeing it
  /// again.
  /// </summary>
  public virtual void Dispose()
  {
    if ( ! Disposed_ )
	{
	  FWave.Free();
	          base.Dispose();
      Disposed_ = true;
    }
  }
  //public -----------------------------------------------------------
  public virtual void LoadFromFile([In]String Filename) => FWave.LoadFromFile((Filename));
  public virtual void SaveToFile([In]String FileName) => FWave.SaveToFile((FileName));
  //public -----------------------------------------------------------

  public bool Play() => FWave.Play();
  /// <summary>
  /// Play, PlaySound and Stop hand on to the owned wave, which decides whether playback succeeded.
  /// </summary>
  public bool PlaySound(TLMDSndPlayMode aValue) => FWave.PlaySound((aValue));
  public void Stop() => FWave.Stop();


  //--------------------------------------------------------------------------
  // Properties - Publics
  //--------------------------------------------------------------------------

  [TLMDAboutVar]
  [Browsable(true)]
  new public String About { [return: TLMDAboutVar]get{return base.About;} [param: TLMDAboutVar]set{base.About = value;} }
  
  [Browsable(true)]
  public TLMDWave Wave  { get => FWave; set => SetWave(value); }
}

}

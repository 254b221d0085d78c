object TransparentEditorDlg: TLMDTransparentEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Transparent-Editor'
  ClientWidth = 340
  ClientHeight = 250
  Position = poScreenCenter
  OnActivate = FormActivate
  OnClose = FormClose
  OnCreate = FormCreate
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 230
    Height = 234
    Shape = bsFrame
  end
  object ZALNETORDrawEdge1: TLMDDrawEdge
    Left = 16
    Top = 16
    Width = 214
    Height = 100
  end
  object ZALNETORFill1: TLMDFill
    Left = 18
    Top = 18
    Width = 210
    Height = 96
    FillObject.Style = sfGradient
  end
  object test: TLMDNImage
    Left = 88
    Top = 42
    Width = 70
    Height = 48
  end
  object Label1: TLabel
    Left = 16
    Top = 132
    Width = 40
    Height = 13
    Caption = 'Mode:'
  end
  object TransparentModeCombo: TComboBox
    Left = 80
    Top = 128
    Width = 150
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'None'
      'Restore background'
      'Transparent color'
      'Restore background, transparent color')
    OnChange = cmbChange
  end
  object Label5: TLabel
    Left = 16
    Top = 164
    Width = 40
    Height = 13
    Caption = 'Color:'
  end
  object ColorCombo: TLMDColorComboBox
    Left = 80
    Top = 160
    Width = 122
    Height = 22
    OnChange = cmbcChange
  end
  object EditColorButton: TLMDDockSpeedButton
    Left = 206
    Top = 160
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = dlglClick
  end
  object CaptionLabel: TLMDSimpleLabel
    Left = 16
    Top = 196
    Width = 214
    Height = 36
    AutoSize = False
    MultiLine = True
  end
  object OkButton: TButton
    Left = 250
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object Button1: TButton
    Left = 250
    Top = 40
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
  object strl: TLMDStringList
    Internal = {
      01000000D10000000C050000004D6F646573C3000000040000001C0000005468
      6520636F6E74726F6C20697320647261776E206F70617175652E2E0000005468
      65206261636B67726F756E6420697320726573746F72656420626568696E6420
      74686520706963747572652E23000000546865207472616E73706172656E7420
      636F6C6F7572206973206C656674206F75742E42000000546865206261636B67
      726F756E6420697320726573746F72656420616E6420746865207472616E7370
      6172656E7420636F6C6F7572206973206C656674206F75742E}
  end
end

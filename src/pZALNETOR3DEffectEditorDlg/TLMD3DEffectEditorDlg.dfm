object ThreeDEffectEditorDlg: TLMD3DEffectEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = '3DEffect-Editor'
  ClientWidth = 400
  ClientHeight = 290
  Position = poScreenCenter
  OnActivate = FormActivate
  OnClose = FormClose
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 160
    Height = 140
    Shape = bsFrame
  end
  object BtnImg: TImage
    Left = 14
    Top = 14
    Width = 148
    Height = 128
    Center = True
  end
  object Label5: TLabel
    Left = 8
    Top = 160
    Width = 80
    Height = 13
    Caption = 'State:'
  end
  object cmbState: TComboBox
    Left = 56
    Top = 156
    Width = 112
    Height = 21
    Style = csDropDownList
    Enabled = False
    Items.Strings = (
      'Original'
      'Up'
      'Down'
      'Disabled')
    OnChange = cmbStateChange
  end
  object Bevel2: TBevel
    Left = 170
    Top = 4
    Width = 228
    Height = 146
    Shape = bsFrame
  end
  object Label3: TLabel
    Left = 176
    Top = 12
    Width = 80
    Height = 13
    Caption = 'Base color:'
  end
  object BaseColorCombo: TLMDColorComboBox
    Left = 262
    Top = 8
    Width = 106
    Height = 22
    OnChange = cmbBChange
  end
  object BaseDockButton: TLMDDockButton
    Left = 372
    Top = 8
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = dlgBClick
  end
  object Label1: TLabel
    Left = 176
    Top = 40
    Width = 80
    Height = 13
    Caption = 'Dark color:'
  end
  object DarkColorCombo: TLMDColorComboBox
    Left = 262
    Top = 36
    Width = 106
    Height = 22
    OnChange = cmbBChange
  end
  object DarkDockButton: TLMDDockButton
    Left = 372
    Top = 36
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = dlgBClick
  end
  object Label2: TLabel
    Left = 176
    Top = 68
    Width = 80
    Height = 13
    Caption = 'Light color:'
  end
  object LightColorCombo: TLMDColorComboBox
    Left = 262
    Top = 64
    Width = 106
    Height = 22
    OnChange = cmbBChange
  end
  object LightDockButton: TLMDDockButton
    Left = 372
    Top = 64
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = dlgBClick
  end
  object Label6: TLabel
    Left = 176
    Top = 96
    Width = 80
    Height = 13
    Caption = 'Shadow color:'
  end
  object ShadowColorCombo: TLMDColorComboBox
    Left = 262
    Top = 92
    Width = 106
    Height = 22
    OnChange = cmbBChange
  end
  object ShadowDockButton: TLMDDockButton
    Left = 372
    Top = 92
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = dlgBClick
  end
  object Label4: TLabel
    Left = 176
    Top = 124
    Width = 80
    Height = 13
    Caption = 'Bevel width:'
  end
  object spind: TLMDSpinEdit
    Left = 262
    Top = 120
    Width = 60
    Height = 21
    MinValue = 0
    MaxValue = 5
    OnChange = spindChange
  end
  object btngetpic: TLMDButton
    Left = 8
    Top = 188
    Width = 80
    Height = 25
    Caption = 'Picture...'
    OnClick = btngetpicClick
  end
  object btngetcap: TLMDButton
    Left = 96
    Top = 188
    Width = 80
    Height = 25
    Caption = 'Caption...'
    OnClick = btngetpicClick
  end
  object EXECUTE: TLMDButton
    Left = 184
    Top = 188
    Width = 80
    Height = 25
    Caption = 'Generate'
    Enabled = False
    OnClick = EXECUTEClick
  end
  object STOP: TLMDButton
    Left = 272
    Top = 188
    Width = 80
    Height = 25
    Caption = 'Stop'
    Enabled = False
    OnClick = STOPClick
  end
  object Bevel3: TBevel
    Left = 8
    Top = 222
    Width = 384
    Height = 2
    Shape = bsTopLine
  end
  object ProgressBar: TLMDProgress
    Left = 8
    Top = 232
    Width = 384
    Height = 16
  end
  object OkButton: TLMDButton
    Left = 224
    Top = 258
    Width = 80
    Height = 25
    Caption = 'OK'
    Enabled = False
    ModalResult = 1
  end
  object ZALNETORButton4: TLMDButton
    Left = 312
    Top = 258
    Width = 80
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
  object ZALNETORFormStyler: TLMDFormStyler
  end
end

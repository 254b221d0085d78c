object LEDEditorDlg: TLMDLEDEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'LED-Editor'
  ClientWidth = 360
  ClientHeight = 320
  Position = poScreenCenter
  OnActivate = FormActivate
  OnClose = FormClose
  OnCreate = FormCreate
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 250
    Height = 90
    Shape = bsFrame
  end
  object test: TLMDLEDLabel
    Left = 16
    Top = 16
    Width = 234
    Height = 74
    Caption = '12:34'
  end
  object Label3: TLabel
    Left = 8
    Top = 112
    Width = 90
    Height = 13
    Caption = 'Horizontal size:'
  end
  object edhs: TLMDSpinEdit
    Left = 110
    Top = 108
    Width = 60
    Height = 21
    MinValue = 1
    MaxValue = 50
    OnChange = edchange
  end
  object Label1: TLabel
    Left = 8
    Top = 142
    Width = 90
    Height = 13
    Caption = 'Vertical size:'
  end
  object edvs: TLMDSpinEdit
    Left = 110
    Top = 138
    Width = 60
    Height = 21
    MinValue = 1
    MaxValue = 50
    OnChange = edchange
  end
  object Label2: TLabel
    Left = 8
    Top = 172
    Width = 90
    Height = 13
    Caption = 'Thickness:'
  end
  object ThicknessEdit: TLMDSpinEdit
    Left = 110
    Top = 168
    Width = 60
    Height = 21
    MinValue = 1
    MaxValue = 20
    OnChange = edchange
  end
  object DisabledDigitsCheck: TCheckBox
    Left = 8
    Top = 200
    Width = 200
    Height = 17
    Caption = 'Show disabled digits'
    OnClick = chkClick
  end
  object Label4: TLabel
    Left = 8
    Top = 232
    Width = 90
    Height = 13
    Caption = 'Active color:'
  end
  object ActiveColorBox: TLMDColorComboBox
    Left = 110
    Top = 228
    Width = 120
    Height = 22
    OnChange = ColorBoxChanged
  end
  object ActiveColorButton: TLMDDockSpeedButton
    Left = 234
    Top = 228
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = ColorButtonClick
  end
  object Label6: TLabel
    Left = 8
    Top = 262
    Width = 90
    Height = 13
    Caption = 'Inactive color:'
  end
  object InActiveColorBox: TLMDColorComboBox
    Left = 110
    Top = 258
    Width = 120
    Height = 22
    OnChange = ColorBoxChanged
  end
  object InActiveColorButton: TLMDDockSpeedButton
    Left = 234
    Top = 258
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = ColorButtonClick
  end
  object Label5: TLabel
    Left = 8
    Top = 292
    Width = 90
    Height = 13
    Caption = 'Preset colors:'
  end
  object pred: TComboBox
    Left = 110
    Top = 288
    Width = 148
    Height = 21
    Style = csDropDownList
    OnChange = predChange
  end
  object OkButton: TButton
    Left = 270
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object Button1: TButton
    Left = 270
    Top = 40
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
  object reset: TButton
    Left = 270
    Top = 80
    Width = 80
    Height = 25
    Caption = 'Reset'
    OnClick = resetClick
  end
end

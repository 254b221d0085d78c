object CaptionEditorDlg: TLMDCaptionEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Caption-Editor'
  ClientWidth = 360
  ClientHeight = 250
  Position = poScreenCenter
  OnActivate = FormActivate
  OnCreate = FormCreate
  object Bevel2: TBevel
    Left = 8
    Top = 8
    Width = 250
    Height = 100
    Shape = bsFrame
  end
  object test: TLMDShapeControl
    Left = 24
    Top = 18
    Width = 218
    Height = 80
    Shape = stRectangle
  end
  object Label2: TLabel
    Left = 8
    Top = 124
    Width = 80
    Height = 13
    Caption = 'Caption:'
  end
  object cap: TEdit
    Left = 90
    Top = 120
    Width = 168
    Height = 21
    OnChange = capChange
  end
  object Label1: TLabel
    Left = 8
    Top = 156
    Width = 80
    Height = 13
    Caption = 'Alignment:'
  end
  object ItemCombo: TComboBox
    Left = 90
    Top = 152
    Width = 168
    Height = 21
    Style = csDropDownList
    DropDownCount = 10
    Items.Strings = (
      'Top left'
      'Top center'
      'Top right'
      'Center left'
      'Center'
      'Center right'
      'Bottom left'
      'Bottom center'
      'Bottom right'
      'No alignment')
    OnChange = cmbChange
  end
  object MultiLineCheckBox: TLMDCheckBox
    Left = 8
    Top = 186
    Width = 150
    Height = 17
    Caption = 'Multiline'
    OnClick = chkClick
  end
  object FontButton: TLMDButton
    Left = 8
    Top = 214
    Width = 80
    Height = 25
    Caption = 'Font...'
    OnClick = btncClick
  end
  object FontFxButton: TLMDButton
    Left = 96
    Top = 214
    Width = 80
    Height = 25
    Caption = 'Font FX...'
    OnClick = btncClick
  end
  object OkButton: TLMDButton
    Left = 270
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object Button1: TLMDButton
    Left = 270
    Top = 40
    Width = 80
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
  object reset: TLMDButton
    Left = 270
    Top = 80
    Width = 80
    Height = 25
    Caption = 'Reset'
    OnClick = resetClick
  end
end

object GradientEditorDlg: TLMDGradientEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Gradient-Editor'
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
    Height = 100
    Shape = bsFrame
  end
  object ZALNETORDrawEdge1: TLMDDrawEdge
    Left = 16
    Top = 16
    Width = 234
    Height = 84
  end
  object test: TLMDFill
    Left = 18
    Top = 18
    Width = 230
    Height = 80
    FillObject.Style = sfGradient
  end
  object Bevel2: TBevel
    Left = 8
    Top = 116
    Width = 250
    Height = 196
    Shape = bsFrame
  end
  object Label1: TLabel
    Left = 16
    Top = 128
    Width = 60
    Height = 13
    Caption = 'Style:'
  end
  object direct: TComboBox
    Left = 100
    Top = 124
    Width = 150
    Height = 21
    Style = csDropDownList
    DropDownCount = 10
    Items.Strings = (
      'Horizontal'
      'Vertical'
      'Square'
      'Elliptic'
      'Top left'
      'Top right'
      'Bottom left'
      'Bottom right'
      'Top left diagonal'
      'Top right diagonal')
    OnChange = directChange
  end
  object Label3: TLabel
    Left = 16
    Top = 158
    Width = 60
    Height = 13
    Caption = 'Colors:'
  end
  object ColorCountEdit: TLMDSpinEdit
    Left = 100
    Top = 154
    Width = 60
    Height = 21
    MinValue = 2
    MaxValue = 236
    OnChange = edchange
  end
  object ExtStdButton: TLMDSpeedButton
    Left = 176
    Top = 154
    Width = 74
    Height = 21
    Caption = 'Ext >>'
    OnClick = ext_stdClick
  end
  object Label4: TLabel
    Left = 16
    Top = 188
    Width = 60
    Height = 13
    Caption = 'Start color:'
  end
  object StartColorBox: TLMDColorComboBox
    Left = 100
    Top = 184
    Width = 122
    Height = 22
    OnChange = ColorBoxChanged
  end
  object StartColorButton: TLMDDockSpeedButton
    Left = 226
    Top = 184
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = ColorButtonClick
  end
  object Label5: TLabel
    Left = 16
    Top = 218
    Width = 60
    Height = 13
    Caption = 'End color:'
  end
  object EndColorBox: TLMDColorComboBox
    Left = 100
    Top = 214
    Width = 122
    Height = 22
    OnChange = ColorBoxChanged
  end
  object EndColorButton: TLMDDockSpeedButton
    Left = 226
    Top = 214
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = ColorButtonClick
  end
  object PaletteList: TLMDColorListBox
    Left = 16
    Top = 184
    Width = 206
    Height = 90
    Visible = False
    OnClick = clbClick
  end
  object addBtn: TLMDSpeedButton
    Left = 226
    Top = 184
    Width = 24
    Height = 22
    Caption = '+'
    Visible = False
    OnClick = addBtnClick
  end
  object delBtn: TLMDSpeedButton
    Left = 226
    Top = 210
    Width = 24
    Height = 22
    Caption = '-'
    Visible = False
    OnClick = delBtnClick
  end
  object PaletteRealizeCheck: TLMDCheckBox
    Left = 16
    Top = 284
    Width = 200
    Height = 17
    Caption = 'Realize palette'
    OnClick = chkClick
  end
  object OkButton: TLMDButton
    Left = 270
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object cancel: TLMDButton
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
  object ColorDialog: TColorDialog
  end
end

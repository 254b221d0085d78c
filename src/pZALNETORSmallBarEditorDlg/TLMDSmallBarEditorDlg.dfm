object SmallBarEditorDlg: TLMDSmallBarEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'SmallBar-Editor'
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
  object test: TLMDProgress
    Left = 16
    Top = 16
    Width = 214
    Height = 40
    Style = pgSmallBar
    Position = 60
  end
  object Label1: TLabel
    Left = 16
    Top = 76
    Width = 60
    Height = 13
    Caption = 'Bar color:'
  end
  object ColorComboBox: TLMDColorComboBox
    Left = 96
    Top = 72
    Width = 106
    Height = 22
    OnChange = cmbbChange
  end
  object DialogButton: TLMDDockSpeedButton
    Left = 206
    Top = 72
    Width = 24
    Height = 22
    Caption = '...'
    GlyphKind = gkCustom
    OnClick = dlgbClick
  end
  object Label2: TLabel
    Left = 16
    Top = 108
    Width = 60
    Height = 13
    Caption = 'Bar count:'
  end
  object spinc: TLMDSpinEdit
    Left = 96
    Top = 104
    Width = 60
    Height = 21
    MinValue = 1
    MaxValue = 100
    OnChange = spincChange
  end
  object Label3: TLabel
    Left = 16
    Top = 140
    Width = 70
    Height = 13
    Caption = 'Horz. space:'
  end
  object spinh: TLMDSpinEdit
    Left = 96
    Top = 136
    Width = 60
    Height = 21
    MinValue = 0
    MaxValue = 20
    OnChange = spincChange
  end
  object Label4: TLabel
    Left = 16
    Top = 172
    Width = 70
    Height = 13
    Caption = 'Vert. space:'
  end
  object spinv: TLMDSpinEdit
    Left = 96
    Top = 168
    Width = 60
    Height = 21
    MinValue = 0
    MaxValue = 20
    OnChange = spincChange
  end
  object AutoSizeCheckBox: TCheckBox
    Left = 16
    Top = 206
    Width = 200
    Height = 17
    Caption = 'Autosize'
    OnClick = chkClick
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
  object reset: TButton
    Left = 250
    Top = 80
    Width = 80
    Height = 25
    Caption = 'Reset'
    OnClick = resetClick
  end
end

object FilterPropsDlg: TLMDFilterPropsDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Filter-Editor'
  ClientWidth = 360
  ClientHeight = 260
  Position = poScreenCenter
  OnCreate = FormCreate
  OnShow = FormShow
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 344
    Height = 204
    Shape = bsFrame
  end
  object FilterGrid: TStringGrid
    Left = 14
    Top = 14
    Width = 332
    Height = 192
    ColCount = 2
    RowCount = 7
    FixedCols = 0
    DefaultColWidth = 160
    DefaultRowHeight = 20
    Options = [goFixedVertLine, goFixedHorzLine, goVertLine, goHorzLine, goEditing]
  end
  object OKBtn: TButton
    Left = 188
    Top = 224
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
    OnClick = OKBtnClick
  end
  object CancelBtn: TButton
    Left = 272
    Top = 224
    Width = 80
    Height = 25
    Caption = 'Cancel'
    Cancel = True
    ModalResult = 2
  end
end

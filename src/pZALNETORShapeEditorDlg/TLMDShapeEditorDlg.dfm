object ShapeEditorDlg: TLMDShapeEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Shape-Editor'
  ClientWidth = 330
  ClientHeight = 200
  Position = poScreenCenter
  OnActivate = FormActivate
  OnCreate = FormCreate
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 210
    Height = 140
    Shape = bsFrame
  end
  object test: TLMDShapeControl
    Left = 18
    Top = 18
    Width = 190
    Height = 120
  end
  object Label4: TLabel
    Left = 8
    Top = 164
    Width = 30
    Height = 13
    Caption = 'Shape:'
  end
  object pred: TComboBox
    Left = 52
    Top = 160
    Width = 166
    Height = 21
    Style = csDropDownList
    DropDownCount = 19
    Items.Strings = (
      'Ellipse'
      'Rectangle'
      'Rounded rectangle'
      'Arrow up'
      'Arrow right'
      'Arrow down'
      'Arrow left'
      'Diamond'
      'Comb'
      'Octagon'
      'Star'
      'Open spline'
      'Closed spline'
      'Bezier'
      'Freehand'
      'Polyline'
      'Polygon'
      'Pie'
      'Sliced cylinder')
    OnChange = predChange
  end
  object btnOK: TButton
    Left = 236
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object btnCancel: TButton
    Left = 236
    Top = 40
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
end

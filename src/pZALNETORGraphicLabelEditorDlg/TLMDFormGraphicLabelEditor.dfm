object FormGraphicLabelEditor: TLMDFormGraphicLabelEditor
  Left = 300
  Top = 200
  BorderStyle = bsDialog
  Caption = 'Graphic label'
  ClientHeight = 250
  ClientWidth = 380
  Position = poScreenCenter
  OnCreate = FormCreate
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 364
    Height = 110
  end
  object ZALNETORGraphicLabel: TLMDGraphicLabel
    Left = 12
    Top = 12
    Width = 356
    Height = 102
    Caption = 'Graphic label'
  end
  object Label1: TLabel
    Left = 8
    Top = 130
    Width = 80
    Height = 13
    Caption = 'Transform:'
  end
  object TransformCombo: TComboBox
    Left = 120
    Top = 126
    Width = 150
    Height = 21
    Style = csDropDownList
    OnChange = TransformComboChange
  end
  object Label2: TLabel
    Left = 8
    Top = 158
    Width = 80
    Height = 13
    Caption = 'Wave factor:'
  end
  object FactorEdit: TLMDSpinEdit
    Left = 120
    Top = 154
    Width = 70
    Height = 21
    MaxValue = 100
    OnChange = FactorEditChange
  end
  object Label3: TLabel
    Left = 8
    Top = 186
    Width = 100
    Height = 13
    Caption = 'Perspective depth:'
  end
  object DepthEdit: TLMDSpinEdit
    Left = 120
    Top = 182
    Width = 70
    Height = 21
    MaxValue = 100
    OnChange = DepthEditChange
  end
  object PerspectiveCheck: TCheckBox
    Left = 210
    Top = 184
    Width = 120
    Height = 17
    Caption = 'Perspective'
    OnClick = PerspectiveCheckClick
  end
  object OkButton: TButton
    Left = 204
    Top = 216
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object CancelButton: TButton
    Left = 292
    Top = 216
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
end

object frmTLMDPointListEditor: TfrmTLMDPointListEditor
  Caption = 'Point list'
  Width = 280
  Height = 250
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object PointListBox: TLMDListBox
    Left = 8
    Top = 8
    Width = 160
    Height = 200
    OnClick = plbClick
  end
  object XVal: TLMDSpinEdit
    Left = 176
    Top = 8
    Width = 81
    Height = 21
    OnExit = XValExit
  end
  object YVal: TLMDSpinEdit
    Left = 176
    Top = 36
    Width = 81
    Height = 21
    OnExit = YValExit
  end
  object ZALNETORButton1: TLMDButton
    Left = 176
    Top = 72
    Width = 81
    Height = 25
    Caption = '&Add'
    OnClick = ZALNETORButton1Click
  end
  object ZALNETORButton2: TLMDButton
    Left = 176
    Top = 100
    Width = 81
    Height = 25
    Caption = '&Delete'
    OnClick = ZALNETORButton2Click
  end
  object ZALNETORButton5: TLMDButton
    Left = 176
    Top = 136
    Width = 81
    Height = 25
    Caption = '&Up'
    OnClick = ZALNETORButton5Click
  end
  object ZALNETORButton6: TLMDButton
    Left = 176
    Top = 164
    Width = 81
    Height = 25
    Caption = 'Do&wn'
    OnClick = ZALNETORButton6Click
  end
  object ZALNETORButton3: TLMDButton
    Left = 8
    Top = 216
    Width = 81
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object ZALNETORButton4: TLMDButton
    Left = 96
    Top = 216
    Width = 81
    Height = 25
    Caption = 'Cancel'
    Cancel = True
    ModalResult = 2
  end
end

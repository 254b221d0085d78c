object ButtonFaceDlg: TLMDButtonFaceDlg
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Button face editor'
  ClientHeight = 330
  ClientWidth = 480
  Position = poScreenCenter
  OnActivate = FormActivate
  object ZALNETORSimpleLabel1: TLMDSimpleLabel
    Left = 8
    Top = 8
    Caption = 'Pictures of the button states:'
  end
  object FaceListBox: TLMDListBox
    Left = 8
    Top = 28
    Width = 360
    Height = 294
    HeaderSections = <
      item
        Text = 'State'
        Width = 112
      end
      item
        Text = 'Picture'
        Width = 248
      end>
    OnDblClick = SelectBtnClick
    OnDrawItem = lbDrawItem
    OnResize = lbResize
  end
  object SelectBtn: TLMDButton
    Left = 376
    Top = 28
    Width = 96
    Height = 25
    Caption = '&Select...'
    OnClick = SelectBtnClick
  end
  object nopicture: TLMDButton
    Left = 376
    Top = 58
    Width = 96
    Height = 25
    Caption = '&No picture'
    OnClick = nopictureClick
  end
  object ClearAll: TLMDButton
    Left = 376
    Top = 88
    Width = 96
    Height = 25
    Caption = '&Clear all'
    OnClick = ClearAllClick
  end
  object sync: TLMDButton
    Left = 376
    Top = 128
    Width = 96
    Height = 25
    Caption = 'S&ynchronize'
    OnClick = syncClick
  end
  object synchot: TLMDButton
    Left = 376
    Top = 158
    Width = 96
    Height = 25
    Caption = 'Sync, keep &hot'
    OnClick = syncClick
  end
  object ZALNETORButton1: TLMDButton
    Left = 376
    Top = 198
    Width = 96
    Height = 25
    Caption = '&Reset'
    OnClick = ZALNETORButton1Click
  end
  object OKButton: TLMDButton
    Left = 376
    Top = 266
    Width = 96
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object CancelButton: TLMDButton
    Left = 376
    Top = 297
    Width = 96
    Height = 25
    Caption = 'Cancel'
    Cancel = True
    ModalResult = 2
  end
end

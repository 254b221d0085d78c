object ZALNETORHideNonVCfrm: TLMDHideNonVCfrm
  Left = 300
  Top = 200
  BorderStyle = bsSizeToolWin
  Caption = 'HideNonVC'
  ClientHeight = 262
  ClientWidth = 300
  OnCreate = FormCreate
  object ZALNETORSimplePanel1: TLMDSimplePanel
    Left = 0
    Top = 0
    Width = 300
    Height = 24
    Align = alTop
    object lbl: TLabel
      Left = 6
      Top = 5
      Width = 150
      Height = 13
      Caption = 'Non-visual components:'
    end
    object InfoLabel: TLabel
      Left = 200
      Top = 5
      Width = 90
      Height = 13
      Caption = '---'
    end
  end
  object ZALNETORSimplePanel2: TLMDSimplePanel
    Left = 204
    Top = 24
    Width = 96
    Height = 238
    Align = alRight
    object btHide: TLMDButton
      Left = 8
      Top = 8
      Width = 80
      Height = 25
      Caption = '&Hide'
      Enabled = False
      OnClick = btHideClick
    end
    object btShow: TLMDButton
      Left = 8
      Top = 38
      Width = 80
      Height = 25
      Caption = '&Show'
      Enabled = False
      OnClick = btshowClick
    end
    object btHideAll: TLMDButton
      Left = 8
      Top = 76
      Width = 80
      Height = 25
      Caption = 'H&ide all'
      OnClick = btHideClick
    end
    object btshowall: TLMDButton
      Left = 8
      Top = 106
      Width = 80
      Height = 25
      Caption = 'Sh&ow all'
      OnClick = btshowClick
    end
    object btDelete: TLMDButton
      Left = 8
      Top = 144
      Width = 80
      Height = 25
      Caption = '&Delete'
      Enabled = False
      OnClick = btDeleteClick
    end
    object CloseButton: TLMDButton
      Left = 8
      Top = 205
      Width = 80
      Height = 25
      Caption = '&Close'
      OnClick = CloseButtonClick
    end
  end
  object cbList: TListBox
    Left = 0
    Top = 24
    Width = 204
    Height = 238
    Align = alClient
    MultiSelect = True
    PopupMenu = popMenu
    OnKeyUp = cbListKeyUp
    OnMouseDown = cbListMouseDown
  end
  object popMenu: TPopupMenu
    OnPopup = popMenuPopup
  end
  object fs: TLMDFormStyler
  end
end

object frmMaskEditDlg: TLMDfrmMaskEditDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Mask-Editor'
  ClientWidth = 320
  ClientHeight = 250
  Position = poScreenCenter
  object ZALNETORBackPanel1: TLMDBackPanel
    Left = 0
    Top = 0
    Width = 320
    Height = 250
    Align = alClient
    object MaskEdit: TLMDEdit
      Left = 8
      Top = 8
      Width = 304
      Height = 21
    end
    object MaskListBox: TLMDListBox
      Left = 8
      Top = 36
      Width = 304
      Height = 168
      Items.Strings = (
        '!99/99/0000;1;_|Date'
        '!90:00:00;1;_|Time'
        '!99999;1;_|Postal code'
        '!\(999\)000-0000;1;_|Phone'
        '000-00-0000;1;_|Social security number'
        '#########0.00;1;_|Amount')
      OnClick = MaskListBoxClick
    end
    object ZALNETORButton1: TLMDButton
      Left = 152
      Top = 214
      Width = 75
      Height = 25
      Caption = 'OK'
      ModalResult = 1
    end
    object ZALNETORButton2: TLMDButton
      Left = 236
      Top = 214
      Width = 75
      Height = 25
      Caption = 'Cancel'
      ModalResult = 2
    end
  end
end

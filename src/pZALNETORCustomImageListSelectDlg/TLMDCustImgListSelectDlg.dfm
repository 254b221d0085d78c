object CustImgListSelectDlg: TLMDCustImgListSelectDlg
  Left = 200
  Top = 120
  BorderStyle = bsDialog
  Caption = 'Select an image'
  ClientHeight = 330
  ClientWidth = 560
  Position = poScreenCenter
  OnActivate = FormActivate
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object ZALNETORSimplePanel1: TLMDSimplePanel
    Left = 8
    Top = 8
    Width = 244
    Height = 276
    object SourceListBox: TLMDListBox
      Left = 2
      Top = 2
      Width = 240
      Height = 272
      HeaderSections = <
        item
          Text = 'Type'
          Width = 40
        end
        item
          Text = 'Items'
          Width = 50
        end
        item
          Text = 'Name'
          Width = 150
        end>
      OnClick = lnClick
    end
  end
  object ZALNETORSimplePanel2: TLMDSimplePanel
    Left = 260
    Top = 8
    Width = 292
    Height = 276
    object Label1: TLabel
      Left = 4
      Top = 8
      Caption = 'List:'
    end
    object ItemCombo: TComboBox
      Left = 40
      Top = 4
      Width = 248
      Height = 21
      Style = csDropDownList
      OnChange = cmbChange
    end
    object ItemListBox: TLMDListBox
      Left = 2
      Top = 32
      Width = 288
      Height = 242
      ItemHeight = 24
      HeaderSections = <
        item
          Text = 'No.'
          Width = 40
        end
        item
          Text = 'Ident'
          Width = 38
        end
        item
          Text = 'Image'
          Width = 200
        end>
      OnDblClick = lbDblClick
      OnDrawItem = lbDrawItem
    end
  end
  object Button2: TLMDButton
    Left = 8
    Top = 296
    Width = 80
    Height = 25
    Caption = '&None'
    OnClick = Button2Click
  end
  object btnOk: TLMDButton
    Left = 384
    Top = 296
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object btnCancel: TLMDButton
    Left = 472
    Top = 296
    Width = 80
    Height = 25
    Caption = 'Cancel'
    Cancel = True
    ModalResult = 2
  end
end

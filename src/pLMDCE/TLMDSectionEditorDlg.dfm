object SectionEditorDlg: TLMDSectionEditorDlg
  Left = 300
  Top = 200
  BorderStyle = bsDialog
  Caption = 'Section-Editor'
  ClientHeight = 240
  ClientWidth = 420
  Position = poScreenCenter
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 404
    Height = 188
  end
  object ScrollBox1: TScrollBox
    Left = 14
    Top = 14
    Width = 392
    Height = 70
    object SectionList: TLMDListBox
      Left = 0
      Top = 0
      Width = 388
      Height = 66
    end
  end
  object LineList: TLMDListBox
    Left = 14
    Top = 92
    Width = 392
    Height = 98
    HeaderSections = <
      item
        Text = 'Section'
        Width = 260
      end
      item
        Text = 'Width'
        Width = 120
      end>
  end
  object OkButton: TButton
    Left = 244
    Top = 206
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object cancel: TButton
    Left = 332
    Top = 206
    Width = 80
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = 2
  end
end

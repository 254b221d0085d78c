object FillEditorDlg: TLMDFillEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'Fill-Editor'
  ClientWidth = 360
  ClientHeight = 330
  Position = poScreenCenter
  OnActivate = FormActivate
  OnCreate = FormCreate
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 260
    Height = 100
    Shape = bsFrame
  end
  object test: TLMDFill
    Left = 14
    Top = 14
    Width = 248
    Height = 88
  end
  object nb: TPageControl
    Left = 8
    Top = 116
    Width = 260
    Height = 206
    ActivePage = TabSheet1
    object TabSheet1: TTabSheet
      Caption = 'Style'
      object Label2: TLabel
        Left = 8
        Top = 16
        Width = 80
        Height = 13
        Caption = 'Fill style:'
      end
      object cmbStyle: TComboBox
        Left = 96
        Top = 12
        Width = 140
        Height = 21
        Style = csDropDownList
        DropDownCount = 6
        Items.Strings = (
          'None'
          'Brush and bitmap'
          'Brush'
          'Bitmap'
          'Bitmap from list'
          'Gradient')
        OnChange = cmbChange
      end
      object Label4: TLabel
        Left = 8
        Top = 48
        Width = 80
        Height = 13
        Caption = 'Tile mode:'
      end
      object cmbTile: TComboBox
        Left = 96
        Top = 44
        Width = 140
        Height = 21
        Style = csDropDownList
        DropDownCount = 4
        Items.Strings = (
          'None'
          'Center'
          'Stretch'
          'Tile')
        OnChange = cmbChange
      end
      object ck1: TLMDCheckBox
        Left = 8
        Top = 80
        Width = 220
        Height = 17
        Caption = 'Fill the inner area only'
        OnClick = ck1Click
      end
      object ck2: TLMDCheckBox
        Left = 8
        Top = 104
        Width = 220
        Height = 17
        Caption = 'Quick draw'
        OnClick = ck1Click
      end
      object ck3: TLMDCheckBox
        Left = 8
        Top = 128
        Width = 220
        Height = 17
        Caption = 'Gradient through a bitmap'
        OnClick = ck1Click
      end
    end
    object TabSheet2: TTabSheet
      Caption = 'Bitmap'
      object iTest: TLMDNImage
        Left = 8
        Top = 8
        Width = 150
        Height = 120
      end
      object btnBitmap: TLMDButton
        Left = 166
        Top = 8
        Width = 80
        Height = 25
        Caption = 'Load...'
        OnClick = Button1Click
      end
    end
    object TabSheet3: TTabSheet
      Caption = 'Brush'
      object btest: TLMDFill
        Left = 8
        Top = 8
        Width = 150
        Height = 120
        FillObject.Style = sfBrush
      end
      object btnbrush: TLMDButton
        Left = 166
        Top = 8
        Width = 80
        Height = 25
        Caption = 'Edit...'
        OnClick = Button1Click
      end
      object info: TLMDSimpleLabel
        Left = 8
        Top = 136
        Width = 230
        Height = 30
        AutoSize = False
        MultiLine = True
        Visible = False
        Caption = 'A shape fill takes its brush from its shape.'
      end
    end
    object TabSheet4: TTabSheet
      Caption = 'Gradient'
      object gTest: TLMDFill
        Left = 8
        Top = 8
        Width = 150
        Height = 120
        FillObject.Style = sfGradient
      end
      object btnGradient: TLMDButton
        Left = 166
        Top = 8
        Width = 80
        Height = 25
        Caption = 'Edit...'
        OnClick = Button1Click
      end
    end
  end
  object ok: TLMDButton
    Left = 272
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object Button1: TLMDButton
    Left = 272
    Top = 40
    Width = 80
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
  object reset: TLMDButton
    Left = 272
    Top = 80
    Width = 80
    Height = 25
    Caption = 'Reset'
    OnClick = resetClick
  end
  object fs: TLMDFormStyler
  end
end

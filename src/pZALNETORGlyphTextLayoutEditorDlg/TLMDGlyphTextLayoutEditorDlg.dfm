object GlyphTextLayoutEditorDlg: TLMDGlyphTextLayoutEditorDlg
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'GlyphTextLayout-Editor'
  ClientWidth = 360
  ClientHeight = 300
  Position = poScreenCenter
  OnActivate = FormActivate
  OnCreate = FormCreate
  object Bevel1: TBevel
    Left = 8
    Top = 8
    Width = 250
    Height = 80
    Shape = bsFrame
  end
  object test: TLMDSpeedButton
    Left = 64
    Top = 20
    Width = 140
    Height = 56
    Caption = 'Caption'
  end
  object nb: TPageControl
    Left = 8
    Top = 96
    Width = 250
    Height = 196
    ActivePage = TabSheet1
    object TabSheet1: TTabSheet
      Caption = 'Layout'
      object Label7: TLabel
        Left = 8
        Top = 16
        Width = 80
        Height = 13
        Caption = 'Alignment:'
      end
      object cmb: TComboBox
        Left = 100
        Top = 12
        Width = 134
        Height = 21
        Style = csDropDownList
        DropDownCount = 10
        Items.Strings = (
          'Top left'
          'Top center'
          'Top right'
          'Center left'
          'Center'
          'Center right'
          'Bottom left'
          'Bottom center'
          'Bottom right'
          'No alignment')
        OnChange = cmbChange
      end
      object Label8: TLabel
        Left = 8
        Top = 48
        Width = 80
        Height = 13
        Caption = 'Text to glyph:'
      end
      object cmb2: TComboBox
        Left = 100
        Top = 44
        Width = 134
        Height = 21
        Style = csDropDownList
        DropDownCount = 8
        Items.Strings = (
          'Left'
          'Left top'
          'Right'
          'Right top'
          'Top'
          'Top left'
          'Bottom'
          'Bottom left')
        OnChange = cmbChange
      end
      object Label3: TLabel
        Left = 8
        Top = 80
        Width = 80
        Height = 13
        Caption = 'Spacing:'
      end
      object spc: TLMDSpinEdit
        Left = 100
        Top = 76
        Width = 60
        Height = 21
        MinValue = -1
        MaxValue = 50
        OnChange = edchange
      end
      object ZALNETORSimpleLabel1: TLMDSimpleLabel
        Left = 166
        Top = 80
        Caption = 'pixels'
      end
    end
    object TabSheet2: TTabSheet
      Caption = 'Offset'
      object Label5: TLabel
        Left = 8
        Top = 16
        Width = 80
        Height = 13
        Caption = 'Offset X:'
      end
      object capX: TLMDSpinEdit
        Left = 100
        Top = 12
        Width = 60
        Height = 21
        MinValue = -50
        MaxValue = 50
        OnChange = edchange
      end
      object ZALNETORSimpleLabel2: TLMDSimpleLabel
        Left = 166
        Top = 16
        Caption = 'pixels'
      end
      object Label6: TLabel
        Left = 8
        Top = 48
        Width = 80
        Height = 13
        Caption = 'Offset Y:'
      end
      object capY: TLMDSpinEdit
        Left = 100
        Top = 44
        Width = 60
        Height = 21
        MinValue = -50
        MaxValue = 50
        OnChange = edchange
      end
      object ZALNETORSimpleLabel3: TLMDSimpleLabel
        Left = 166
        Top = 48
        Caption = 'pixels'
      end
    end
  end
  object ok: TButton
    Left = 270
    Top = 8
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
  object cancel: TButton
    Left = 270
    Top = 40
    Width = 80
    Height = 25
    Caption = 'Cancel'
    Cancel = True
    ModalResult = 2
  end
  object reset: TButton
    Left = 270
    Top = 80
    Width = 80
    Height = 25
    Caption = 'Reset'
    OnClick = resetClick
  end
end

object LMDfrmRegionFromBMPdlg: TLMDfrmRegionFromBMPdlg
  Caption = 'Region from bitmap'
  Width = 520
  Height = 370
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  OnPaint = FormPaint
  object openpic: TOpenPictureDialog
    Filter = 'Bitmaps (*.bmp)|*.bmp'
  end
  object TabbedNotebook1: TPageControl
    Left = 8
    Top = 8
    Width = 496
    Height = 300
    object TabSheet1: TTabSheet
      Caption = 'Picture'
      object LoadButton: TLMDSpeedButton
        Left = 4
        Top = 4
        Width = 100
        Height = 25
        Caption = '&Load...'
        OnClick = LoadButtonClick
      end
      object DimLabel: TLMDSimpleLabel
        Left = 112
        Top = 10
        Caption = 'Bitmap size:'
      end
      object ZALNETORScrollBox1: TLMDScrollBox
        Left = 4
        Top = 34
        Width = 280
        Height = 230
        object Image1: TImage
          Left = 0
          Top = 0
          Width = 100
          Height = 100
          AutoSize = True
          OnMouseDown = Image1MouseDown
          OnMouseMove = Image1MouseMove
        end
      end
      object ZALNETORSimplePanel1: TLMDSimplePanel
        Left = 292
        Top = 4
        Width = 192
        Height = 260
        object ZALNETORSimpleLabel1: TLMDSimpleLabel
          Left = 4
          Top = 4
          Caption = 'Transparent colours (left click):'
        end
        object ColorList: TListBox
          Left = 4
          Top = 20
          Width = 184
          Height = 100
          Style = lbOwnerDrawVariable
          OnDrawItem = clDrawItem
          OnMeasureItem = clMeasureItem
          OnKeyDown = clKeyDown
          OnKeyPress = clKeyPress
        end
        object ColorPreviewLabel: TLMDSimpleLabel
          Left = 4
          Top = 126
          Width = 184
          Caption = ''
        end
        object ZALNETORSimplePanel2: TLMDSimplePanel
          Left = 4
          Top = 146
          Width = 184
          Height = 110
          object ZALNETORSimpleLabel4: TLMDSimpleLabel
            Left = 4
            Top = 4
            Caption = 'Zoom (right click):'
          end
          object ViewLabel: TLMDSimpleLabel
            Left = 120
            Top = 4
            Caption = ''
          end
          object zoom: TPaintBox
            Left = 4
            Top = 22
            Width = 80
            Height = 80
            OnMouseDown = zoomMouseDown
            OnMouseMove = zoomMouseMove
          end
        end
      end
    end
    object TabSheet2: TTabSheet
      Caption = 'Options'
      object ZALNETORSimplePanel3: TLMDSimplePanel
        Left = 4
        Top = 4
        Width = 300
        Height = 160
        object bsLabel: TLMDSimpleLabel
          Left = 8
          Top = 12
          Caption = 'Border:'
        end
        object BorderStyleBox: TLMDComboBox
          Left = 100
          Top = 8
          Width = 190
          Items.Strings = (
            'None'
            'Single'
            'Raised'
            'Sunken'
            'Raised with frame'
            'Sunken with frame')
          OnChange = cbChange
        end
        object BorderSideBox: TLMDComboBox
          Left = 100
          Top = 38
          Width = 190
          Items.Strings = (
            'With frame'
            'Without frame')
          ItemIndex = 0
          OnChange = cbChange
        end
        object ZALNETORSimpleLabel3: TLMDSimpleLabel
          Left = 8
          Top = 72
          Caption = 'Colours:'
        end
        object colb: TLMDComboBox
          Left = 100
          Top = 68
          Width = 190
          Items.Strings = (
            'Default'
            'Monochrome'
            '16 colours'
            '256 colours'
            'High colour')
          OnChange = colbChange
        end
        object CompressedCheckBox: TLMDCheckBox
          Left = 100
          Top = 100
          Width = 150
          Caption = 'Compressed'
          OnChange = ccbChange
        end
      end
    end
  end
  object Progress: TLMDProgressFill
    Left = 8
    Top = 316
    Width = 240
    Height = 20
    Visible = False
  end
  object BuildButton: TLMDSpeedButton
    Left = 256
    Top = 314
    Width = 80
    Height = 25
    Caption = '&Build'
    Enabled = False
    OnClick = BuildButtonClick
  end
  object OKButton: TLMDButton
    Left = 344
    Top = 314
    Width = 75
    Height = 25
    Caption = 'OK'
    Enabled = False
    OnClick = OKButtonClick
  end
  object ZALNETORButton1: TLMDButton
    Left = 428
    Top = 314
    Width = 75
    Height = 25
    Caption = 'Cancel'
    Cancel = True
    OnClick = CancelButtonClick
  end
end

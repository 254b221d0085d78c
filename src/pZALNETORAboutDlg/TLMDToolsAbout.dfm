object ToolsAbout: TLMDToolsAbout
  Left = 200
  Top = 150
  BorderStyle = bsDialog
  Caption = 'About'
  ClientWidth = 340
  ClientHeight = 240
  Position = poScreenCenter
  OnClose = FormClose
  OnCreate = FormCreate
  object AboutPages: TPageControl
    Left = 8
    Top = 8
    Width = 324
    Height = 184
    ActivePage = TabSheet1
    object TabSheet1: TTabSheet
      Caption = 'About'
      object VersionLabel: TLMDSimpleLabel
        Left = 12
        Top = 16
        Caption = ''
      end
      object CopyrightLabel: TLMDSimpleLabel
        Left = 12
        Top = 40
        Caption = ''
      end
      object DescriptionLabel: TLMDSimpleLabel
        Left = 12
        Top = 72
        Width = 296
        Height = 64
        AutoSize = False
        Caption = 'Property editors and editor dialogs for the controls'
        MultiLine = True
      end
    end
    object TabSheet3: TTabSheet
      Caption = 'Settings'
      object Label1: TLabel
        Left = 12
        Top = 12
        Width = 290
        Height = 13
        Caption = 'Editors registered at the next start:'
      end
      object editorset: TLMDCheckGroup
        Left = 12
        Top = 32
        Width = 290
        Height = 110
        Caption = 'Editors'
        Items.Strings = (
          'String editor'
          'Hint editor'
          'Caption editor'
          'String list editors')
      end
    end
  end
  object Bevel1: TBevel
    Left = 8
    Top = 198
    Width = 324
    Height = 2
    Shape = bsTopLine
  end
  object OkButton: TButton
    Left = 252
    Top = 208
    Width = 80
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = 1
  end
end

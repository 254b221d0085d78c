object MruTestForm: TMruTestForm
  Caption = 'Recent files'
  object Ini: TLMDIniCtrl
    Target = itIniFile
    IniPrefix = ppFixed
    IniFile = 'mru-test.ini'
  end
  object Menu: TMainMenu
    object FileItem: TMenuItem
      Caption = '&File'
      object OpenItem: TMenuItem
        Caption = '&Open'
      end
      object ExitItem: TMenuItem
        Caption = 'E&xit'
      end
    end
  end
  object Mru: TLMDMRUList
    IniLink = Ini
    IniUse = ioUseLink
    Section = 'Recent'
    MaxEntries = 3
    MenuItem = OpenItem
  end
end

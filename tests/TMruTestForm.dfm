object MruTestForm: TMruTestForm
  Caption = 'Recent files'
  object Ini: TLMDIniCtrl
    Target = itIniFile
    IniPrefix = ppFixed
    IniFile = 'mru-test.ini'
  end
  object Mru: TLMDMRUList
    IniLink = Ini
    IniUse = ioUseLink
    Section = 'Recent'
    MaxEntries = 3
  end
end

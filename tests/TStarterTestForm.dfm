object StarterTestForm: TStarterTestForm
  Caption = 'Starter'
  object Starter: TLMDStarter
    Command = '/tmp'
    Operation = smExplore
    AutoStart = True
  end
end

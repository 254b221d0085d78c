// The framework's message loop and timers are process-wide, as in a real program: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

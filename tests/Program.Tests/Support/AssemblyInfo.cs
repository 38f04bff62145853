// The parts keep their session, settings and temp folders in static state and shared folders, and
// the windows share one X display: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

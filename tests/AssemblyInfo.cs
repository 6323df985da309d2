// The engine stand-in's scene, clock and recordings are static: test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

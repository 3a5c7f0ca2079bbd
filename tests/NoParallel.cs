using Xunit;
// The game keeps static state (WL, UIHandle): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

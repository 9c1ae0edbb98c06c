using Xunit;

// The forms and the simulated reader are shared by the tests: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

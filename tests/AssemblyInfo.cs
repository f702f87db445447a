using Xunit;

// The forms, the test-set stand-in's port and the programs' statics are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

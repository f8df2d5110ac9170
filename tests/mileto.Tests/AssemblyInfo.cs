using Xunit;

// The program keeps its state in static fields (Program, the forms): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

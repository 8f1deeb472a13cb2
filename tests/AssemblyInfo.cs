using Xunit;

// The program keeps its session (connection, rights, settings, cache) in static fields of SQL and
// its settings in one file per user: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

using Xunit;

// The tests share one database file and the process-wide caches of the business layer.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

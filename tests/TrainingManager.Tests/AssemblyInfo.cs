using Xunit;

// The database connection (TelreRoDatabase.ConnectionString) and the logged-in user are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

using Xunit;

// The app runs in one host window (Application.Current): tests share it, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

using Xunit;

// One test at a time: the type manager that resolves resource types registers assemblies as they load.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

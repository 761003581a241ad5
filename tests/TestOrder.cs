using Xunit;

// Compiled into every test project (Directory.Build.props). The first use of TypeManager scans every
// type of the loaded assemblies; under Mono that scan can deadlock with another thread initializing
// classes at the same moment, so the test classes run one after the other (the program itself creates
// TypeManager before any other thread).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

using Xunit;

// Forms built on two test threads at once crash Mono's font lookup (fontconfig), so the
// test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

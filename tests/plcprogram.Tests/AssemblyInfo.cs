using Xunit;

// Test classes run one after another: forms built on two threads at once crashed Mono's
// Windows Forms (SIGSEGV in Pango) when two classes ran in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

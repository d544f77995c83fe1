using Xunit;

// Mono's Windows Forms is not safe for windows on several threads at once: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

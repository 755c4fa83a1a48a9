using Xunit;

// The parts' forms share one WinForms/Mono message loop: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

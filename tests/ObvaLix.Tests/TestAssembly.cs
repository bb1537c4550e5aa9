using Xunit;

// Xamarin.Forms keeps its platform services in static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

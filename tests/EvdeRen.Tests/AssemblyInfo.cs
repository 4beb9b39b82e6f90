using Xunit;

// The app keeps its services in statics (TinyIoCContainer.Current, CKApp.App), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

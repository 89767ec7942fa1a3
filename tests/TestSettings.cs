// The tests share one database, the host stand-in and modal dialogs: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

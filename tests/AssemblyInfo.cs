using Xunit;

// The add-ins keep their settings in the AppDomain and show modal WinForms dialogs: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

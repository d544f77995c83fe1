// The Windows Forms tests of different collections (WinForms, TrafficCount.OM.DAL) answer dialogs
// through the process-wide Application.OpenForms: run in parallel, they answer each other's.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LanraVia
{
    public enum eReportStatus
    {
        OK,
        Text,
        Busy,
        Progress,
        Finished,
        Done,
        Error,
        CancelPlease
    }

    /// <summary>Reports a step of a longer job; a false return asks the job to stop.</summary>
    public delegate bool ReportProgressDelegate(string message, eReportStatus status, int percent = 0);
}

/*
 * Declares callback signatures for reporting PDF download outcomes, record and common-file
 * download starts, SDV compression progress and progress bar updates, passing indexes, counts or
 * percentages.
 */
namespace EltaVia
{
    public delegate void EventPDFDownloadFinished(int index, string filename, bool isSuccess);

    public delegate void EventRecordDownloadFinished();

    public delegate void EventStartSDVCompression(int compressCnt);

    public delegate void EventStartCommonFilesDownload(int commonfileCnt);

    public delegate void EventUpdateProgressbarView(int cnt);

    public delegate void EventFailedDownloadPDF(int result);

    public delegate void EventSDVCompressPercent(string filename, int percent);

    public delegate void EventProgressbarPercentage(int index, int value);

    /// <summary>
    /// conditionState defaults to null, so a call may pass only the index and the new state.
    /// </summary>
    public delegate void EventSetPDFDownloadStatus(int index, string changeState, string conditionState = null);
}

/*
 * Declares callbacks for per-record PDF download results and progress, common-file download and
 * compression progress, and file-list outcomes.
 */
namespace EltaVia.Quaneto.Rdr.Module
{
    public delegate void EventFilePDFDownloaded(string recordID, string fileName, bool result);

    /// <summary>
    /// The download percentage is passed as a string, unlike the integer percentages in the other
    /// callbacks.
    /// </summary>
    public delegate void EventFilePDFDownloading(string recordID, string fileName, string download_percent);

    public delegate void EventCommonFileDownloadPercent(int percent, int currentCnt);

    public delegate void EventCommonFileDownloaded(bool result);

    public delegate void EventCompressPercent(int percent, string filename = null);

    public delegate void EventFileListDownloaded(int ret);
}

namespace TorriNex.Model
{
    /// <summary>
    /// 업데이트 버전 파일의 파일 한 건
    /// </summary>
    public class SCUpdateKeyData
    {
        public string Category { get; set; }
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public string Version { get; set; }
        public bool IsVerChange { get; set; }
        public string ErrorMsg { get; set; }
    }
}

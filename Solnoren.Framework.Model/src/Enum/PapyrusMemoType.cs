namespace Solnoren.Framework.Model.Enum
{
    /// <summary>
    /// Numbers here are Papyrus codes and differ from the Ecdoc ones. Only the member names link
    /// the two enums, so renaming a member breaks the conversion.
    /// </summary>
    public enum PapyrusMemoType : byte
    {
        /// <summary> electroninc text - aa </summary>
        Text = 1,

        /// <summary> global text - ba </summary>
        GlobalText = 200, 

        /// <summary> line - aa </summary>
        Line = 4,

        /// <summary> square - aa </summary>
        Square = 5,

        /// <summary> circle - aa </summary>
        Circle = 6,

        /// <summary> highlighter - aa </summary>
        Highlight = 9,

        /// <summary> undeline - aa </summary>
        Underline = 10,

        /// <summary> ink - aa </summary>
        Ink = 15,

        /// <summary> 분배선택서 - da <br/> start : 4213, end : 4611 </summary>
        DistributionChoice = 17,          

        /// <summary> B TEXT - ea </summary>
        BText = 202,

        /// <summary> LINK ICON - da </summary>
        LinkIcon = 29,                
    }
}

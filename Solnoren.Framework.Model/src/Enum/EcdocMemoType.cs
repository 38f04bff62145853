namespace Solnoren.Framework.Model.Enum
{
    /// <summary>
    /// Member names must match PapyrusMemoType, because ToEcdocIndctTypCd converts between the two
    /// by name. The number of each member is the code sent, padded to two digits.
    /// </summary>
    public enum EcdocMemoType : byte
    {
        /// <summary> unknown type </summary>
        None = 0,

        /// <summary> electroninc text - aa (erdocMemoText) : ecdoc is 2 </summary>
        Text = 2,

        /// <summary> line - aa (erdocMemoLine) </summary>
        Line = 3,

        /// <summary> square - aa (erdocMemoSquare) </summary>
        Square = 6,

        /// <summary> circle - aa (erdocMemoCircle) </summary>
        Circle = 7,

        /// <summary> highlighter - aa (erdocMemoHighlight) </summary>
        Highlight = 1,

        /// <summary> underline - aa (erdocMemoUnderline) </summary>
        Underline = 5,

        /// <summary> ink - aa (erdocMemoInk) </summary>
        Ink = 4,

        /// <summary> global text - ba (erdocMemoGText) </summary>
        GlobalText = 8,

        /// <summary> bookmark - ca (erdocMemoBookmark) </summary>
        Bookmark = 11,

        /// <summary> 분배선택서 - da (erdocMemoDistributionChoice) </summary>
        DistributionChoice = 17,

        /// <summary> B TEXT - ea (erdocMemoBText) </summary>
        BText = 18,

        /// <summary> LINK ICON - da (erdocMemoLinkIcon) : hyperlink </summary>
        LinkIcon = 29,
    }
}

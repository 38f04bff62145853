namespace Solnoren.Framework.Model.Enum
{
    /// <summary>
    /// PapyrusMemoType을 정규화 한다.
    /// </summary>
    public static class PapyrusMemoTypeExtention
    {
        /// <summary> Papyrus5 erdocMemoType 를 ECM 가공 API 에 필요하도록 변환한다. ar : pIndctTyp, dv : [01(형광펜), 02(밑줄), 03(사각), 04(잠정결정) 99(기타)]</summary>
        public static string ToEcdocIndctTypCd(this PapyrusMemoType subject)
        {
            // Maps by member name, not by number. For example, Papyrus Highlight is 9, but the
            // Ecdoc member of the same name is 1.
            var isParsed = System.Enum.TryParse(subject.ToString(), out EcdocMemoType ecdocMemoType);
            ecdocMemoType = isParsed ? ecdocMemoType : EcdocMemoType.None;

            // A name with no Ecdoc counterpart ends up as None (0), which throws instead of
            // sending code "00".
            if (ecdocMemoType == EcdocMemoType.None)
                throw new System.ApplicationException("EcdocMemoType is None");
            // Pads to two digits. For example, Highlight gives "01" and Bookmark gives "11".
            return ((byte)ecdocMemoType).ToString().PadLeft(2, '0');
        }
    }
}

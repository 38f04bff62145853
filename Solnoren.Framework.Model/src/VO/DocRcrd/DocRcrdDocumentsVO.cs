/*
 * Wraps a list of DocRcrdVo records on top of DtoEntityBase.
 */
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO.DocRcrd
{
    public class DocRcrdDocumentsVO : DtoEntityBase
    {
        /// <summary>
        /// 기록리스트
        /// </summary>
        public List<DocRcrdVo> DocRcrdList;
    }
}

/*
 * Carries ID and name pairs for five pansa slots, five cham slots and four juim slots, which
 * PansaInfo.setPansaFlag reads to decide a user's role. The constructor sets the ten pansa and
 * cham IDs to empty strings and leaves the four juim IDs and every name null. ToString reports
 * only those ten IDs.
 */
using Solnoren.Framework.Model.Const;
using System;

namespace Solnoren.Framework.Model.VO
{
    public class PansaVO
    {

        #region 2016.9.6 [접수사건조회] 경우 전체 사건을 조회하여 상임고문인지 배석판사인지 참여관인지 판단하기 위해 수정

        /// <summary>
        /// 주심(ID)
        /// </summary>
        public string juim1Id { get; set; }

        /// <summary>
        /// 주심
        /// </summary>
        public string juim1Nm { get; set; }

        /// <summary>
        /// 공동주심(ID)
        /// </summary>
        public string juim2Id { get; set; }

        /// <summary>
        /// 공동주심
        /// </summary>
        public string juim2Nm { get; set; }



        // 판사ID
        public string pansa1Id { get; set; }

        // 판사명
        public string pansa1Nm { get; set; }

        // 판사ID
        public string pansa2Id { get; set; }

        // 판사명
        public string pansa2Nm { get; set; }

        // 판사ID
        public string pansa3Id { get; set; }

        // 판사명
        public string pansa3Nm { get; set; }

        // 판사ID
        public string pansa4Id { get; set; }

        // 판사명
        public string pansa4Nm { get; set; }

        // 판사ID
        public string pansa5Id { get; set; }

        // 판사명
        public string pansa5Nm { get; set; }


        // 참여관ID
        public string cham1Id { get; set; }

        // 참여관명
        public string cham1Nm { get; set; }

        // 참여관ID
        public string cham2Id { get; set; }

        // 참여관명
        public string cham2Nm { get; set; }

        // 참여관ID
        public string cham3Id { get; set; }

        // 참여관명
        public string cham3Nm { get; set; }

        // 참여관ID
        public string cham4Id { get; set; }

        // 참여관명
        public string cham4Nm { get; set; }

        // 참여관ID
        public string cham5Id { get; set; }

        // 참여관명
        public string cham5Nm { get; set; }

        // 주임관ID
        public string juim3Id { get; set; }

        // 주임관명
        public string juim3Nm { get; set; }

        // 주임관ID2
        public string juim4Id { get; set; }

        // 주임관명2
        public string juim4Nm { get; set; }
        #endregion 2016.9.6 추가

        #region Constructor
        /// <summary>
        /// Only these ten start as ""; juim1Id to juim4Id and every Nm property start null.
        /// </summary>
        public PansaVO()
        {
            this.pansa1Id = "";
            this.pansa2Id = "";
            this.pansa3Id = "";
            this.pansa4Id = "";
            this.pansa5Id = "";
            this.cham1Id = "";
            this.cham2Id = "";
            this.cham3Id = "";
            this.cham4Id = "";
            this.cham5Id = "";
        }
        #endregion

        #region ToString
        public override String ToString()
        {
            // For a fresh instance this gives "pansa1_id : , pansa2_id : , ..." through cham5_id,
            // each value empty; juim IDs and names never appear, and a null ID would also print as
            // nothing.
            return "pansa1_id : " + pansa1Id + ", pansa2_id : " + pansa2Id
            + ", pansa3_id : " + pansa3Id + ", pansa4_id : " + pansa4Id
            + ", pansa5_id : " + pansa5Id + ", cham1_id : " + cham1Id
            + ", cham2_id : " + cham2Id + ", cham3_id : " + cham3Id
            + ", cham4_id : " + cham4Id + ", cham5_id : " + cham5Id;
        }
        #endregion
    }
}

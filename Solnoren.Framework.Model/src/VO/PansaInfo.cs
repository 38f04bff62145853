/*
 * Decides the role of the user in a LoginInfo by comparing its cutUserId with the IDs in a PansaVO
 * and an optional SangimVO. setPansaFlag writes the result into static flags, so every PansaInfo
 * shares them and the last call wins. Read the flags only after calling setPansaFlag.
 */
using Solnoren.Framework.Model.Common;
using System;


namespace Solnoren.Framework.Model.VO
{
    public class PansaInfo
    {
        public PansaVO pansaVo;
        public SangimVO sangimVo;
        public static Boolean jaepanJangPansaFlag { get; set; } // 재판장 또는 주심일 경우 true
        public static Boolean apprPansaFlag { get; set; } // 상임고문이 재판장 또는 주심일 경우 true
        public static Boolean pansaFlag { get; set; } // 배석판사일 경우 true
        public static Boolean chamFlag { get; set; } // 참여관일 경우 true
        public static Boolean juimFlag { get; set; } // 주임관일 경우 true
        /// <summary>
        /// examFinChamFlag is neither reset nor set by setPansaFlag, so it keeps whatever value
        /// other code gave it.
        /// </summary>
        public static Boolean examFinChamFlag { get; set; } //판결종국참여관일 경우 참여관일 경우 true : 종국일경우 일지가안보여서 추가

        public PansaInfo(PansaVO pansaVo, SangimVO sangimVo = null)
        {
            this.pansaVo = pansaVo;
            this.sangimVo = sangimVo;
        }

        public void setPansaFlag(LoginInfo login)
        {
            // Resets five of the six flags so results from an earlier call do not carry over.
            jaepanJangPansaFlag = false;
            apprPansaFlag = false;
            pansaFlag = false;
            chamFlag = false;
            juimFlag = false;

            if (this.pansaVo != null)
            {
                // The chain stops at the first match: pansa1 sets three flags, pansa2 to pansa5
                // only pansaFlag, cham1 to cham5 only chamFlag, juim1 to juim4 only juimFlag. If
                // cutUserId equals both pansa2Id and cham1Id, only pansaFlag is set.
                if (StringUtils.SemanticEquals(pansaVo.pansa1Id, login.cutUserId))
                {
                    jaepanJangPansaFlag = true;
                    apprPansaFlag = true;
                    pansaFlag = true;
                }
                else if (StringUtils.SemanticEquals(pansaVo.pansa2Id, login.cutUserId)
                         || StringUtils.SemanticEquals(pansaVo.pansa3Id, login.cutUserId)
                         || StringUtils.SemanticEquals(pansaVo.pansa4Id, login.cutUserId)
                         || StringUtils.SemanticEquals(pansaVo.pansa5Id, login.cutUserId))
                {
                    pansaFlag = true;

                }
                else if (StringUtils.SemanticEquals(pansaVo.cham1Id, login.cutUserId)
                         || StringUtils.SemanticEquals(pansaVo.cham2Id, login.cutUserId)
                         || StringUtils.SemanticEquals(pansaVo.cham3Id, login.cutUserId)
                         || StringUtils.SemanticEquals(pansaVo.cham4Id, login.cutUserId)
                         || StringUtils.SemanticEquals(pansaVo.cham5Id, login.cutUserId))
                {
                    chamFlag = true;

                }
                else if (StringUtils.SemanticEquals(pansaVo.juim1Id, login.cutUserId)
                         || StringUtils.SemanticEquals(pansaVo.juim2Id, login.cutUserId)
                         || StringUtils.SemanticEquals(pansaVo.juim3Id, login.cutUserId)
                         || StringUtils.SemanticEquals(pansaVo.juim4Id, login.cutUserId))
                {
                    juimFlag = true;
                }

            }

            // Checked apart from the chain above, so a sjoId match adds apprPansaFlag and
            // pansaFlag on top of, for example, chamFlag; login is read only inside these two
            // null-checked blocks.
            if (this.sangimVo != null)
            {
                if (StringUtils.SemanticEquals(sangimVo.sjoId, login.cutUserId))
                {
                    apprPansaFlag = true;
                    pansaFlag = true;
                }
            }
        }

    }
}

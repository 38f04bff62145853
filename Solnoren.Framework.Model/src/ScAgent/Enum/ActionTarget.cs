/*
 * Single-bit roles that combine by bitwise OR, with Description attributes holding display labels.
 */
using System;
using System.ComponentModel;

namespace Solnoren.Framework.Model.ScAgent.Enum
{
    [Flags]
    public enum ActionTarget : byte
    {
        
        [Description("")]
        None = 0,

        [Description("원고/검사")]
        Plaintiff = 1,

        [Description("피고/피고인")]
        Defendant = 2,

        [Description("원고와 피고")]
        Plaintiff_Defendant = 3,

        [Description("재판장")]
        Judge = 4,

        [Description("우배석")]
        RightAttendant = 8,

        [Description("좌배석")]
        LeftAttendant = 16,

        [Description("참여관")]
        ParticipationOfficer = 32,

        [Description("실무관")]
        PracticalOfficer = 64,

        /// <summary>
        /// Equals 4|8|16|32|64, every role except Plaintiff and Defendant.
        /// </summary>
        [Description("기타")]
        Etc = 124,

        /// <summary>
        /// 127 sets all seven role bits.
        /// </summary>
        [Description("모두")]
        All = 127,

        /// <summary>
        /// Equals 4|8|16: Judge, RightAttendant and LeftAttendant.
        /// </summary>
        [Description("판사석")]
        Pansa = 28

    }


}

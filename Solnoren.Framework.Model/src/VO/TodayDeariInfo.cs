/*
 * Bundles a comTaskTypCd string with titlenm, danginfo and deariinfo values; it adds no logic.
 */
namespace Solnoren.Framework.Model.VO
{
    public class TodayDeariInfo
    {
        public string comTaskTypCd { get; set; }

        public Titlenm titlenm { get; set; }

        public DangInfo danginfo { get; set; }

        public DearInfo deariinfo { get; set; }
    }
}

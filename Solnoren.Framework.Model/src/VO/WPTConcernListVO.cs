/*
 * Holds twenty-six settable strings with no logic. Names mix camelCase (cortCd, csNo) with
 * underscore style (sd_stat, ds_nm), and nothing here renames them, so a mapper matching names
 * exactly must use them as written. ord is text, so sorting on it directly puts "10" before "9".
 */
namespace Solnoren.Framework.Model.VO
{
    public class WPTConcernListVO
    {
        public string cortCd { get; set; }
        public string csNo { get; set; }
        public string ord { get; set; }
        public string sd_stat { get; set; }
        public string chul_stat { get; set; }
        public string ds_gbncd { get; set; }
        public string ds_rank { get; set; }
        public string ds_nm { get; set; }
        public string dr_gbncd { get; set; }
        public string dr_nm { get; set; }
        public string ser { get; set; }
        public string name { get; set; }
        public string dsdr { get; set; }
        public string cpno { get; set; }
        public string gwanin_gbncd { get; set; }
        public string gwanin_nm { get; set; }
        public string gwanin_ser { get; set; }
        public string ds_ser { get; set; }
        public string dr_ser { get; set; }
        public string sd_gbncd { get; set; }
        public string ds_no_ds { get; set; }
        public string ds_nm_val { get; set; }

        public string ecf_yn { get; set; }
        public string ecf_id { get; set; }
        public string bans_gbncd { get; set; }
        public string jwp_gbncd { get; set; }

    }
}

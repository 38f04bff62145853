/*
 * Extends SjVO with two extra strings and can build itself from an existing SjVO by reflection.
 */
namespace Solnoren.Framework.Model.VO
{
    public class SeoJeongListVO : SjVO
    {
        private string decoMediaYn;
        private string decoGigak;

        public string DecoMediaYn { get { return decoMediaYn; } set { decoMediaYn = value; } }
        public string DecoGigak { get { return decoGigak; } set { decoGigak = value; } }

        /// <summary>
        /// Sets each public property of SjVO by name on a new instance. DecoMediaYn, DecoGigak and
        /// the public field repositorySjMokProgress stay null, and list values such as ibList are
        /// shared with the source.
        /// </summary>
        public static SeoJeongListVO Copy(SjVO sj)
        {
            SeoJeongListVO temp = new SeoJeongListVO();

            foreach (System.Reflection.PropertyInfo item in typeof(SjVO).GetProperties())
            {
                if (temp.GetType().GetProperty(item.Name) != null) 
                {
                    temp.GetType().GetProperty(item.Name).SetValue(temp, item.GetValue(sj, null));
                } 
            }
            
            return temp;
        }
    }
}

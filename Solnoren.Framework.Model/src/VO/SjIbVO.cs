/*
 * Extends SjVO with two extra strings and can build itself from an existing SjVO by reflection.
 */
using System.Reflection;

namespace Solnoren.Framework.Model.VO
{
    public class SjIbVO : SjVO
    {
        private string decoMediaYn;
        private string decoGigak;

        public string DecoMediaYn { get { return decoMediaYn; } set { decoMediaYn = value; } }
        public string DecoGigak { get { return decoGigak; } set { decoGigak = value; } }
        
        /// <summary>
        /// Assigns every public SjVO property by name onto a new instance. Fields are not
        /// properties, so repositorySjMokProgress stays null, as do the two Deco values.
        /// </summary>
        public static SjIbVO Copy(SjVO sj)
        {
            SjIbVO temp = new SjIbVO();

            foreach (PropertyInfo item in typeof(SjVO).GetProperties())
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

using System;

namespace Solnoren.Framework.Common.Util
{
    public static class DateUtil
    {
        /// <summary>
        /// The current year as four digits, e.g. "2024".
        /// </summary>
        public static string GetCurrentYear()
        {
            return DateTime.Now.ToString("yyyy");
        }
    }
}

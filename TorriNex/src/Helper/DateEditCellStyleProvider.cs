/*
 * Gives DevExpress calendar cells a fixed fore colour whenever SCDate.IsCortHoliday accepts the
 * cell's date, which that check receives as a yyyyMMdd string.
 */
using System;
using System.Drawing;

using TorriNex.Component;

using DevExpress.XtraEditors.Controls;

namespace TorriNex.Helper
{
    public class DateEditCellStyleProvider : ICalendarCellStyleProvider
    {
        public void UpdateAppearance(CalendarCellStyle cellStyle)
        {
            if (this.IsHoliday(cellStyle.Date))
            {
                cellStyle.Appearance.ForeColor = Color.FromArgb(255, 208, 49, 68);
            }
        }

        /// <summary>
        /// 년월일 문자열을 이용하여 토/일요일 및 공휴일 여부를 리턴한다.
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public bool IsHoliday(DateTime dateTime)
        {
            // Taking dateTime.Date first drops the time of day, so every moment of one day yields
            // the same eight-digit key.
            return SCDate.IsCortHoliday(string.Format("{0:yyyyMMdd}", dateTime.Date));
        }
    }
}

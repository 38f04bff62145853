using System;

using DevExpress.XtraEditors;

using TorriNex.Component;

namespace TorriNex.Helper
{
    public static class SCExtension
    {
        /// <summary>
        /// TorriNex.SCGlbl.Systm enum에 대한 string 값을 Get 한다
        /// </summary>
        /// <param name="systm"></param>
        /// <returns></returns>
        public static string GetName(this SCGlbl.Systm systm)
        {
            return Enum.GetName(typeof(SCGlbl.Systm), systm);
        }

        /// <summary>
        /// TorriNex.SCGlbl.Task enum에 대한 string 값을 Get 한다
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public static string GetName(this SCGlbl.Task? task)
        {
            if (!task.HasValue)
            {
                return "";
            }

            return Enum.GetName(typeof(SCGlbl.Task), task);
        }

        /// <summary>
        /// TorriNex.SCGlbl.EnvStat enum에 대한 string 값을 Get 한다
        /// </summary>
        /// <param name="envState"></param>
        /// <returns></returns>
        public static string GetName(this SCGlbl.EnvStat envState)
        {
            return Enum.GetName(typeof(SCGlbl.EnvStat), envState);
        }

        /// <summary>
        /// TorriNex.SCGlbl.IntgGrpCd enum에 대한 string 값을 Get 한다
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <returns></returns>
        public static string GetName(this SCGlbl.IntgGrpCd intgGrpCd)
        {
            return Enum.GetName(typeof(SCGlbl.IntgGrpCd), intgGrpCd);
        }

        /// <summary>
        /// TorriNex.SCGlbl.JdbnSystmTyp enum에 대한 string 값을 Get 한다
        /// </summary>
        /// <param name="jdbnSystmTyp"></param>
        /// <returns></returns>
        public static string GetName(this SCGlbl.JdbnSystmTyp jdbnSystmTyp)
        {
            return Enum.GetName(typeof(SCGlbl.JdbnSystmTyp), jdbnSystmTyp);
        }

        /// <summary>
        /// TorriNex.SCGlbl.JdbnSystmTyp enum에 대한 int 값을 Get 한다
        /// </summary>
        /// <param name="jdbnSystmTyp"></param>
        /// <returns></returns>
        public static int GetInt(this SCGlbl.JdbnSystmTyp jdbnSystmTyp)
        {
            return (int)jdbnSystmTyp;
        }

        /// <summary>
        /// TorriNex.SCGlbl.JdbnTyp enum에 대한 string 값을 Get 한다
        /// </summary>
        /// <param name="jdbnTyp"></param>
        /// <returns></returns>
        public static string GetName(this SCGlbl.JdbnTyp jdbnTyp)
        {
            return Enum.GetName(typeof(SCGlbl.JdbnTyp), jdbnTyp);
        }

        /// <summary>
        /// TorriNex.SCGlbl.JdbnTyp enum에 대한 int 값을 Get 한다
        /// </summary>
        /// <param name="jdbnTyp"></param>
        /// <returns></returns>
        public static int GetInt(this SCGlbl.JdbnTyp jdbnTyp)
        {
            return (int)jdbnTyp;
        }

        /// <summary>
        /// TorriNex.SCGlbl.ElctnJdbnTyp enum에 대한 string 값을 Get 한다
        /// </summary>
        /// <param name="elctnJdbnTyp"></param>
        /// <returns></returns>
        public static string GetName(this SCGlbl.ElctnJdbnTyp elctnJdbnTyp)
        {
            return Enum.GetName(typeof(SCGlbl.ElctnJdbnTyp), elctnJdbnTyp);
        }

        /// <summary>
        /// TorriNex.SCGlbl.ElctnJdbnTyp enum에 대한 int 값을 Get 한다
        /// </summary>
        /// <param name="elctnJdbnTyp"></param>
        /// <returns></returns>
        public static int GetInt(this SCGlbl.ElctnJdbnTyp elctnJdbnTyp)
        {
            return (int)elctnJdbnTyp;
        }

        /// <summary>
        /// TorriNex.SCGlbl.EqltyJdbnTyp enum에 대한 string 값을 Get 한다
        /// </summary>
        /// <param name="eqltyJdbnTyp"></param>
        /// <returns></returns>
        public static string GetName(this SCGlbl.EqltyJdbnTyp eqltyJdbnTyp)
        {
            return Enum.GetName(typeof(SCGlbl.EqltyJdbnTyp), eqltyJdbnTyp);
        }

        /// <summary>
        /// EqltyJdbnTyp enum에 대한 int 값을 Get 한다
        /// </summary>
        /// <param name="eqltyJdbnTyp"></param>
        /// <returns></returns>
        public static int GetInt(this SCGlbl.EqltyJdbnTyp eqltyJdbnTyp)
        {
            return (int)eqltyJdbnTyp;
        }

        /// <summary>
        /// TorriNex.SCGlbl.PrntngStng enum에 대한 string 값을 Get 한다
        /// </summary>
        /// <param name="prntngStng"></param>
        /// <returns></returns>
        public static string GetName(this SCGlbl.PrntngStng prntngStng)
        {
            return Enum.GetName(typeof(SCGlbl.PrntngStng), prntngStng);
        }

        /// <summary>
        /// TorriNex.SCGlbl.EnvStat 의 DBSaveState 를 GET 한다
        /// </summary>
        /// <param name="envState"></param>
        /// <returns></returns>
        public static string GetDBSaveState(this SCGlbl.EnvStat envState)
        {
            string dbSaveState;
            switch (envState)
            {
                case SCGlbl.EnvStat.NONE:
                    dbSaveState = "N";
                    break;

                case SCGlbl.EnvStat.SELECT:
                    dbSaveState = "S";
                    break;

                case SCGlbl.EnvStat.UPDATE:
                    dbSaveState = "U";
                    break;

                case SCGlbl.EnvStat.INSERT:
                    dbSaveState = "C";
                    break;

                case SCGlbl.EnvStat.DELETE:
                    dbSaveState = "E";
                    break;

                default:
                    dbSaveState = "S";
                    break;
            }

            return dbSaveState;
        }

        /// <summary>
        /// TorriNex.SCGlbl.JdbnMbr 의 CODE를 GET 한다
        /// </summary>
        /// <param name="jdbnMbr"></param>
        /// <returns></returns>
        public static string GetCode(this SCGlbl.JdbnMbr jdbnMbr)
        {
            string code = "";

            switch (jdbnMbr)
            {
                case SCGlbl.JdbnMbr.JDGE:
                    {
                        code = "01";

                        break;
                    }
                case SCGlbl.JdbnMbr.PARTCP:
                    {
                        code = "02";

                        break;
                    }
                case SCGlbl.JdbnMbr.ASMGR:
                    {
                        code = "03";

                        break;
                    }
                case SCGlbl.JdbnMbr.AOJ_ASSTN:
                    {
                        code = "04";

                        break;
                    }
                case SCGlbl.JdbnMbr.PRMN_ADJ_CMSNR:
                    {
                        code = "05";

                        break;
                    }
                case SCGlbl.JdbnMbr.ALIMI_RCPR:
                    {
                        code = "06";

                        break;
                    }
                case SCGlbl.JdbnMbr.JDCPC_RSRWR:
                    {
                        code = "07";

                        break;
                    }
            }

            return code;
        }

        /// <summary>
        /// DateEdit 의 DateEditCellStyleProvider 를 설정한다
        /// </summary>
        /// <param name="dteDate"></param>
        public static bool SetCortHoliday(this DateEdit dteDate)
        {
            try
            {
                if (SCDate.GetCortHolidayLst().Count == 0)
                {
                    string msg = SCUtil.GetNewLineStr(new[]
                    {
                        "법원의 휴일 정보가 없습니다.","법원의 휴일 정보를 Load 하세요."
                    });
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }

                dteDate.Properties.CellStyleProvider = new DateEditCellStyleProvider();

                return true;
            }
            catch (ArgumentNullException ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            catch (ArgumentException ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// DateEdit 의 DateEditCellStyleProvider 를 클리어 한다
        /// </summary>
        /// <param name="dteDate"></param>
        public static bool ClearCortHoliday(this DateEdit dteDate)
        {
            try
            {
                dteDate.Properties.CellStyleProvider = null;

                return true;
            }
            catch (ArgumentNullException ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            catch (ArgumentException ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// TorriNex.SCUtil.SetData 의 기능 + combobox에서 선택될 text 설정
        /// </summary>
        /// <param name="cboEdit"></param>
        /// <param name="dataLst"></param>
        /// <param name="selectedItem"></param>
        public static bool SetData(this ComboBoxEdit cboEdit, string[] dataLst, string selectedItem = "")
        {
            try
            {
                //기존 Items.Clear
                cboEdit.Properties.Items.Clear();

                if (dataLst == null || dataLst.Length <= 0)
                {
                    return false;
                }

                //Items add
                cboEdit.Properties.Items.AddRange(dataLst);


                //combo box 내부 선택될 text 설정
                if (SCUtil.IsNotEmpty(selectedItem))
                {
                    cboEdit.Text = selectedItem;
                }
                else
                {
                    cboEdit.Text = dataLst[0];
                }

                return true;
            }
            catch (ArgumentNullException ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            catch (ArgumentException ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }
    }
}

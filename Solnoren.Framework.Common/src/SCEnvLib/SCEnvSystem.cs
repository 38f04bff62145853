using TorriNex.Component;
using TorriNex.Model;
using Solnoren.Framework.Common.Extensions;
using Solnoren.Framework.Common.Interface;
using Solnoren.Framework.Common.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solnoren.Framework.Common.SCEnvLib
{
    /// <summary>
    /// 시스템 환경설정 관리 객체
    /// </summary>
    public class SCEnvSystem
    {
        private Dictionary<string, SCEnvGrpKeyData> _envDic;
        private string _envStngOnrIdntId;
        private string _envStngGrpCd;
        private SCGlbl.Systm _systemCd;


        /// <summary>
        /// 시스템 환경설정 관리 객체 생성자
        /// </summary>
        /// <param name="envStngGrpCd">환경설정그룹코드</param>
        /// <param name="envStngCd">환경설정코드</param>
        /// <param name="systemCd">시스템코드</param>
        public SCEnvSystem(string envStngGrpCd, string envStngCd, SCGlbl.Systm systemCd = SCGlbl.Systm.SOLNOREN)
        {
            if (string.IsNullOrWhiteSpace(envStngGrpCd))
            {
                throw new ArgumentException("envStngGrpCd");
            }
            if (string.IsNullOrWhiteSpace(envStngCd))
            {
                throw new ArgumentException("envStngCd");
            }

            // The owner id is read from the group's own settings under envStngCd, so that key must
            // already exist in the store for this system and group.
            this._envStngOnrIdntId = SCEnv.GetValBySystm(systemCd, envStngGrpCd, envStngCd);
            this._envStngGrpCd = envStngGrpCd;
            this._systemCd = systemCd;
            // Load runs at the end so the dictionary is filled before any Get or Set call; Get and
            // Set on a null dictionary would throw.
            this.Load();
        }

        /// <summary>
        /// 환경설정 정보 다시 로드
        /// </summary>
        public void Load()
        {
            SCEnv.LoadInstBySystm(this._systemCd, this._envStngGrpCd);
            // ToDictionary throws on duplicate EnvStngCd values, so a group holding the same code
            // twice cannot be loaded.
            _envDic = GetByGroup().ToDictionary(x => x.EnvStngCd, x => x);
        }

        /// <summary>
        /// 환경설정 정보
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<SCEnvGrpKeyData> GetByGroup()
        {
            return SCEnv.GetGrpBySystm(this._systemCd, this._envStngGrpCd);
        }


        #region String 타입 사용 시스템 전체 환경설정

        /// <summary>
        /// 시스템 환경설정 키-값 관리 메소드 (String 타입만 사용)
        /// </summary>
        /// <param name="key">환경설정 정보 Key</param>
        /// <returns>環境設定 정보</returns>
        public string GetValue(string key)
        {
            // Unknown keys give null rather than an exception.
            return this._envDic.GetValue(key)?.EnvStngVal;
        }
        /// <summary>
        /// 시스템 환경설정 키-값 관리 메소드 (String 타입만 사용)
        /// </summary>
        /// <param name="key">환경설정 정보 Key</param>
        /// <param name="value">환경설정 정보 Value</param>
        public void SetValue(string key, string value)
        {
            SCEnvGrpKeyData env = this._envDic.GetValue(key);
            // 저장된 환경값이 있는 경우
            if (env != null)
            {
                env.EnvStngVal = value;
                // STAND(비변경) or UPDATE(변경) --> UPDATE(변경)
                if (env.RowState == SCGlbl.EnvStat.SELECT
                    || env.RowState == SCGlbl.EnvStat.UPDATE)
                {
                    env.RowState = SCGlbl.EnvStat.UPDATE;
                }
            }
            // 신규 환경 설정
            else
            {
                env = new SCEnvGrpKeyData()
                {
                    SystmCd = Enum.GetName(typeof(SCGlbl.Systm), this._systemCd),
                    EnvStngOnrIdntId = this._envStngOnrIdntId,
                    EnvStngGrpCd = this._envStngGrpCd,
                    EnvStngGrpNm = "",
                    EnvStngCd = key,
                    EnvStngVal = value,
                    EnvStngIndctTurn = this._envDic.Count,
                    RowState = SCGlbl.EnvStat.INSERT,
                    EnvStngOnrDvsCd = SCGlbl.EnvStngOnrDvsCd.SYSTEM
                };
                this._envDic.Add(key, env);
            }
        }

        #endregion

        #region 범용 시스템 전체 환경설정

        /// <summary>
        /// 시스템 환경설정 키-값 관리 메소드 (범용)
        /// </summary>
        /// <typeparam name="T">환경설정 정보 Key</typeparam>
        /// <param name="key">환경설정 정보 Key</param>
        /// <returns>環境設定 정보(DbNull->Default)</returns>
        public T GetValue<T>(string key)
        {
            SCEnvGrpKeyData env = this._envDic.GetValue(key);

            // Missing, empty or whitespace values give default(T), so 0 for int and false for
            // bool, never an exception.
            if (env == null || string.IsNullOrWhiteSpace(env.EnvStngVal))
            {
                return default;
            }

            // Convert.ChangeType uses the current culture and throws FormatException on text it
            // cannot read, for example "abc" as int.
            return (T)Convert.ChangeType(env.EnvStngVal, typeof(T));
        }
        /// <summary>
        /// 시스템 환경설정 키-값 관리 메소드 (범용)
        /// </summary>
        /// <typeparam name="T">환경설정 정보 Value</typeparam>
        /// <param name="key">환경설정 정보 Key</param>
        /// <param name="value">환경설정 정보 Value</param>
        public void SetValue<T>(string key, T value)
        {
            // ToString uses the current culture, so a decimal 1.5 may be stored as "1,5" and read
            // back differently on another machine.
            this.SetValue(key, value != null ? value.ToString() : null);
        }

        #endregion

        #region 시스템 전체 환경설정 Control

        /// <summary>
        /// 시스템 환경 설정 정보 Key, Value 만으로 구성하여 Dictandary 객체에 담아 반환
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetKeyValueDictionary()
        {
            // A snapshot of the values; editing the returned dictionary does not change the
            // settings.
            return _envDic.ToDictionary(x => x.Key, x => x.Value.EnvStngVal);
        }

        /// <summary>
        /// 환경설정 정보 Dictionary to Instnace
        /// </summary>
        /// <typeparam name="T">환경설정 정보 Instnace Type</typeparam>
        /// <returns></returns>
        public T Parse<T>() where T:new()
        {
            var dic = this.GetKeyValueDictionary();
            var t = new T();
            System.Reflection.PropertyInfo[] props = typeof(T).GetProperties(System.Reflection.BindingFlags.Public
                                                                          | System.Reflection.BindingFlags.Instance
                                                                          | System.Reflection.BindingFlags.FlattenHierarchy);
            // Only properties whose name equals a stored key are set; others keep whatever the
            // parameterless constructor gave them.
            foreach (var prop in props)
            {
                if (dic.ContainsKey(prop.Name))
                {
                    string value = dic.GetValue(prop.Name);
                    if (value == null)
                    {
                        prop.SetValue(t, default(T));
                    }
                    else if (typeof(T) != typeof(string) && string.IsNullOrWhiteSpace(value))
                    {
                        prop.SetValue(t, default(T));
                    }
                    else
                    {
                        try
                        {
                            // Any conversion failure is logged and the property reset, so Parse
                            // itself does not stop on a bad value.
                            Type targetType = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                            prop.SetValue(t, targetType.IsEnum ? Enum.Parse(targetType, value) : Convert.ChangeType(value, targetType));
                        }
                        catch (InvalidCastException err)
                        {
                            SCLog.Error(err);
                            prop.SetValue(t, default(T));
                        }
                        catch (FormatException err)
                        {
                            SCLog.Error(err);
                            prop.SetValue(t, default(T));
                        }
                        catch (OverflowException err)
                        {
                            SCLog.Error(err);
                            prop.SetValue(t, default(T));
                        }
                        catch (Exception err)
                        {
                            SCLog.Error(err);
                            prop.SetValue(t, default(T));
                        }
                    }
                }
            }
            return t;
        }

        /// <summary>
        /// Class Instnace 환경설정 정보 Dictionary로 Import
        /// </summary>
        /// <typeparam name="T">환경설정 정보 Instnace Type</typeparam>
        /// <param name="subject">환경설정 정보 Instnace</param>
        public void Import<T>(T subject)
        {
            System.Reflection.PropertyInfo[] props = typeof(T).GetProperties(System.Reflection.BindingFlags.Public
                                                                          | System.Reflection.BindingFlags.Instance
                                                                          | System.Reflection.BindingFlags.FlattenHierarchy);

            foreach (var prop in props)
            {
                // Every public property becomes a setting under its own name, including null
                // values, which are stored as null.
                this.SetValue(prop.Name, prop.GetValue(subject));
            }
        }

        /// <summary>
        /// 시스템 환경설정 정보 삭제
        /// </summary>
        /// <param name="key"></param>
        /// <returns>처리 결과</returns>
        public bool Remove(string key = null)
        {
            List<SCEnvGrpKeyData> saveDatas = this._envDic.Select(x => x.Value).ToList();
            bool result = false;

            // A key not present in the loaded group leaves result false and nothing is saved.
            if (key != null)
            {
                var delDatas = saveDatas.Where(x => x.EnvStngCd == key).SingleOrDefault();
                if (delDatas != null)
                {
                    result = SCEnv.DelValBySystm(delDatas);
                }
            }
            else
            {
                foreach (var item in saveDatas)
                {
                    // Every row is flagged DELETE before being handed over, so the whole group is
                    // removed in one save.
                    item.RowState = SCGlbl.EnvStat.DELETE;
                }
                result = SCEnv.DelValBySystm(saveDatas);
            }
            if (result)
            {
                result = SCEnv.SaveToDb();
            }
            // Reloading always happens, even on failure, so unsaved local edits are discarded
            // after Remove.
            this.Load();

            return result;
        }

        /// <summary>
        /// 모든 환경설정 정보 저장.
        /// </summary>
        /// <returns>처리 결과</returns>
        public bool Save()
        {
            // SaveToDb runs only if the rows were accepted; the row states decide insert, update
            // or delete.
            bool result = SCEnv.SetValBySystm(this._envDic.Select(x => x.Value).ToList());
            if (result)
            {
                result = SCEnv.SaveToDb();
            }

            return result;
        }
        #endregion
    }
}

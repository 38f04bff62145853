/*
 * Keeps one user's settings for one settings group as a key-to-record dictionary that SCEnv fills.
 * The constructor resolves the owner id from the user and department, then Load reads the group's
 * records into _envDic, keyed by EnvStngCd. Get and Set read and edit those cached records and set
 * RowState to UPDATE or INSERT. Parse and Import map the dictionary to and from an object's public
 * properties by property name. Edits stay in the cache until Save hands every record to SCEnv and
 * calls SaveToDb; Remove deletes through SCEnv and then reloads.
 */
using TorriNex.Component;
using TorriNex.Model;
using Solnoren.Framework.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Solnoren.Framework.Common.Log;

namespace Solnoren.Framework.Common.SCEnvLib
{
    /// <summary>
    /// 사용자별 환경설정 관리 객체
    /// </summary>
    public class SCEnvUser
    {
        /// <summary>
        /// Replaced on every Load, so unsaved edits are discarded whenever Load runs, including
        /// inside Remove.
        /// </summary>
        private Dictionary<string, SCEnvGrpKeyData> _envDic;
        /// <summary>
        /// Owner id from GetUserOnrIdntId. It selects the records to load and is stamped onto every
        /// new record.
        /// </summary>
        private string _envStngOnrIdntId;
        /// <summary>
        /// Group code used both for loading and for new records. Unlike userId and deptCd, the
        /// constructor does not check it.
        /// </summary>
        private string _groupCd;
        /// <summary>
        /// Optional display name for new records; SetValue falls back to the group code when it is
        /// blank.
        /// </summary>
        private string _groupName;
        private SCGlbl.Systm _systemCd;

        /// <summary>
        /// 사용자 환경설정 관리 객체 생성자
        /// </summary>
        /// <param name="userId">User ID</param>
        /// <param name="groupCd">환경설정그룹코드</param>
        /// <param name="groupName">환경설정그룹명</param>
        /// <param name="systemCd">시스템코드</param>
        public SCEnvUser(string userId, string deptCd, string groupCd, string groupName = null, SCGlbl.Systm systemCd = SCGlbl.Systm.SOLNOREN)
        {
            // userId and deptCd must be non-blank; the exception message is just the parameter
            // name.
            if (string.IsNullOrWhiteSpace(userId))
            {
                throw new ArgumentException("userId");
            }
            if (string.IsNullOrWhiteSpace(deptCd))
            {
                throw new ArgumentException("deptCd");
            }

            // All fields must be assigned before Load, because Load and GetByGroup read them.
            this._envStngOnrIdntId = SCEnv.GetUserOnrIdntId(userId, deptCd);
            this._groupCd = groupCd;
            this._groupName = groupName;
            this._systemCd = systemCd;
            this.Load();
        }

        /// <summary>
        /// 환경설정 정보 다시 로드
        /// </summary>
        public void Load()
        {
            // Asks SCEnv to load this owner's group first, then reads it back through GetByGroup.
            SCEnv.LoadInstByUser(this._systemCd, this._envStngOnrIdntId, this._groupCd);
            // ToDictionary throws ArgumentException if the group returns two records with the same
            // EnvStngCd.
            _envDic = GetByGroup(this._groupCd).ToDictionary(x => x.EnvStngCd, x => x);
        }

        /// <summary>
        /// 환경설정 정보
        /// </summary>
        /// <returns></returns>
        public IReadOnlyList<SCEnvGrpKeyData> GetByGroup(string groupName)
        {
            // Load passes the group code here, even though the parameter is named groupName.
            return SCEnv.GetGrpByUser(this._systemCd, this._envStngOnrIdntId, groupName);
        }

        #region String 타입 사용자별  환경설정

        /// <summary>
        /// 사용자별 환경설정 키-값 관리 메소드 (String 타입만 사용)
        /// </summary>
        /// <param name="key">환경설정 정보 Key</param>
        /// <returns>環境設定 정보</returns>
        public string GetValue(string key)
        {
            // Returns null both when the key is absent and when its stored value is null, so
            // callers cannot tell the two apart.
            return this._envDic.GetValue(key)?.EnvStngVal;
        }
        /// <summary>
        /// 사용자별 환경설정 키-값 관리 메소드 (String 타입만 사용)
        /// </summary>
        /// <param name="key">환경설정 정보 Key</param>
        /// <param name="value">環境設定 정보</param>
        public void SetValue(string key, string value)
        {
            SCEnvGrpKeyData env = this._envDic.GetValue(key);
            // 저장된 환경값이 있는 경우
            if (env != null)
            {
                // The record object is edited in place in the cache; nothing is written until
                // Save.
                env.EnvStngVal = value;
                // STAND(비변경) or UPDATE(변경) --> UPDATE(변경)
                if (env.RowState == SCGlbl.EnvStat.SELECT || env.RowState == SCGlbl.EnvStat.UPDATE)
                {
                    env.RowState = SCGlbl.EnvStat.UPDATE;
                }
            }
            // 신규 환경 설정
            else
            {
                // A new record's group name is the constructor's groupName, or the group code when
                // that is blank.
                var envGrpNm = this._groupName;
                if (string.IsNullOrWhiteSpace(envGrpNm))
                {
                    envGrpNm = this._groupCd;
                }

                // EnvStngIndctTurn is the cache size before adding; with 3 loaded records, the
                // first new key gets 3 and the next gets 4. SystmCd is the enum member's name,
                // e.g. "SOLNOREN".
                env = new SCEnvGrpKeyData()
                {
                    SystmCd = Enum.GetName(typeof(SCGlbl.Systm), this._systemCd),
                    EnvStngOnrIdntId = this._envStngOnrIdntId,
                    EnvStngGrpCd = this._groupCd,
                    EnvStngGrpNm = envGrpNm,
                    EnvStngCd = key,
                    EnvStngVal = value,
                    EnvStngIndctTurn = this._envDic.Count,
                    RowState = SCGlbl.EnvStat.INSERT,
                    EnvStngOnrDvsCd = SCGlbl.EnvStngOnrDvsCd.USER
                };
                // No duplicate-key exception can occur here, because this branch runs only when
                // the lookup found nothing.
                this._envDic.Add(key, env);
            }
        }

        #endregion

        #region 범용 사용자별 환경설정

        /// <summary>
        /// 사용자별 환경설정 키-값 관리 메소드 (범용)
        /// </summary>
        /// <typeparam name="T">환경설정 정보 Key</typeparam>
        /// <param name="key">환경설정 정보 Key</param>
        /// <returns>環境設定 정보(DbNull->Default)</returns>
        public T GetValue<T>(string key)
        {
            SCEnvGrpKeyData env = this._envDic.GetValue(key);

            // A missing key or a blank or whitespace-only value gives default(T): 0 for int, false
            // for bool, null for string.
            if (env == null || string.IsNullOrWhiteSpace(env.EnvStngVal))
            {
                return default;
            }

            // Uses Convert.ChangeType with the current culture, so "True" becomes true and "12"
            // becomes 12. An enum or Nullable T, or an unparsable value, throws here; Parse
            // catches such errors, but this method does not.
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
            // ToString turns true into "True", matching what GetValue<bool> reads back. A null
            // value is stored as null.
            this.SetValue(key, value != null ? value.ToString() : null);
        }

        #endregion

        #region 사용자별 환경설정 Control

        /// <summary>
        /// 사용자별 환경 설정 정보 Key, Value 만으로 구성하여 Dictandary 객체에 담아 반환
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetKeyValueDictionary()
        {
            // Returns a copy, so changes to the returned dictionary do not reach the cache.
            return _envDic.ToDictionary(x => x.Key, x => x.Value.EnvStngVal);
        }

        /// <summary>
        /// 환경설정 정보 Dictionary to Instnace
        /// </summary>
        /// <typeparam name="T">환경설정 정보 Instnace Type</typeparam>
        /// <returns></returns>
        public T Parse<T>() where T : new()
        {
            var dic = this.GetKeyValueDictionary();
            var t = new T();
            System.Reflection.PropertyInfo[] props = typeof(T).GetProperties(System.Reflection.BindingFlags.Public
                                                                          | System.Reflection.BindingFlags.Instance
                                                                          | System.Reflection.BindingFlags.FlattenHierarchy);
            foreach (var prop in props)
            {
                // Matching is by exact property name. Properties without a matching key keep
                // whatever T's constructor set.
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
                        // A failed conversion is logged and the loop moves on, so one bad value
                        // does not stop the remaining properties from being set.
                        try
                        {
                            // Nullable types are unwrapped, so "5" converts to int for an int?
                            // property. Enums are parsed by member name or numeric string.
                            var targetType = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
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
            // Properties come from the static type T, not the runtime type of subject, so members
            // declared only on a subclass are skipped when T is a base type.
            System.Reflection.PropertyInfo[] props = typeof(T).GetProperties(System.Reflection.BindingFlags.Public
                                                                          | System.Reflection.BindingFlags.Instance
                                                                          | System.Reflection.BindingFlags.FlattenHierarchy);

            foreach (var prop in props)
            {
                // prop.GetValue returns object, so each value goes through SetValue<object> and is
                // stored as its ToString text. Existing keys become UPDATE and new ones INSERT,
                // but nothing is saved until Save.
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
            // Takes a snapshot of all cached records, including unsaved ones.
            List<SCEnvGrpKeyData> saveDatas = this._envDic.Select(x => x.Value).ToList();
            bool result = false;

            if (key != null)
            {
                // Keys are unique because the cache is keyed by EnvStngCd. A key that is not
                // cached leaves result false and skips the database call.
                var delDatas = saveDatas.Where(x => x.EnvStngCd == key).SingleOrDefault();
                if (delDatas != null)
                {
                    result = SCEnv.DelValByUser(delDatas);
                }
            }
            else
            {
                // When no key is given, every cached record is marked DELETE and passed to
                // DelValByUser as one list.
                foreach (var item in saveDatas)
                {
                    item.RowState = SCGlbl.EnvStat.DELETE;
                }
                result = SCEnv.DelValByUser(saveDatas);
            }
            // SaveToDb runs only when DelValByUser reports success.
            if (result)
            {
                result = SCEnv.SaveToDb();
            }
            // Reloads whatever the outcome, which drops any pending SetValue edits from the cache.
            this.Load();

            return result;
        }

        /// <summary>
        /// 모든 환경설정 정보 저장.
        /// </summary>
        /// <returns>처리 결과</returns>
        public bool Save()
        {
            // Passes every cached record, unchanged ones included. Save does not reload, so cached
            // records keep their current RowState afterwards.
            bool result = SCEnv.SetValByUser(this._envDic.Select(x => x.Value).ToList());
            if (result)
            {
                result = SCEnv.SaveToDb();
            }

            return result;
        }

        /// <summary>
        /// sample
        /// </summary>
        public static void sample()
        {
            #region SCEnvUser

            string testuserId = "testuser01";
            string testdeptCd = "7040000000"; // 부장검사

            //사용자별
            string testEnvStngOnrIdntId = SCEnv.GetUserOnrIdntId(testuserId, testdeptCd);
            // Writes one record directly through SCEnv without an SCEnvUser instance, using the
            // same two steps as Save: SetValByUser with an INSERT record, then SaveToDb.
            SCEnv.SetValByUser(new List<SCEnvGrpKeyData>() {
                new SCEnvGrpKeyData() // insert
                {
                    SystmCd = Enum.GetName(typeof(SCGlbl.Systm), SCGlbl.Systm.SOLNOREN),
                    EnvStngOnrIdntId = testEnvStngOnrIdntId,
                    EnvStngGrpCd = "SOLNOREN_TODAY_CS_INQ_USER_ENV",
                    EnvStngGrpNm = "오늘의재판사건-사용자환경설정",
                    EnvStngCd = "viewMode",
                    EnvStngVal = "True",
                    EnvStngIndctTurn = 1,
                    RowState = SCGlbl.EnvStat.INSERT,
                    EnvStngOnrDvsCd = SCGlbl.EnvStngOnrDvsCd.USER
                }
            });
            SCEnv.SaveToDb();

            #endregion
        }

        #endregion
    }
}

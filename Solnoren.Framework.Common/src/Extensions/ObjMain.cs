/*
 * Collects extension helpers for XML elements, dictionaries, strings, enums, data tables and
 * stopwatches, together with the configuration types that read server URLs and key/value settings,
 * the event types shared through static Prism aggregators, and a base class for HTTP data-access
 * calls. ServerSettings loads its section once through ConfigurationManager and caches it,
 * GetServer picks a ServerUrlsT by DevOpsMode, and CurrentServer caches that choice.
 * ServerUrlsT.Setup then passes the chosen URL, port and token to SCGlbl and SCUtil. DacBase
 * builds request paths from a ControllerAttribute on the derived class, sends them through
 * SolnorenHttp, and uses GetRootUri for its download URL.
 */
using Prism.Events;
using TorriNex.Component;
using Solnoren.Framework.Common.Extensions;
using Solnoren.Framework.Common.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml;

namespace Solnoren.Framework.Common.Extensions
{
    /// <summary>
    /// Helpers are called as extension methods; ExportValues reuses GetValue and ToCamelCase from
    /// this class.
    /// </summary>
    public static class BslExtensions
    {
        #region XmlDocumnet
        /// <summary>
        /// Returns true when xeTarget is null or when any compared attribute differs. With
        /// attributeList, only those names are compared; without it, every attribute on subject is
        /// compared. GetAttribute gives an empty string for a missing attribute, so a name absent
        /// on both sides counts as equal, and attributes found only on xeTarget do not count when
        /// attributeList is null. Example: subject a="1" b="2" against target a="1" b="3" gives
        /// true; against a="1" b="2" c="9" it gives false.
        /// </summary>
        public static bool IsAttributesChanged(this XmlElement subject, XmlElement xeTarget, IList<string> attributeList = null)
        {
            bool isChanged = false;
            if (xeTarget == null)
            {
                isChanged = true;
            }
            else
            {
                if (attributeList != null)
                {
                    foreach (string attrName in attributeList)
                    {
                        if (subject.GetAttribute(attrName) != xeTarget.GetAttribute(attrName))
                        {
                            isChanged = true;
                            // One mismatch decides the result, so the remaining attributes are not
                            // checked.
                            break;
                        }
                    }
                }
                else
                {
                    foreach (XmlAttribute attrSrc in subject.Attributes)
                    {
                        if (attrSrc.Value != xeTarget.GetAttribute(attrSrc.Name))
                        {
                            isChanged = true;
                            break;
                        }
                    }
                }
            }

            return isChanged;
        }

        /// <summary>
        /// Copies each attribute of subject onto xeTarget, overwriting same-named ones and leaving
        /// the target's other attributes in place. Names in exclusiveAttrNameList are skipped, and
        /// a null target makes the call do nothing.
        /// </summary>
        public static void CopyAttributes(this XmlElement subject, XmlElement xeTarget, IList<string> exclusiveAttrNameList = null)
        {
            if (xeTarget == null)
            {
                return;
            }

            foreach (XmlAttribute attrSrc in subject.Attributes)
            {
                if (exclusiveAttrNameList != null && exclusiveAttrNameList.Contains(attrSrc.Name))
                {
                    continue;
                }

                xeTarget.SetAttribute(attrSrc.Name, attrSrc.Value);
            }
        }

        public static void CopyAttributes(this XmlElement subject, XmlElement xeTarget, params string[] exclusiveAttrNames)
        {
            // A string array implements IList<string>, so the names array is handed over directly
            // as the exclusion list.
            subject.CopyAttributes(xeTarget, (IList<string>)exclusiveAttrNames);
        }

        /// <summary>
        /// GetElementsByTagName searches all descendants in document order, not only direct
        /// children, so this returns the first matching descendant, or null when there is none.
        /// </summary>
        public static XmlElement GetFirstElementsByTagName(this XmlElement subject, string tagName)
        {
            XmlNodeList nodeList = subject.GetElementsByTagName(tagName);
            return nodeList.Count > 0 ? nodeList[0] as XmlElement : null;
        }
        #endregion XmlDocumnet

        /// <summary>
        /// Enum.TryParse is case-sensitive here and also accepts numeric text. For example,
        /// "Staging" with default DevOpsMode.None gives Staging, while "staging" falls back to
        /// None.
        /// </summary>
        public static T ParseEnum<T>(string value, T defaultValue = default(T)) where T : struct
        {
            return Enum.TryParse<T>(value, out T result) ? result : defaultValue;
        }

        /// <summary>
        /// A missing key returns defaultValue and changes nothing. A found key with removeElement
        /// true is removed after its value is read, so one call both reads and removes the entry.
        /// </summary>
        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> subject, TKey key, TValue defaultValue = default(TValue), bool removeElement = false)
        {
            TValue value;
            if(!subject.TryGetValue(key, out value))
            {
                value = defaultValue;
            }
            else if(removeElement)
            {
                subject.Remove(key);
            }

            return value;
        }

        /// <summary>
        /// Lower-cases only the first character, using invariant rules, and keeps the rest:
        /// "ServerUrls" becomes "serverUrls" and "URL" becomes "uRL". Null, empty and
        /// whitespace-only strings come back unchanged.
        /// </summary>
        public static string ToCamelCase(this string str)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return str;
            }
            else if (str.Length < 2)
            {
                return char.ToLowerInvariant(str[0]).ToString();
            }
            else
            {
                return char.ToLowerInvariant(str[0]) + str.Substring(1);
            }
        }

        /// <summary>
        /// Writes dictionary entries into the public instance properties and fields of target. It
        /// tries the exact member name first, then its camel-cased form, so a key "userId" fills a
        /// property UserId. Members with no matching key keep their values. SetValue throws when a
        /// value's type does not fit the member or when a property has no setter.
        /// </summary>
        public static void ExportValues<TValue>(this IDictionary<string, TValue> subject, object target)
        {
            if (target == null) return;

            Type targetType = target.GetType();
            foreach (PropertyInfo prop in targetType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                if (subject.ContainsKey(prop.Name))
                {
                    prop.SetValue(target, subject.GetValue(prop.Name));
                }
                else if(subject.ContainsKey(prop.Name.ToCamelCase()))
                {
                    prop.SetValue(target, subject.GetValue(prop.Name.ToCamelCase()));
                }
            }

            foreach (FieldInfo field in targetType.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                if (subject.ContainsKey(field.Name))
                {
                    field.SetValue(target, subject.GetValue(field.Name));
                }
                else if (subject.ContainsKey(field.Name.ToCamelCase()))
                {
                    field.SetValue(target, subject.GetValue(field.Name.ToCamelCase()));
                }
            }
        }

        /// <summary>
        /// Works in the opposite direction to ExportValues: each public instance property and field
        /// of source is stored under its exact member name, overwriting existing keys. Each value
        /// is cast to TValue, so a member value that cannot be cast throws InvalidCastException; an
        /// object-typed dictionary accepts every member.
        /// </summary>
        public static void Import<TValue>(this IDictionary<string, TValue> subject, object source)
        {
            if (source == null) return;

            Type sourceType = source.GetType();
            foreach (PropertyInfo prop in sourceType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                subject[prop.Name] = (TValue)prop.GetValue(source);
            }

            foreach (FieldInfo field in sourceType.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                subject[field.Name] = (TValue)field.GetValue(source);
            }
        }

        /// <summary>
        /// Treats delimStr as a set of separator characters rather than one whole separator:
        /// "a,b;c" split by ",;" gives "a", "b" and "c". Empty entries between adjacent separators
        /// are kept. A null or empty delimiter returns the input as the single element.
        /// </summary>
        public static string[] Split(this string subjectString, string delimStr)
        {
            return String.IsNullOrEmpty(delimStr) ? new[] { subjectString } : subjectString.Split(delimStr.ToCharArray());
        }

        public static string GetRootUri(this Uri subjectUri)
        {
            return subjectUri.Scheme + "://" + subjectUri.Host;
        }

        public static void SetAttribute(this XmlElement elem, string name, int value)
        {
            elem.SetAttribute(name, value.ToString());
        }

        public static void SetAttribute(this XmlElement elem, string name, double value)
        {
            // ToString uses the current culture, so 1.5 is written as "1,5" under cultures with a
            // comma decimal separator.
            elem.SetAttribute(name, value.ToString());
        }

        public static void SetAttribute(this XmlElement elem, string name, bool value)
        {
            // Writes "True" or "False" with a capital first letter.
            elem.SetAttribute(name, value.ToString());
        }

        /// <summary>
        /// Assigns values by column ordinal, so the array needs at least one entry per column, in
        /// column order; a shorter array throws IndexOutOfRangeException and extra entries are
        /// ignored. The same row is returned so calls can be chained.
        /// </summary>
        public static DataRow SetValues(this DataRow dr, params object[] values)
        {
            foreach (DataColumn dc in dr.Table.Columns)
            {
                dr[dc.ColumnName] = values[dc.Ordinal];
            }

            return dr;
        }

        /// <summary>
        /// Unlike SetValues, columns past the end of values are skipped and keep the new row's
        /// defaults: AddRow(1) on a three-column table fills only the first column. The row is
        /// added to dt before it is returned.
        /// </summary>
        public static DataRow AddRow(this DataTable dt, params object[] values)
        {
            var dr = dt.NewRow();
            foreach (DataColumn dc in dr.Table.Columns)
            {
                if (dc.Ordinal >= values.Length) continue;
                dr[dc.ColumnName] = values[dc.Ordinal];
            }

            dt.Rows.Add(dr);

            return dr;
        }

        /// <summary>
        /// Looks up the enum member whose name equals value.ToString() and returns its first
        /// attribute of type T, or null if it has none. The lookup works by name, so value must be
        /// one defined member rather than a combination of flags or an undefined number.
        /// </summary>
        public static T GetAttribute<T>(this Enum value)
            where T : Attribute
        {
            var attributes = value.GetType().GetMember(value.ToString())[0].GetCustomAttributes(typeof(T), false);

            return attributes.Length > 0
              ? (T)attributes[0]
              : null;
        }

        public static String GetDescription(this Enum value)
        {
            var description = value.GetAttribute<DescriptionAttribute>();

            // With no DescriptionAttribute, the member name is returned instead.
            return description != null
              ? description.Description
              : value.ToString();
        }
        /// <summary>
        /// Yields each defined member whose bits are all set in input. A zero-valued member always
        /// matches because HasFlag(0) is true. With members A=1, B=2 and AB=3, input 3 yields A, B
        /// and AB.
        /// </summary>
        public static IEnumerable<Enum> GetFlags(this Enum input)
        {
            foreach (Enum value in Enum.GetValues(input.GetType()))
                if (input.HasFlag(value))
                    yield return value;
        }

        /// <summary>
        /// Returns the time since the previous call and stores the current elapsed time in
        /// prevElapsedMilliseconds, so repeated calls with one variable measure successive laps.
        /// Starting from prev 0, a call at 120 ms returns 120 and a later call at 300 ms returns
        /// 180.
        /// </summary>
        public static long GetIntervalMilliseconds(this Stopwatch sw, ref long prevElapsedMilliseconds)
        {
            long intervalMilliseconds = sw.ElapsedMilliseconds - prevElapsedMilliseconds;
            prevElapsedMilliseconds = sw.ElapsedMilliseconds;
            return intervalMilliseconds;
        }

        /// <summary>
        /// Removes a single leading occurrence of subject, compared under culture (the current
        /// culture when null) and optionally ignoring case: "SCUser" with "sc" and ignoreCase true
        /// gives "User". A null, empty or whitespace-only subject returns source unchanged. Unlike
        /// string.TrimStart, repeated occurrences are not stripped.
        /// </summary>
        public static string TrimStart(this string source, string subject, bool ignoreCase = false, System.Globalization.CultureInfo culture = null)
        {
            string trimmed;
            if (string.IsNullOrWhiteSpace(subject))
            {
                trimmed = source;
            }
            else
            {
                trimmed = source;
                culture = culture ?? System.Globalization.CultureInfo.CurrentCulture;
                if (trimmed.StartsWith(subject, ignoreCase, culture))
                {
                    trimmed = trimmed.Substring(subject.Length);
                }
            }
            return trimmed;
        }

        /// <summary>
        /// Counterpart of TrimStart for the end of the string: "file.xml" with ".XML" and
        /// ignoreCase true gives "file".
        /// </summary>
        public static string TrimEnd(this string source, string subject, bool ignoreCase = false, System.Globalization.CultureInfo culture = null)
        {
            string trimmed;
            if (string.IsNullOrWhiteSpace(subject))
            {
                trimmed = source;
            }
            else
            {
                trimmed = source;
                culture = culture ?? System.Globalization.CultureInfo.CurrentCulture;
                if (trimmed.EndsWith(subject, ignoreCase, culture))
                {
                    trimmed = trimmed.Substring(0, trimmed.Length - subject.Length);
                }
            }
            return trimmed;
        }
    }
}

namespace Solnoren.Framework.Common.Events
{
    /// <summary>
    /// Static aggregators are created once when the type is first used. A publisher and its
    /// subscribers must use the same instance to reach each other.
    /// </summary>
    public static class EventAggregators
    {
        public static EventAggregator SCcntAgentEventAggregator = new EventAggregator();
        public static EventAggregator SolnorenTodayCsInqEventAggregator = new EventAggregator();
    }
}

namespace Solnoren.Framework.Common.Events.SCrecAgent
{
    public class SaveIpAddressesEvent : PubSubEvent<string>
    {
    }
}

namespace Solnoren.Framework.Common.Events.SolnorenTodayCsInq
{
    public class SolnorenTodayCsInqM01ShownEvent : PubSubEvent<bool>
    {
    }
}

namespace Solnoren.Framework.Common.Events.SolnorenDocRcrdVwrEvents
{
    /// <summary>
    /// The payload pairs a key string with an array of argument strings.
    /// </summary>
    public class SolnorenTestLoader_AddCommandLineArgumentsEvent : PubSubEvent<KeyValuePair<string, string[]>>
    {
    }
    /// <summary>
    /// Carries no payload; subscribers are only signalled.
    /// </summary>
    public class SolnorenTestLoader_ActivateAction : PubSubEvent
    {
    }
}

namespace Solnoren.Framework.Common.Configuration
{
    /// <summary>
    /// Instances come from ConfigurationManager for the "serverSettings" section. The static fields
    /// keep that section and the selected server for the life of the process.
    /// </summary>
    public class ServerSettings : ConfigurationSection
    {
        /// <summary>
        /// Filled lazily by GetInstance. It stays null when the section is absent, so each later
        /// call looks it up again.
        /// </summary>
        private static ServerSettings _instance;
        private static ServerUrlsT _currentServer;

        [ConfigurationProperty("serverUrls")]
        public ServerUrlsCollection ServerUrls
        {
            get
            {
                return (ServerUrlsCollection)this["serverUrls"];
            }
        }

        [ConfigurationProperty("settingItems")]
        public SettingsCollection Settings
        {
            get
            {
                return (SettingsCollection)this["settingItems"];
            }
        }

        public static ServerSettings GetInstance()
        {
            if (_instance == null)
            {
                // Returns null when the configuration has no such section; every caller below
                // checks for that.
                _instance = (ServerSettings)ConfigurationManager.GetSection("serverSettings");
            }
            return _instance;
        }

        /// <summary>
        /// The first get selects the server for the configured current mode. Assigning a value, for
        /// example the result of GetServer(string), replaces that choice for all later readers.
        /// </summary>
        public static ServerUrlsT CurrentServer
        {
            get
            {
                if (_currentServer == null)
                {
                    _currentServer = GetServer();
                }
                return _currentServer;
            }
            set
            {
                _currentServer = value;
            }
        }

        /// <summary>
        /// With no mode given, uses ServerUrls.Current, which defaults to Product. The returned
        /// element is tagged with the mode it was looked up by, and Setup reads that tag. Example:
        /// GetServer(DevOpsMode.Staging) returns the Staging element with DevOpsMode set to
        /// Staging.
        /// </summary>
        public static ServerUrlsT GetServer(DevOpsMode? mode = null)
        {
            var instance = GetInstance();
            if (instance == null)
            {
                return null;
            }
            if (!mode.HasValue)
            {
                mode = instance.ServerUrls.Current;
            }
            var server = instance.ServerUrls[mode.Value];
            server.DevOpsMode = mode.Value;
            return server;
        }

        public static ServerUrlsT GetServer(string restfulServerUrl)
        {
            if (string.IsNullOrWhiteSpace(restfulServerUrl))
            {
                return null;
            }
            var instance = GetInstance();
            if (instance == null)
            {
                return null;
            }
            var mode = SolnorenUtil.GetDevMode(restfulServerUrl);
            var server = instance.ServerUrls[mode];
            if (server != null)
            {
                server.DevOpsMode = mode;
                if (restfulServerUrl.ToLower().Contains("branch.judiciary.example"))
                {
                    server.Restful.Url = restfulServerUrl;
                    string restFulUri = new Uri(restfulServerUrl).GetRootUri();
                    server.Update.Url = restFulUri + new Uri(server.Update.Url).PathAndQuery;
                    server.FileDownload.Url = restFulUri + new Uri(server.FileDownload.Url).PathAndQuery;
                }
            }
            return server;
        }

        /// <summary>
        /// Finds the one item with exactly this key and converts its text with Convert.ChangeType.
        /// A failed conversion, or a missing key when T is a value type, returns defaultValue; for
        /// a reference type such as string, a missing key gives null instead.
        /// </summary>
        public static T GetSetting<T>(string key, T defaultValue = default(T))
        {
            var instance = GetInstance();
            if (instance == null)
            {
                return defaultValue;
            }
            string value = instance.Settings.Cast<SettingItem>().SingleOrDefault(x => x.Key == key)?.Value;
            try
            {
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

    }

    /// <summary>
    /// Holds one ServerUrlsT for each deployment stage, read from child elements named after the
    /// stages, plus the "current" attribute that selects the default stage.
    /// </summary>
    public class ServerUrlsCollection : ConfigurationElement
    {
        /// <summary>
        /// Holds the value read from "current" on the first get.
        /// </summary>
        private DevOpsMode? _devOpsMode;

        [ConfigurationProperty("Localhost")]
        public ServerUrlsT Localhost
        {
            get
            {
                return this["Localhost"] as ServerUrlsT;
            }
            set
            {
                this["Localhost"] = value;
            }
        }

        [ConfigurationProperty("Development")]
        public ServerUrlsT Development
        {
            get
            {
                return this["Development"] as ServerUrlsT;
            }
            set
            {
                this["Development"] = value;
            }
        }

        [ConfigurationProperty("Staging")]
        public ServerUrlsT Staging
        {
            get
            {
                return this["Staging"] as ServerUrlsT;
            }
            set
            {
                this["Staging"] = value;
            }
        }

        [ConfigurationProperty("Product")]
        public ServerUrlsT Product
        {
            get
            {
                return this["Product"] as ServerUrlsT;
            }
            set
            {
                this["Product"] = value;
            }
        }

        [ConfigurationProperty("current", DefaultValue = DevOpsMode.Product, IsKey = true, IsRequired = false)]
        public DevOpsMode Current
        {
            get
            {
                if (!_devOpsMode.HasValue)
                {
                    _devOpsMode = (DevOpsMode)this["current"];
                }
                return _devOpsMode.Value;
            }
            set
            {
                this["current"] = value;
            }
        }

        /// <summary>
        /// Maps a mode to its element; a mode with no case, such as DevOpsMode.None, gives null.
        /// </summary>
        public ServerUrlsT this[DevOpsMode devOpsMode]
        {
            get
            {
                ServerUrlsT retVal = null;
                switch (devOpsMode)
                {
                    case DevOpsMode.Localhost:
                        retVal = Localhost;
                        break;
                    case DevOpsMode.Development:
                        retVal = Development;
                        break;
                    case DevOpsMode.Staging:
                        retVal = Staging;
                        break;
                    case DevOpsMode.Product:
                        retVal = Product;
                        break;
                }
                return retVal;
            }
        }
    }

    /// <summary>
    /// URL set for one stage: the restful, update and file-download endpoints, plus the stage they
    /// were looked up for.
    /// </summary>
    public class ServerUrlsT : ConfigurationElement
    {
        /// <summary>
        /// Holds the configuration element after the first get; the setter replaces only this
        /// field, not the configuration property.
        /// </summary>
        private ServerUrlT _restful;

        /// <summary>
        /// Not a configuration property; ServerSettings.GetServer fills it in.
        /// </summary>
        public DevOpsMode DevOpsMode { get; set; }

        [ConfigurationProperty("restful")]
        public ServerUrlT Restful
        {
            get
            {
                if (this._restful == null)
                {
                    this._restful = this["restful"] as ServerUrlT;
                }
                return this._restful;
            }
            set
            {
                this._restful = value;
            }
        }

        [ConfigurationProperty("update")]
        public ServerUrlT Update
        {
            get
            {
                return this["update"] as ServerUrlT;
            }
            set
            {
                this["update"] = value;
            }
        }

        [ConfigurationProperty("fileDownload")]
        public ServerUrlT FileDownload
        {
            get
            {
                return this["fileDownload"] as ServerUrlT;
            }
            set
            {
                this["fileDownload"] = value;
            }
        }

        /// <summary>
        /// Sets the global URL first, then the server path. The "/solnoren" suffix is added for
        /// judiciary and localhost hosts, and the production stage uses a different user id in the
        /// parameter map.
        /// </summary>
        public void Setup()
        {
            SCGlbl.SetUrl(Restful.Url);
            var twoTask = Restful.Url.Contains("judiciary.example") ? "/solnoren" : (Restful.Url.Contains("localhost") ? "/solnoren" : string.Empty);
            SCGlbl.SetServerUrl(Restful.Port, twoTask, false);
            if (DevOpsMode == DevOpsMode.Product)
            {
                // The two branches differ only in the user id. The token and URL of this stage's
                // restful endpoint are inserted into the text exactly as they are.
                SCUtil.GetParamMap($"scUserId=sampleadm01&scCortCd=&scDeptCd=&scPgmId=SolnorenTodayCsInq&scToken={Restful.Token}&scUrl={Restful.Url}");
            }
            else
            {
                SCUtil.GetParamMap($"scUserId=sampleusr01&scCortCd=&scDeptCd=&scPgmId=SolnorenTodayCsInq&scToken={Restful.Token}&scUrl={Restful.Url}");
            }
        }
    }

    /// <summary>
    /// One endpoint's url, port and token attributes, each defaulting to an empty string.
    /// </summary>
    public class ServerUrlT : ConfigurationElement
    {
        /// <summary>
        /// Each field is read from configuration on first access. Setters change only the field, so
        /// values assigned in memory take priority over the config file without changing it.
        /// </summary>
        private string _url;
        private string _port;
        private string _token;

        [ConfigurationProperty("url", DefaultValue = "", IsKey = false, IsRequired = false)]
        public string Url
        {
            get
            {
                if (this._url == null)
                {
                    this._url = (string)this["url"];
                }
                return this._url;
            }
            set
            {
                this._url = value;
            }
        }

        [ConfigurationProperty("port", DefaultValue = "", IsKey = false, IsRequired = false)]
        public string Port
        {
            get
            {
                if (this._port == null)
                {
                    this._port = (string)this["port"];
                }
                return this._port;
            }
            set
            {
                this._port = value;
            }
        }

        [ConfigurationProperty("token", DefaultValue = "", IsKey = false, IsRequired = false)]
        public string Token
        {
            get
            {
                if (this._token == null)
                {
                    this._token = (string)this["token"];
                }
                return this._token;
            }
            set
            {
                this._token = value;
            }
        }

        /// <summary>
        /// Unlike ServerUrlsT.Setup, this adds the "/solnoren" suffix only for judiciary hosts, not
        /// localhost.
        /// </summary>
        public void SetServerUrl()
        {
            var twoTask = Url.Contains("judiciary.example") ? "/solnoren" : string.Empty;
            SCGlbl.SetServerUrl(Port, twoTask, false);
        }
    }

    //==============================================================
    [ConfigurationCollection(typeof(SettingItem))]
    public class SettingsCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// The configuration system calls this for each child item it reads.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new SettingItem();
        }

        /// <summary>
        /// Items are keyed by their key attribute, which is also what GetSetting matches.
        /// </summary>
        protected override Object GetElementKey(ConfigurationElement element)
        {
            return ((SettingItem)element).Key;
        }

        public SettingItem this[int idx]
        {
            get { return (SettingItem)BaseGet(idx); }
        }
    }

    /// <summary>
    /// Both attributes are required, so an item missing either one fails when the section is
    /// loaded.
    /// </summary>
    public class SettingItem : ConfigurationElement
    {
        [ConfigurationProperty("key", IsRequired = true)]
        public string Key
        {
            get { return this["key"] as string; }
        }

        [ConfigurationProperty("value", IsRequired = true)]
        public string Value
        {
            get { return this["value"] as string; }
        }
    }
}

namespace Solnoren.Framework.Common.Base
{
    /// <summary>
    /// Base for data-access classes: a derived class names its controller with a
    /// ControllerAttribute and posts to actions under it through SolnorenHttp.
    /// </summary>
    public class DacBase
    {
        #region field members
        /// <summary>
        /// Shared by all instances and computed once.
        /// </summary>
        private static string _fileDownloadUrl;
        private string _controllerName;

        /// <summary>
        /// Marks ControllerName as already resolved. It is set after the first lookup; setting it
        /// to true earlier makes the getter return the cached value, which starts as null.
        /// </summary>
        public bool isControllerName_specified;

        /// <summary>
        /// Uses the FileDwldSvrUrl value from SolnorenUtil.GetConfigValue first, and the
        /// appSettings entry of the same name when that gives null. Only the scheme and host are
        /// kept. When the first source gives null, the appSettings entry has to exist and hold an
        /// absolute URI, because it is trimmed and parsed.
        /// </summary>
        public static string FileDownloadUrl
        {
            get
            {
                if (_fileDownloadUrl == null)
                {
                    var configValue = SolnorenUtil.GetConfigValue("FileDwldSvrUrl");
                    if (configValue == null)
                    {
                        configValue = ConfigurationManager.AppSettings["FileDwldSvrUrl"].Trim();
                    }
                    _fileDownloadUrl = new Uri(configValue).GetRootUri();
                }
                return _fileDownloadUrl;
            }
        }
        #endregion

        #region HttpClient
        /// <summary>
        /// Posts to the path built from ControllerName and action; reqParams and jsonPathes go to
        /// SolnorenHttp unchanged.
        /// </summary>
        public T Post<T>(string action, object reqParams, string jsonPathes = null)
        {
            return SolnorenHttp.Post<T>(GetRequestLocation(action), reqParams, jsonPathes);
        }

        /// <summary>
        /// Asynchronous form of Post, using the same location rules.
        /// </summary>
        public async Task<T> PostAsync<T>(string action, object reqParams, string jsonPathes = null)
        {
            return await SolnorenHttp.PostAsync<T>(GetRequestLocation(action), reqParams, jsonPathes);
        }

        /// <summary>
        /// Puts exactly one slash before the controller and one before the action unless the part
        /// already starts with one: "case" and "list" give "/case/list", and so do "/case" and
        /// "/list". StartsWith is called on ControllerName, so the derived class needs a
        /// ControllerAttribute.
        /// </summary>
        private string GetRequestLocation(string action)
        {
            return (ControllerName.StartsWith("/") ? string.Empty : "/") + ControllerName
                + (action.StartsWith("/") ? string.Empty : "/") + action;
        }
        #endregion

        /// <summary>
        /// Read once per instance from the derived type's own attributes; with inherit set to
        /// false, an attribute on a base class is not seen. The result, including null, is kept for
        /// later calls.
        /// </summary>
        public string ControllerName
        {
            get
            {
                if (!isControllerName_specified)
                {
                    var controllerAttr = GetType().GetCustomAttributes(false).FirstOrDefault(x => x is ControllerAttribute) as ControllerAttribute;
                    if (controllerAttr != null)
                    {
                        _controllerName = controllerAttr.Name;
                    }
                    else
                    {
                        _controllerName = null;
                    }
                    isControllerName_specified = true;
                }

                return _controllerName;
            }
        }
    }
}

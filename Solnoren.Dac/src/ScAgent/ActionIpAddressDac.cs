using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Model.ScAgent.DTO;
using Solnoren.Framework.Model.ScAgent.Enum;

namespace Solnoren.Dac.ScAgent
{
    public class ActionIpAddressDac
    {
        private string _iniFilePath;

        public ActionIpAddressDac(string iniFilePath)
        {
            _iniFilePath = iniFilePath;
        }

        public AgentIpAddress Read(ActionTarget target)
        {
            // The key comes from the enum's byte value, so a target whose value is 3 reads "IP_3".
            var ip = SCIni.GetIniValue("Config", $"IP_{(byte)target}", _iniFilePath);

            if (!string.IsNullOrEmpty(ip) && ip != "0.0.0.0")
                return new AgentIpAddress
                {
                    ActionTarget = target,
                    IpAddress = ip
                };
            else
                return null;
        }

        public void Save(AgentIpAddress pcIp)
        {
            SCIni.SetIniValue("Config", $"IP_{(byte)pcIp.ActionTarget}", pcIp.IpAddress, _iniFilePath);
            // The port written is the static AgentIpAddress.PortNo, not a per-instance value.
            SCIni.SetIniValue("Config", $"PORT_{(byte)pcIp.ActionTarget}", AgentIpAddress.PortNo, _iniFilePath);
        }
    }
}

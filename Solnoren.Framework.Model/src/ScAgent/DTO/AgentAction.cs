using Solnoren.Framework.Model.ScAgent.Enum;
using System.Collections.Generic;

namespace Solnoren.Framework.Model.ScAgent.DTO
{
    /// <summary>
    /// A command sent to the agents of the targets, with a result for each target it reached.
    /// </summary>
    public class AgentAction
    {
        public AgentActionType ActionType { get; set; }
        public ActionTarget ActionTarget { get; set; }
        public List<AgentActionResults> Results { get; set; }
    }

    /// <summary>
    /// What one target's agent answered to a command.
    /// </summary>
    public class AgentActionResults
    {
        public AgentActionType ActionType { get; set; }
        public ActionTarget ActionTarget { get; set; }
        public string Message { get; set; }
    }
}

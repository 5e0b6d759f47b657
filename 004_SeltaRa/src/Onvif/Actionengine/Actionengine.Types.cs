// Message and data types of ActionEnginePort (svcutil output that the contract and client refer to), declared with only what they use.
namespace Onvif.Actionengine {
    
    
    public partial class SupportedActions { }
    
    public partial class ActionEngineCapabilities { }
    
    public partial class Action { }
    
    public partial class ActionConfiguration { }
    
    public partial class ActionTrigger { }
    
    public partial class ActionTriggerConfiguration { }
    
    public partial class GetActionsRequest { }
    
    public partial class GetActionsResponse {
        public Onvif.Actionengine.Action[] Action;
    }
    
    public partial class CreateActionsRequest {
        /// <summary>
        /// Create takes ActionConfiguration items and its response returns Action items. Modify
        /// takes whole Action items.
        /// </summary>
        public Onvif.Actionengine.ActionConfiguration[] Action;
    }
    
    public partial class CreateActionsResponse {
        public Onvif.Actionengine.Action[] Action;
    }
    
    public partial class DeleteActionsRequest {
        /// <summary>
        /// The tokens name the actions to delete; the response carries no data.
        /// </summary>
        public string[] Token;
    }
    
    public partial class DeleteActionsResponse { }
    
    public partial class ModifyActionsRequest {
        public Onvif.Actionengine.Action[] Action;
    }
    
    public partial class ModifyActionsResponse { }
    
    public partial class GetActionTriggersRequest { }
    
    public partial class GetActionTriggersResponse {
        public Onvif.Actionengine.ActionTrigger[] ActionTrigger;
    }
    
    public partial class CreateActionTriggersRequest {
        /// <summary>
        /// The same pattern as actions: configurations go in and ActionTrigger items come back.
        /// </summary>
        public Onvif.Actionengine.ActionTriggerConfiguration[] ActionTrigger;
    }
    
    public partial class CreateActionTriggersResponse {
        public Onvif.Actionengine.ActionTrigger[] ActionTrigger;
    }
    
    public partial class DeleteActionTriggersRequest {
        /// <summary>
        /// The tokens name the triggers to delete.
        /// </summary>
        public string[] Token;
    }
    
    public partial class DeleteActionTriggersResponse { }
    
    public partial class ModifyActionTriggersRequest {
        public Onvif.Actionengine.ActionTrigger[] ActionTrigger;
    }
    
    public partial class ModifyActionTriggersResponse { }
}

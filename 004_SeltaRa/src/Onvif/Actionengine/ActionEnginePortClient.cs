namespace Onvif.Actionengine {
    using System;
    using System.ServiceModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ActionEnginePortClient : System.ServiceModel.ClientBase<ActionEnginePort>, ActionEnginePort {
        
        public ActionEnginePortClient() {
        }
        
        public ActionEnginePortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ActionEnginePortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ActionEnginePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ActionEnginePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public Onvif.Actionengine.SupportedActions GetSupportedActions() {
            return base.Channel.GetSupportedActions();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Onvif.Actionengine.GetActionsResponse Onvif.Actionengine.ActionEnginePort.GetActions(Onvif.Actionengine.GetActionsRequest request) {
            return base.Channel.GetActions(request);
        }
        
        public Onvif.Actionengine.Action[] GetActions() {
            Onvif.Actionengine.GetActionsRequest inValue = new Onvif.Actionengine.GetActionsRequest();
            Onvif.Actionengine.GetActionsResponse retVal = ((Onvif.Actionengine.ActionEnginePort)(this)).GetActions(inValue);
            return retVal.Action;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Onvif.Actionengine.CreateActionsResponse Onvif.Actionengine.ActionEnginePort.CreateActions(Onvif.Actionengine.CreateActionsRequest request) {
            return base.Channel.CreateActions(request);
        }
        
        public Onvif.Actionengine.Action[] CreateActions(Onvif.Actionengine.ActionConfiguration[] Action) {
            Onvif.Actionengine.CreateActionsRequest inValue = new Onvif.Actionengine.CreateActionsRequest();
            inValue.Action = Action;
            Onvif.Actionengine.CreateActionsResponse retVal = ((Onvif.Actionengine.ActionEnginePort)(this)).CreateActions(inValue);
            return retVal.Action;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Onvif.Actionengine.DeleteActionsResponse Onvif.Actionengine.ActionEnginePort.DeleteActions(Onvif.Actionengine.DeleteActionsRequest request) {
            return base.Channel.DeleteActions(request);
        }
        
        public void DeleteActions(string[] Token) {
            Onvif.Actionengine.DeleteActionsRequest inValue = new Onvif.Actionengine.DeleteActionsRequest();
            inValue.Token = Token;
            Onvif.Actionengine.DeleteActionsResponse retVal = ((Onvif.Actionengine.ActionEnginePort)(this)).DeleteActions(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Onvif.Actionengine.ModifyActionsResponse Onvif.Actionengine.ActionEnginePort.ModifyActions(Onvif.Actionengine.ModifyActionsRequest request) {
            return base.Channel.ModifyActions(request);
        }
        
        public void ModifyActions(Onvif.Actionengine.Action[] Action) {
            Onvif.Actionengine.ModifyActionsRequest inValue = new Onvif.Actionengine.ModifyActionsRequest();
            inValue.Action = Action;
            Onvif.Actionengine.ModifyActionsResponse retVal = ((Onvif.Actionengine.ActionEnginePort)(this)).ModifyActions(inValue);
        }

        public Onvif.Actionengine.ActionEngineCapabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Onvif.Actionengine.GetActionTriggersResponse Onvif.Actionengine.ActionEnginePort.GetActionTriggers(Onvif.Actionengine.GetActionTriggersRequest request) {
            return base.Channel.GetActionTriggers(request);
        }
        
        public Onvif.Actionengine.ActionTrigger[] GetActionTriggers() {
            Onvif.Actionengine.GetActionTriggersRequest inValue = new Onvif.Actionengine.GetActionTriggersRequest();
            Onvif.Actionengine.GetActionTriggersResponse retVal = ((Onvif.Actionengine.ActionEnginePort)(this)).GetActionTriggers(inValue);
            return retVal.ActionTrigger;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Onvif.Actionengine.CreateActionTriggersResponse Onvif.Actionengine.ActionEnginePort.CreateActionTriggers(Onvif.Actionengine.CreateActionTriggersRequest request) {
            return base.Channel.CreateActionTriggers(request);
        }
        
        public Onvif.Actionengine.ActionTrigger[] CreateActionTriggers(Onvif.Actionengine.ActionTriggerConfiguration[] ActionTrigger) {
            Onvif.Actionengine.CreateActionTriggersRequest inValue = new Onvif.Actionengine.CreateActionTriggersRequest();
            inValue.ActionTrigger = ActionTrigger;
            Onvif.Actionengine.CreateActionTriggersResponse retVal = ((Onvif.Actionengine.ActionEnginePort)(this)).CreateActionTriggers(inValue);
            return retVal.ActionTrigger;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Onvif.Actionengine.DeleteActionTriggersResponse Onvif.Actionengine.ActionEnginePort.DeleteActionTriggers(Onvif.Actionengine.DeleteActionTriggersRequest request) {
            return base.Channel.DeleteActionTriggers(request);
        }
        
        public void DeleteActionTriggers(string[] Token) {
            Onvif.Actionengine.DeleteActionTriggersRequest inValue = new Onvif.Actionengine.DeleteActionTriggersRequest();
            inValue.Token = Token;
            Onvif.Actionengine.DeleteActionTriggersResponse retVal = ((Onvif.Actionengine.ActionEnginePort)(this)).DeleteActionTriggers(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Onvif.Actionengine.ModifyActionTriggersResponse Onvif.Actionengine.ActionEnginePort.ModifyActionTriggers(Onvif.Actionengine.ModifyActionTriggersRequest request) {
            return base.Channel.ModifyActionTriggers(request);
        }
        
        public void ModifyActionTriggers(Onvif.Actionengine.ActionTrigger[] ActionTrigger) {
            Onvif.Actionengine.ModifyActionTriggersRequest inValue = new Onvif.Actionengine.ModifyActionTriggersRequest();
            inValue.ActionTrigger = ActionTrigger;
            Onvif.Actionengine.ModifyActionTriggersResponse retVal = ((Onvif.Actionengine.ActionEnginePort)(this)).ModifyActionTriggers(inValue);
        }
    }
}

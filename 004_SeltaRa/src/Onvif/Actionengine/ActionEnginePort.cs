namespace Onvif.Actionengine {
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver10/actionengine/wsdl", ConfigurationName="ActionEnginePort")]
    public interface ActionEnginePort {
    
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetSupportedActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedActions")]
        SupportedActions GetSupportedActions();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Action")]
        GetActionsResponse GetActions(GetActionsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/CreateActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CreateActionsResponse CreateActions(CreateActionsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/DeleteActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DeleteActionsResponse DeleteActions(DeleteActionsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/ModifyActions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ModifyActionsResponse ModifyActions(ModifyActionsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetServiceCapabilities", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Capabilities")]
        ActionEngineCapabilities GetServiceCapabilities();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/GetActionTriggers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ActionTrigger")]
        GetActionTriggersResponse GetActionTriggers(GetActionTriggersRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/CreateActionTriggers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CreateActionTriggersResponse CreateActionTriggers(CreateActionTriggersRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/DeleteActionTriggers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DeleteActionTriggersResponse DeleteActionTriggers(DeleteActionTriggersRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver10/actionengine/wsdl/ModifyActionTriggers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ModifyActionTriggersResponse ModifyActionTriggers(ModifyActionTriggersRequest request);
    }
}

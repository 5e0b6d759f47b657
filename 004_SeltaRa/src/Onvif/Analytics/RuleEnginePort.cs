namespace Onvif.Analytics {
    using System;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.onvif.org/ver20/analytics/wsdl", ConfigurationName="RuleEnginePort")]
    public interface RuleEnginePort {
    
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetSupportedRules", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SupportedRules")]
        SupportedRules GetSupportedRules(string ConfigurationToken);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/CreateRules", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CreateRulesResponse CreateRules(CreateRulesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/DeleteRules", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DeleteRulesResponse DeleteRules(DeleteRulesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/GetRules", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Rule")]
        GetRulesResponse GetRules(GetRulesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.onvif.org/ver20/analytics/wsdl/ModifyRules", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageDescription))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ModifyRulesResponse ModifyRules(ModifyRulesRequest request);
    }
}

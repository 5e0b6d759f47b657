// Message and data types of AnalyticsEnginePort and RuleEnginePort (svcutil output that the contracts refer to), declared empty.
// Capabilities comes from the global namespace (AnalyticsDevicePort.Types.cs).
namespace Onvif.Analytics {
    
    
    public partial class MessageDescription { }
    
    public partial class SupportedAnalyticsModules { }
    
    public partial class SupportedRules { }
    
    public partial class CreateAnalyticsModulesRequest { }
    
    public partial class CreateAnalyticsModulesResponse { }
    
    public partial class DeleteAnalyticsModulesRequest { }
    
    public partial class DeleteAnalyticsModulesResponse { }
    
    public partial class GetAnalyticsModulesRequest { }
    
    public partial class GetAnalyticsModulesResponse { }
    
    public partial class ModifyAnalyticsModulesRequest { }
    
    public partial class ModifyAnalyticsModulesResponse { }
    
    public partial class CreateRulesRequest { }
    
    public partial class CreateRulesResponse { }
    
    public partial class DeleteRulesRequest { }
    
    public partial class DeleteRulesResponse { }
    
    public partial class GetRulesRequest { }
    
    public partial class GetRulesResponse { }
    
    public partial class ModifyRulesRequest { }
    
    public partial class ModifyRulesResponse { }
}

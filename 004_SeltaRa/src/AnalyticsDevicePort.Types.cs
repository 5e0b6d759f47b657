// Message and data types of AnalyticsDevicePort (svcutil output that the contract file refers to), declared with only what the contracts use.
// ConfigurationEntity and Capabilities also serve the Onvif.Analytics, Onvif.Display and Onvif.Event contracts.

    public partial class ConfigurationEntity { }
    
    public partial class Capabilities { }
    
    public partial class AnalyticsEngine { }
    
    public partial class AnalyticsEngineControl { }
    
    public partial class AnalyticsEngineInput { }
    
    public partial class VideoAnalyticsConfiguration { }
    
    public partial class AnalyticsStateInformation { }
    
    public partial class CreateAnalyticsEngineControlRequest { }
    
    public partial class CreateAnalyticsEngineControlResponse { }
    
    public partial class GetAnalyticsEngineControlsRequest { }
    
    public partial class GetAnalyticsEngineControlsResponse { }
    
    public partial class GetAnalyticsEnginesRequest { }
    
    public partial class GetAnalyticsEnginesResponse { }
    
    public partial class GetAnalyticsEngineInputsRequest { }
    
    public partial class GetAnalyticsEngineInputsResponse { }
    
    public partial class GetAnalyticsDeviceStreamUriRequest { }
    
    public partial class GetAnalyticsDeviceStreamUriResponse { }
    
    public partial class CreateAnalyticsEngineInputsRequest { }
    
    public partial class CreateAnalyticsEngineInputsResponse { }
    
    public partial class DeleteAnalyticsEngineInputsRequest { }
    
    public partial class DeleteAnalyticsEngineInputsResponse { }

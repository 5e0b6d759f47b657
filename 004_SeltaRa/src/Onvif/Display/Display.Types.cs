// Message types of DisplayPort (svcutil output that the contract refers to), declared empty.
// Capabilities and ConfigurationEntity come from the global namespace (AnalyticsDevicePort.Types.cs).
namespace Onvif.Display {
    
    
    public partial class GetLayoutRequest { }
    
    public partial class GetLayoutResponse { }
    
    public partial class SetLayoutRequest { }
    
    public partial class SetLayoutResponse { }
    
    public partial class GetDisplayOptionsRequest { }
    
    public partial class GetDisplayOptionsResponse { }
    
    public partial class GetPaneConfigurationsRequest { }
    
    public partial class GetPaneConfigurationsResponse { }
    
    public partial class GetPaneConfigurationRequest { }
    
    public partial class GetPaneConfigurationResponse { }
    
    public partial class SetPaneConfigurationsRequest { }
    
    public partial class SetPaneConfigurationsResponse { }
    
    public partial class SetPaneConfigurationRequest { }
    
    public partial class SetPaneConfigurationResponse { }
    
    public partial class CreatePaneConfigurationRequest { }
    
    public partial class CreatePaneConfigurationResponse { }
    
    public partial class DeletePaneConfigurationRequest { }
    
    public partial class DeletePaneConfigurationResponse { }
}

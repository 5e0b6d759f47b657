// Message, data and fault types of the event contracts (svcutil output that Onvif.Event.cs refers to), declared empty.
// Capabilities comes from the global namespace (AnalyticsDevicePort.Types.cs).
namespace Onvif.Event {
    
    
    public partial class ExtensibleDocumented { }
    
    public partial class Notify1 { }
    
    public partial class CreatePullPointRequest { }
    
    public partial class CreatePullPointResponse1 { }
    
    public partial class CreatePullPointSubscriptionRequest { }
    
    public partial class CreatePullPointSubscriptionResponse { }
    
    public partial class GetEventPropertiesRequest { }
    
    public partial class GetEventPropertiesResponse { }
}

namespace Onvif.Event.docs.oasisopen.org.wsrf.r2 {
    
    
    public partial class ResourceUnknownFaultType { }
}

namespace Onvif.Event.docs.oasisopen.org.wsn.b2 {
    
    
    public partial class UnableToCreatePullPointFaultType { }
    
    public partial class InvalidFilterFaultType { }
    
    public partial class TopicExpressionDialectUnknownFaultType { }
    
    public partial class InvalidTopicExpressionFaultType { }
    
    public partial class TopicNotSupportedFaultType { }
    
    public partial class InvalidProducerPropertiesExpressionFaultType { }
    
    public partial class InvalidMessageContentExpressionFaultType { }
    
    public partial class UnacceptableInitialTerminationTimeFaultType { }
    
    public partial class UnrecognizedPolicyRequestFaultType { }
    
    public partial class UnsupportedPolicyRequestFaultType { }
    
    public partial class NotifyMessageNotSupportedFaultType { }
    
    public partial class SubscribeCreationFailedFaultType { }
}

namespace CYRINO.Interface.LiveStream.LivestreamTickerEvent
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiveTickerClockGameMode", Namespace="http://schemas.datacontract.org/2004/07/DravavoTVGraphicsLibrary.Controller.TickerReceiver.Model")]
    public enum LiveTickerClockGameMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClockStart = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SegmentStart = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClockStop = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SegmentEnd = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GameEnd = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GameStart = 6,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LivestreamTickerEvent.ITickerEventReceiver")]
    public interface ITickerEventReceiver
    {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITickerEventReceiver/AddEvents", ReplyAction="http://tempuri.org/ITickerEventReceiver/AddEventsResponse")]
        void AddEvents(LiveTickerEventModel envelope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITickerEventReceiver/AddEvents", ReplyAction="http://tempuri.org/ITickerEventReceiver/AddEventsResponse")]
        System.Threading.Tasks.Task AddEventsAsync(LiveTickerEventModel envelope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITickerEventReceiver/DeleteEvent", ReplyAction="http://tempuri.org/ITickerEventReceiver/DeleteEventResponse")]
        void DeleteEvent(long eventId, int gameId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITickerEventReceiver/DeleteEvent", ReplyAction="http://tempuri.org/ITickerEventReceiver/DeleteEventResponse")]
        System.Threading.Tasks.Task DeleteEventAsync(long eventId, int gameId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITickerEventReceiver/ReceiveGameTime", ReplyAction="http://tempuri.org/ITickerEventReceiver/ReceiveGameTimeResponse")]
        void ReceiveGameTime(int totalSeconds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITickerEventReceiver/ReceiveGameTime", ReplyAction="http://tempuri.org/ITickerEventReceiver/ReceiveGameTimeResponse")]
        System.Threading.Tasks.Task ReceiveGameTimeAsync(int totalSeconds);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ITickerEventReceiver/GetVersion", ReplyAction = "http://tempuri.org/ITickerEventReceiver/GetVersionResponse")]
        System.Version GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITickerEventReceiver/GetVersion", ReplyAction="http://tempuri.org/ITickerEventReceiver/GetVersionResponse")]
        System.Threading.Tasks.Task<System.Version> GetVersionAsync();
    }
}

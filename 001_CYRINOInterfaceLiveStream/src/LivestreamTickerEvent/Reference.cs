namespace CYRINO.Interface.LiveStream.LivestreamTickerEvent {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiveTickerEventModel", Namespace="http://schemas.datacontract.org/2004/07/DravavoTVGraphicsLibrary.Contro" +
        "ller.TickerReceiver.Model")]
    [System.SerializableAttribute()]
    public class LiveTickerEventModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DoReplaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventBase[] EventsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GameIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoReplace {
            get {
                return this.DoReplaceField;
            }
            set {
                if ((this.DoReplaceField.Equals(value) != true)) {
                    this.DoReplaceField = value;
                    this.RaisePropertyChanged("DoReplace");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventBase[] Events {
            get {
                return this.EventsField;
            }
            set {
                if ((object.ReferenceEquals(this.EventsField, value) != true)) {
                    this.EventsField = value;
                    this.RaisePropertyChanged("Events");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GameId {
            get {
                return this.GameIdField;
            }
            set {
                if ((this.GameIdField.Equals(value) != true)) {
                    this.GameIdField = value;
                    this.RaisePropertyChanged("GameId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiveTickerEventBase", Namespace="http://schemas.datacontract.org/2004/07/DravavoTVGraphicsLibrary.Contro" +
        "ller.TickerReceiver.Model")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventMTORemainingAttacks))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventClock))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventGame))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventHeader))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventTeamInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventLineUp))]
    public class LiveTickerEventBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InternalSortIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ScoreAwayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ScoreHomeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SecondsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionCode {
            get {
                return this.ActionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionCodeField, value) != true)) {
                    this.ActionCodeField = value;
                    this.RaisePropertyChanged("ActionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InternalSortId {
            get {
                return this.InternalSortIdField;
            }
            set {
                if ((this.InternalSortIdField.Equals(value) != true)) {
                    this.InternalSortIdField = value;
                    this.RaisePropertyChanged("InternalSortId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ScoreAway {
            get {
                return this.ScoreAwayField;
            }
            set {
                if ((this.ScoreAwayField.Equals(value) != true)) {
                    this.ScoreAwayField = value;
                    this.RaisePropertyChanged("ScoreAway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ScoreHome {
            get {
                return this.ScoreHomeField;
            }
            set {
                if ((this.ScoreHomeField.Equals(value) != true)) {
                    this.ScoreHomeField = value;
                    this.RaisePropertyChanged("ScoreHome");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Seconds {
            get {
                return this.SecondsField;
            }
            set {
                if ((this.SecondsField.Equals(value) != true)) {
                    this.SecondsField = value;
                    this.RaisePropertyChanged("Seconds");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiveTickerEventAction", Namespace="http://schemas.datacontract.org/2004/07/DravavoTVGraphicsLibrary.Contro" +
        "ller.TickerReceiver.Model")]
    [System.SerializableAttribute()]
    public class LiveTickerEventAction : CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EntryIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> GoalKeeperIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GoalKeeperTeamIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PlayerOrStaffIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TeamIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntryId {
            get {
                return this.EntryIdField;
            }
            set {
                if ((this.EntryIdField.Equals(value) != true)) {
                    this.EntryIdField = value;
                    this.RaisePropertyChanged("EntryId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> GoalKeeperId {
            get {
                return this.GoalKeeperIdField;
            }
            set {
                if ((this.GoalKeeperIdField.Equals(value) != true)) {
                    this.GoalKeeperIdField = value;
                    this.RaisePropertyChanged("GoalKeeperId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GoalKeeperTeamId {
            get {
                return this.GoalKeeperTeamIdField;
            }
            set {
                if ((this.GoalKeeperTeamIdField.Equals(value) != true)) {
                    this.GoalKeeperTeamIdField = value;
                    this.RaisePropertyChanged("GoalKeeperTeamId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PlayerOrStaffId {
            get {
                return this.PlayerOrStaffIdField;
            }
            set {
                if ((this.PlayerOrStaffIdField.Equals(value) != true)) {
                    this.PlayerOrStaffIdField = value;
                    this.RaisePropertyChanged("PlayerOrStaffId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TeamId {
            get {
                return this.TeamIdField;
            }
            set {
                if ((this.TeamIdField.Equals(value) != true)) {
                    this.TeamIdField = value;
                    this.RaisePropertyChanged("TeamId");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiveTickerEventMTORemainingAttacks", Namespace="http://schemas.datacontract.org/2004/07/DravavoTVGraphicsLibrary.Contro" +
        "ller.TickerReceiver.Model")]
    [System.SerializableAttribute()]
    public class LiveTickerEventMTORemainingAttacks : CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EntryIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PlayerOrStaffIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RemainingAttacksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TeamIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntryId {
            get {
                return this.EntryIdField;
            }
            set {
                if ((this.EntryIdField.Equals(value) != true)) {
                    this.EntryIdField = value;
                    this.RaisePropertyChanged("EntryId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlayerOrStaffId {
            get {
                return this.PlayerOrStaffIdField;
            }
            set {
                if ((this.PlayerOrStaffIdField.Equals(value) != true)) {
                    this.PlayerOrStaffIdField = value;
                    this.RaisePropertyChanged("PlayerOrStaffId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RemainingAttacks {
            get {
                return this.RemainingAttacksField;
            }
            set {
                if ((this.RemainingAttacksField.Equals(value) != true)) {
                    this.RemainingAttacksField = value;
                    this.RaisePropertyChanged("RemainingAttacks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TeamId {
            get {
                return this.TeamIdField;
            }
            set {
                if ((this.TeamIdField.Equals(value) != true)) {
                    this.TeamIdField = value;
                    this.RaisePropertyChanged("TeamId");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiveTickerEventClock", Namespace="http://schemas.datacontract.org/2004/07/DravavoTVGraphicsLibrary.Contro" +
        "ller.TickerReceiver.Model")]
    [System.SerializableAttribute()]
    public class LiveTickerEventClock : CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerClockGameMode ModeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerClockGameMode Mode {
            get {
                return this.ModeField;
            }
            set {
                if ((this.ModeField.Equals(value) != true)) {
                    this.ModeField = value;
                    this.RaisePropertyChanged("Mode");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiveTickerEventGame", Namespace="http://schemas.datacontract.org/2004/07/DravavoTVGraphicsLibrary.Contro" +
        "ller.TickerReceiver.Model")]
    [System.SerializableAttribute()]
    public class LiveTickerEventGame : CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerClockGameMode ModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PhaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SegmentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerClockGameMode Mode {
            get {
                return this.ModeField;
            }
            set {
                if ((this.ModeField.Equals(value) != true)) {
                    this.ModeField = value;
                    this.RaisePropertyChanged("Mode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Phase {
            get {
                return this.PhaseField;
            }
            set {
                if ((this.PhaseField.Equals(value) != true)) {
                    this.PhaseField = value;
                    this.RaisePropertyChanged("Phase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Segment {
            get {
                return this.SegmentField;
            }
            set {
                if ((this.SegmentField.Equals(value) != true)) {
                    this.SegmentField = value;
                    this.RaisePropertyChanged("Segment");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiveTickerEventHeader", Namespace="http://schemas.datacontract.org/2004/07/DravavoTVGraphicsLibrary.Contro" +
        "ller.TickerReceiver.Model")]
    [System.SerializableAttribute()]
    public class LiveTickerEventHeader : CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime GameDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GameInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GameNrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LigaCupLongField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LigaCupShortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Referee1NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Referee2NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SegmentDurationInSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SegmentQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventTeamInfo TeamInfoAwayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventTeamInfo TeamInfoHomeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VenueNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime GameDateTime {
            get {
                return this.GameDateTimeField;
            }
            set {
                if ((this.GameDateTimeField.Equals(value) != true)) {
                    this.GameDateTimeField = value;
                    this.RaisePropertyChanged("GameDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GameInfo {
            get {
                return this.GameInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.GameInfoField, value) != true)) {
                    this.GameInfoField = value;
                    this.RaisePropertyChanged("GameInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GameNr {
            get {
                return this.GameNrField;
            }
            set {
                if ((this.GameNrField.Equals(value) != true)) {
                    this.GameNrField = value;
                    this.RaisePropertyChanged("GameNr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LigaCupLong {
            get {
                return this.LigaCupLongField;
            }
            set {
                if ((object.ReferenceEquals(this.LigaCupLongField, value) != true)) {
                    this.LigaCupLongField = value;
                    this.RaisePropertyChanged("LigaCupLong");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LigaCupShort {
            get {
                return this.LigaCupShortField;
            }
            set {
                if ((object.ReferenceEquals(this.LigaCupShortField, value) != true)) {
                    this.LigaCupShortField = value;
                    this.RaisePropertyChanged("LigaCupShort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Referee1Name {
            get {
                return this.Referee1NameField;
            }
            set {
                if ((object.ReferenceEquals(this.Referee1NameField, value) != true)) {
                    this.Referee1NameField = value;
                    this.RaisePropertyChanged("Referee1Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Referee2Name {
            get {
                return this.Referee2NameField;
            }
            set {
                if ((object.ReferenceEquals(this.Referee2NameField, value) != true)) {
                    this.Referee2NameField = value;
                    this.RaisePropertyChanged("Referee2Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SegmentDurationInSeconds {
            get {
                return this.SegmentDurationInSecondsField;
            }
            set {
                if ((this.SegmentDurationInSecondsField.Equals(value) != true)) {
                    this.SegmentDurationInSecondsField = value;
                    this.RaisePropertyChanged("SegmentDurationInSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SegmentQty {
            get {
                return this.SegmentQtyField;
            }
            set {
                if ((this.SegmentQtyField.Equals(value) != true)) {
                    this.SegmentQtyField = value;
                    this.RaisePropertyChanged("SegmentQty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventTeamInfo TeamInfoAway {
            get {
                return this.TeamInfoAwayField;
            }
            set {
                if ((object.ReferenceEquals(this.TeamInfoAwayField, value) != true)) {
                    this.TeamInfoAwayField = value;
                    this.RaisePropertyChanged("TeamInfoAway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventTeamInfo TeamInfoHome {
            get {
                return this.TeamInfoHomeField;
            }
            set {
                if ((object.ReferenceEquals(this.TeamInfoHomeField, value) != true)) {
                    this.TeamInfoHomeField = value;
                    this.RaisePropertyChanged("TeamInfoHome");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VenueName {
            get {
                return this.VenueNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VenueNameField, value) != true)) {
                    this.VenueNameField = value;
                    this.RaisePropertyChanged("VenueName");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiveTickerEventTeamInfo", Namespace="http://schemas.datacontract.org/2004/07/DravavoTVGraphicsLibrary.Contro" +
        "ller.TickerReceiver.Model")]
    [System.SerializableAttribute()]
    public class LiveTickerEventTeamInfo : CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ColorArgbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LogoLargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LogoSmallField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShortNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TeamIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ColorArgb {
            get {
                return this.ColorArgbField;
            }
            set {
                if ((this.ColorArgbField.Equals(value) != true)) {
                    this.ColorArgbField = value;
                    this.RaisePropertyChanged("ColorArgb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LogoLarge {
            get {
                return this.LogoLargeField;
            }
            set {
                if ((object.ReferenceEquals(this.LogoLargeField, value) != true)) {
                    this.LogoLargeField = value;
                    this.RaisePropertyChanged("LogoLarge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] LogoSmall {
            get {
                return this.LogoSmallField;
            }
            set {
                if ((object.ReferenceEquals(this.LogoSmallField, value) != true)) {
                    this.LogoSmallField = value;
                    this.RaisePropertyChanged("LogoSmall");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortName {
            get {
                return this.ShortNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ShortNameField, value) != true)) {
                    this.ShortNameField = value;
                    this.RaisePropertyChanged("ShortName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TeamId {
            get {
                return this.TeamIdField;
            }
            set {
                if ((this.TeamIdField.Equals(value) != true)) {
                    this.TeamIdField = value;
                    this.RaisePropertyChanged("TeamId");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiveTickerEventLineUp", Namespace="http://schemas.datacontract.org/2004/07/DravavoTVGraphicsLibrary.Contro" +
        "ller.TickerReceiver.Model")]
    [System.SerializableAttribute()]
    public class LiveTickerEventLineUp : CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DressNrOrDescriptorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsGoalKeeperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPlayerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTopScorerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PlayerOrStaffIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlayerStaffGivenNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlayerStaffNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TeamIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TeamNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DressNrOrDescriptor {
            get {
                return this.DressNrOrDescriptorField;
            }
            set {
                if ((object.ReferenceEquals(this.DressNrOrDescriptorField, value) != true)) {
                    this.DressNrOrDescriptorField = value;
                    this.RaisePropertyChanged("DressNrOrDescriptor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGoalKeeper {
            get {
                return this.IsGoalKeeperField;
            }
            set {
                if ((this.IsGoalKeeperField.Equals(value) != true)) {
                    this.IsGoalKeeperField = value;
                    this.RaisePropertyChanged("IsGoalKeeper");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPlayer {
            get {
                return this.IsPlayerField;
            }
            set {
                if ((this.IsPlayerField.Equals(value) != true)) {
                    this.IsPlayerField = value;
                    this.RaisePropertyChanged("IsPlayer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTopScorer {
            get {
                return this.IsTopScorerField;
            }
            set {
                if ((this.IsTopScorerField.Equals(value) != true)) {
                    this.IsTopScorerField = value;
                    this.RaisePropertyChanged("IsTopScorer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PlayerOrStaffId {
            get {
                return this.PlayerOrStaffIdField;
            }
            set {
                if ((this.PlayerOrStaffIdField.Equals(value) != true)) {
                    this.PlayerOrStaffIdField = value;
                    this.RaisePropertyChanged("PlayerOrStaffId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlayerStaffGivenName {
            get {
                return this.PlayerStaffGivenNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PlayerStaffGivenNameField, value) != true)) {
                    this.PlayerStaffGivenNameField = value;
                    this.RaisePropertyChanged("PlayerStaffGivenName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlayerStaffName {
            get {
                return this.PlayerStaffNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PlayerStaffNameField, value) != true)) {
                    this.PlayerStaffNameField = value;
                    this.RaisePropertyChanged("PlayerStaffName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TeamId {
            get {
                return this.TeamIdField;
            }
            set {
                if ((this.TeamIdField.Equals(value) != true)) {
                    this.TeamIdField = value;
                    this.RaisePropertyChanged("TeamId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TeamName {
            get {
                return this.TeamNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TeamNameField, value) != true)) {
                    this.TeamNameField = value;
                    this.RaisePropertyChanged("TeamName");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TickerEventReceiverClient : System.ServiceModel.ClientBase<ITickerEventReceiver>, ITickerEventReceiver {
        
        public TickerEventReceiverClient() {
        }
        
        public TickerEventReceiverClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TickerEventReceiverClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TickerEventReceiverClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TickerEventReceiverClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void AddEvents(CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventModel envelope) {
            base.Channel.AddEvents(envelope);
        }
        
        public System.Threading.Tasks.Task AddEventsAsync(CYRINO.Interface.LiveStream.LivestreamTickerEvent.LiveTickerEventModel envelope) {
            return base.Channel.AddEventsAsync(envelope);
        }
        
        public void DeleteEvent(long eventId, int gameId) {
            base.Channel.DeleteEvent(eventId, gameId);
        }
        
        public System.Threading.Tasks.Task DeleteEventAsync(long eventId, int gameId) {
            return base.Channel.DeleteEventAsync(eventId, gameId);
        }
        
        public void ReceiveGameTime(int totalSeconds) {
            base.Channel.ReceiveGameTime(totalSeconds);
        }
        
        public System.Threading.Tasks.Task ReceiveGameTimeAsync(int totalSeconds) {
            return base.Channel.ReceiveGameTimeAsync(totalSeconds);
        }
        
        public System.Version GetVersion() {
            return base.Channel.GetVersion();
        }
        
        public System.Threading.Tasks.Task<System.Version> GetVersionAsync() {
            return base.Channel.GetVersionAsync();
        }
    }
}

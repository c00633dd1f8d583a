/*
 * Each test checks one rule, mostly on the types themselves; only the credentials test starts
 * receiver fixtures. The inputs sit at each rule's edges: port 443 against 8080, ids 9999999 and
 * 10000000, a Base64 and a non-Base64 "**" value, a null lineup entry, and events with equal
 * seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using CYRINO.Interface.LiveStream;
using CYRINO.Interface.LiveStream.Model;
using Xunit;

namespace CYRINO.Tests
{
    /// <summary>
    /// The rules the library's jobs rest on: URL templates, credentials, config values, converters and the event model.
    /// </summary>
    public class LiveStreamRuleTests
    {
        [Theory]
        [InlineData("443", "https://example.test:443/api")]
        [InlineData("8080", "http://example.test:8080/api")]
        public void UrlTemplate_UsesHttpsOnlyForPort443(string Port, string Url)
        {
            // Port 443 selects https and any other port http when @HttpProtocol is filled in.
            var definition = new DravavoApiEndpointDefinition("@HttpProtocol://@ServerIpAddress:@Port/api", "example.test", Port, new Dictionary<string, string>());

            Assert.Equal(Url, definition.Url);
            // The red definition takes no port, so an @Port in its template stays in the Url as
            // written.
            Assert.Equal("http://example.test/@Port", new RedApiEndpointDefinition("http://@ServerIpAddress/@Port", "example.test", new Dictionary<string, string>()).Url);
        }

        [Fact]
        public void Credentials_BasicAndHeaderTokenAreSentAndRequired()
        {
            using (var basic = new ReceiverFixture("Authorization", LTReceiver.Receiver.BasicAuthValue("user", "secret")))
            {
                var right = basic.Definition(new Dictionary<string, string> { { "authUser", "user" }, { "authPwd", "secret" } });
                var wrong = basic.Definition(new Dictionary<string, string> { { "authUser", "user" }, { "authPwd", "guess" } });
                // Without authPwd the definition has no authentication method and sends no
                // credentials, so the receiver answers 401.
                var none = basic.Definition(new Dictionary<string, string> { { "authUser", "user" } });

                Assert.Null(new ClientFactory(right, false).CheckConnection(right));
                Assert.Contains("[401]", new ClientFactory(wrong, false).CheckConnection(wrong).Message);
                Assert.Equal(AuthenticationMethod.None, none.AuthMethod);
                Assert.Contains("[401]", new ClientFactory(none, false).CheckConnection(none).Message);
            }
            using (var token = new ReceiverFixture("X-Api-Key", "t0ken"))
            {
                // authHeader plus authPwd gives header-token authentication, with the token sent
                // under that header name.
                var red = new RedApiEndpointDefinition("http://@ServerIpAddress", "127.0.0.1:" + token.Port, new Dictionary<string, string> { { "authHeader", "X-Api-Key" }, { "authPwd", "t0ken" } });

                Assert.Equal(AuthenticationMethod.HeaderToken, red.AuthMethod);
                Assert.Null(new ClientFactory(red, false).CheckConnection(red));
            }
        }

        [Fact]
        public void ConfigValues_ConvertOrReadAsMissing()
        {
            var values = new Dictionary<string, string> { { "put", "true" }, { "delete", "no" }, { "offset", "600" }, { "empty", "" }, { "secret", "**c2VjcmV0" }, { "stars", "**not base64!" } };

            Assert.True(values.ConfigIs("put", true));
            // "no" is not read as true, so ConfigIs with true gives false.
            Assert.False(values.ConfigIs("delete", true));
            // A missing key gives false even when false is the value asked for.
            Assert.False(values.ConfigIs("missing", false));
            Assert.Equal(600, values.GetValue<int>("offset"));
            // "true" does not convert to int, so the typed read gives null instead of throwing.
            Assert.Null(values.GetValue<int>("put"));
            Assert.Null(values.GetValue("empty"));
            Assert.Null(values.GetValue("missing"));
            // A "**" value whose rest is valid Base64 is taken as encrypted; the decryption gives
            // an empty text without the expected marker, so the value reads as missing.
            Assert.Null(values.GetValue("secret"));
            // "not base64!" has 11 characters, not a multiple of 4, so it is not Base64 and the
            // value comes back as written, stars included.
            Assert.Equal("**not base64!", values.GetValue("stars"));
        }

        [Fact]
        public void Converters_SplitPlayerAndStaffIdsAt10000000()
        {
            var player = (LTReceiverEvent)new LiveTickerEventAction { PlayerOrStaffId = 9999999 }.ToLTReceiverEvent();
            var staff = (LTReceiverEvent)new LiveTickerEventAction { PlayerOrStaffId = 10000000 }.ToLTReceiverEvent();
            var attacks = (LTReceiverEvent)new LiveTickerEventMTORemainingAttacks { PlayerOrStaffId = 10000000, RemainingAttacks = 2 }.ToLTReceiverEvent();

            // 9999999 lies below 10000000 and becomes PlayerId; 10000000 becomes StaffId.
            Assert.Equal(new int?[] { 9999999, null }, new[] { player.PlayerId, player.StaffId });
            Assert.Equal(new int?[] { null, 10000000 }, new[] { staff.PlayerId, staff.StaffId });
            // The MTO remaining-attacks event keeps 10000000 as PlayerId, so it does not use the
            // split.
            Assert.Equal(new int?[] { 10000000, null }, new[] { attacks.PlayerId, attacks.StaffId });
            Assert.Equal("MTORemainingAttacksEvent", attacks.EventType);
            Assert.Null(new LiveTickerEventLineUp().ToLTReceiverEvent());
        }

        [Fact]
        public void Converters_ClockModesSplitIntoClockAndGameEvents()
        {
            var start = (LTReceiverGameClockEvent)new LiveTickerEventClock { Mode = LiveTickerClockGameMode.Clock_Stop }.ToLTReceiverEvent();
            var end = (LTReceiverGameClockEvent)new LiveTickerEventClock { Mode = LiveTickerClockGameMode.Segment_End }.ToLTReceiverEvent();

            Assert.Equal(new[] { "ClockEvent", "ClockStop" }, new[] { start.EventType, start.Mode });
            // Segment_End becomes a GameEvent while Clock_Stop stays a ClockEvent; both modes lose
            // the underscore.
            Assert.Equal(new[] { "GameEvent", "SegmentEnd" }, new[] { end.EventType, end.Mode });
        }

        [Fact]
        public void LineUpEnvelope_SetsIdsByRoleAndOrdersByTeamAndName()
        {
            var envelope = new LTReceiverLineUpEnvelope(new List<LiveTickerEventLineUp>
            {
                new LiveTickerEventLineUp { TeamId = 2, PlayerOrStaffId = 1, PlayerStaffName = "A", IsPlayer = true },
                null,
                new LiveTickerEventLineUp { TeamId = 1, PlayerOrStaffId = 2, PlayerStaffName = "B", PlayerStaffGivenName = "Z" },
                new LiveTickerEventLineUp { TeamId = 1, PlayerOrStaffId = 3, PlayerStaffName = "B", IsGoalKeeper = true },
            });

            // The null entry is dropped and team 1 comes before team 2. The two team-1 entries
            // share name B, and id 3 (given name null) comes before id 2 (given name Z).
            Assert.Equal(new int?[] { 3, 2, 1 }, envelope.Lineups.Select(y => y.PlayerOrStaffId));
            // IsPlayer gives a PlayerId. Id 2, neither player nor goalkeeper, gets a StaffId; id
            // 3, a goalkeeper without IsPlayer, gets neither.
            Assert.Equal(new int?[] { null, null, 1 }, envelope.Lineups.Select(y => y.PlayerId));
            Assert.Equal(new int?[] { null, 2, null }, envelope.Lineups.Select(y => y.StaffId));
            Assert.Equal("", envelope.Lineups[0].PlayerStaffGivenName);
        }

        [Fact]
        public void EventModel_OrdersBySecondsAndFiltersByType()
        {
            var model = new LiveTickerEventModel(1, DateTime.Now, Events: new ILiveTickerEvent[]
            {
                new LiveTickerEventAction { EntryId = 1, Seconds = 20, InternalSortId = 1 },
                new LiveTickerEventClock { Seconds = 10, InternalSortId = 5 },
                new LiveTickerEventAction { EntryId = 2, Seconds = 10, InternalSortId = 3 },
                new LiveTickerEventMTORemainingAttacks { EntryId = 3, Seconds = 5, InternalSortId = 4 },
            });

            // The order by Seconds is 5 (sort 4), 10 (sort 3), 10 (sort 5), 20 (sort 1). The tie
            // at 10 is not settled by insertion, since the clock with sort 5 was added first.
            Assert.Equal(new[] { 4, 3, 5, 1 }, model.Events.Select(y => y.InternalSortId));
            // The filtered list comes back as 1, 3, 4, not in the seconds order of Events.
            Assert.Equal(new[] { 1, 3, 4 }, model.GetEventsByTypes(new List<LiveTickerEventType> { LiveTickerEventType.Action, LiveTickerEventType.MTOAttack }).Select(y => y.InternalSortId));
            Assert.Single(model.GetEventsByType(LiveTickerEventType.Clock));
        }

        internal static T DataContractRoundTrip<T>(T Value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, Value);
                // Rewinds the stream, since after WriteObject ReadObject would otherwise start at
                // its end.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void EventModel_RoundTripsThroughTheDataContractSerializer()
        {
            var model = DataContractRoundTrip(new LiveTickerEventModel(1, DateTime.Now, Events: new ILiveTickerEvent[]
            {
                new LiveTickerEventAction { EntryId = 7, Seconds = 20 },
                new LiveTickerEventClock { Mode = LiveTickerClockGameMode.Clock_Stop, Seconds = 10 },
                new LiveTickerEventHeader { GameNr = 12, InternalSortId = 1 },
                new LiveTickerEventLineUp { PlayerOrStaffId = 101, InternalSortId = 2 },
                new LiveTickerEventMTORemainingAttacks { RemainingAttacks = 2, InternalSortId = 3 },
            }));

            // Header, lineup and MTO have 0 seconds and sort ids 1 to 3, followed by the clock at
            // 10 and the action at 20, so the types come back in this order after the round trip.
            Assert.Equal(new[] { LiveTickerEventType.GameInfo, LiveTickerEventType.LineUp, LiveTickerEventType.MTOAttack, LiveTickerEventType.Clock, LiveTickerEventType.Action }, model.Events.Select(y => ((ILiveTickerEventType)y).EventType).ToArray());
            Assert.Equal(7, ((LiveTickerEventAction)model.Events[4]).EntryId);
            Assert.Equal(LiveTickerTeamTypeEnum.TeamB, DataContractRoundTrip(LiveTickerTeamTypeEnum.TeamB));
        }
    }
}

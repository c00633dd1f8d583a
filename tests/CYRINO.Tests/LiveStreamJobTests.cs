/*
 * Every test opens its own ReceiverFixture in a using block, gets a ClientFactory from it with at
 * most one config override, runs one job and reads the fixture's recorded requests. Each recorded
 * request is one line of method, path and body. Tests therefore compare the first two
 * space-separated words for routing and search the JSON body for single fields. Two tests check
 * the factory's state or its log file after the fixture is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CYRINO.Interface.LiveStream;
using CYRINO.Interface.LiveStream.Model;
using Xunit;

namespace CYRINO.Tests
{
    /// <summary>
    /// The library's jobs, through ClientFactory as a caller uses it, against the receiver stand-in.
    /// </summary>
    public class LiveStreamJobTests
    {
        /// <summary>
        /// Every action built here has Seconds 65, so tests that send several tell them apart by
        /// EntryId and InternalSortId.
        /// </summary>
        static LiveTickerEventAction Action(long EntryId, int SortId) =>
            new LiveTickerEventAction { EntryId = EntryId, ActionCode = "GOAL", Seconds = 65, TeamId = 1, PlayerOrStaffId = 101, InternalSortId = SortId };

        static Dictionary<string, string> Config(string Key, string Value) => new Dictionary<string, string> { { Key, Value } };

        [Fact]
        public void CheckConnection_PassesOnADateBody_ReturnsTheErrorOtherwise()
        {
            using (var receiver = new ReceiverFixture())
            {
                var definition = receiver.Definition();
                // Null means the connection test passed.
                Assert.Null(receiver.Factory().CheckConnection(definition));

                // A definition pointing under /elsewhere on the same port gets 404, and the
                // returned exception's message carries the status as "[404]".
                var elsewhere = new DravavoApiEndpointDefinition("@HttpProtocol://@ServerIpAddress:@Port/elsewhere", "127.0.0.1", receiver.Port.ToString(), new Dictionary<string, string>());
                Exception error = new ClientFactory(elsewhere, false).CheckConnection(elsewhere);
                Assert.Contains("[404]", error.Message);
            }
        }

        [Fact]
        public void SendEvents_PostsGameInfoLineupEventsAndClockInThatOrder()
        {
            using (var receiver = new ReceiverFixture())
            {
                var model = new LiveTickerEventModel(11, DateTime.Now);
                model.AddEvents(new ILiveTickerEvent[]
                {
                    new LiveTickerEventClock { Mode = LiveTickerClockGameMode.Clock_Start, Segment = 1 },
                    Action(5, 1),
                    new LiveTickerEventLineUp { TeamId = 1, PlayerOrStaffId = 101, PlayerStaffName = "Muster", IsPlayer = true },
                    new LiveTickerEventHeader { GameNr = 12, VenueName = "Halle", TeamInfoHome = new LiveTickerEventTeamInfo { Name = "Home" }, TeamInfoAway = new LiveTickerEventTeamInfo { Name = "Away" } },
                });

                receiver.Factory().SendEvents(model);

                var requests = receiver.Requests;
                // The events were added as clock, action, lineup, header, yet they go out as
                // gameinfo, lineup, event, gameclock: the order comes from the kind of event, not
                // from insertion.
                Assert.Equal(new[] { "POST 11/gameinfo", "POST 11/lineup", "POST 11/event", "POST 11/gameclock" }, requests.Select(y => string.Join(" ", y.Split(' ').Take(2))));
                Assert.Contains("\"gameNr\":12,", requests[0]);
                Assert.Contains("\"teamInfoHome\":{\"name\":\"Home\"", requests[0]);
                Assert.Contains("\"lineup\":[{\"playerOrStaffId\":101,\"playerId\":101,\"teamId\":1,", requests[1]);
                Assert.Contains("{\"events\":[{\"entryId\":5,\"eventType\":\"ActionEvent\",\"seconds\":65,\"actionCode\":\"GOAL\"", requests[2]);
                Assert.Contains("\"eventType\":\"ClockEvent\",\"mode\":\"ClockStart\",\"segment\":1", requests[3]);
            }
        }

        [Fact]
        public void SendEvents_WithDoReplace_PutsEachEventOnlyWhenPutIsAllowed()
        {
            using (var receiver = new ReceiverFixture())
            {
                var model = new LiveTickerEventModel(12, DateTime.Now, DoReplace: true, Events: new ILiveTickerEvent[] { Action(8, 2), Action(7, 1) });

                // With put false, a DoReplace model sends nothing at all, not even a POST.
                receiver.Factory(Config("put", "false")).SendEvents(model);
                Assert.Empty(receiver.Requests);

                receiver.Factory(Config("put", "true")).SendEvents(model);
                // Both actions have 65 seconds; entry 7 (sort id 1) goes before entry 8 (sort id
                // 2), though 8 was added first.
                Assert.Equal(new[] { "PUT 12/event/7", "PUT 12/event/8" }, receiver.Requests.Select(y => string.Join(" ", y.Split(' ').Take(2))));
            }
        }

        [Fact]
        public void DeleteEvent_IsSentOnlyWhenDeleteIsAllowed()
        {
            using (var receiver = new ReceiverFixture())
            {
                // The default config allows no deletes, so nothing reaches the receiver.
                receiver.Factory().DeleteEvent(9, 13, DateTime.Now);
                Assert.Empty(receiver.Requests);

                receiver.Factory(Config("delete", "true")).DeleteEvent(9, 13, DateTime.Now);
                // The trailing space is the empty body at the end of the method-path-body line.
                Assert.Equal(new[] { "DELETE 13/event/9 " }, receiver.Requests);
            }
        }

        [Fact]
        public void SendTime_PostsTheElapsedSeconds()
        {
            using (var receiver = new ReceiverFixture())
            {
                receiver.Factory().SendTime(14, DateTime.Now, 75, true);

                Assert.StartsWith("POST 14/gametime {\"elapsedSeconds\":75,\"clientTimestamp\":", Assert.Single(receiver.Requests));
            }
        }

        [Fact]
        public void SendTime_GoesOnAfterASendThatThrew()
        {
            using (var receiver = new ReceiverFixture())
            {
                var factory = receiver.Factory();
                factory.OnConnectionStateChanged += (tenantId, connected) => throw new InvalidOperationException();

                // Each call surfaces the handler's exception, yet both still reach the receiver,
                // so one failing send does not stop the next.
                Assert.Throws<InvalidOperationException>(() => factory.SendTime(18, DateTime.Now, 1, true));
                Assert.Throws<InvalidOperationException>(() => factory.SendTime(18, DateTime.Now, 2, true));
                Assert.Equal(2, receiver.Requests.Count);
            }
        }

        [Fact]
        public void NothingIsSentBeforeTheStartOffsetWindowOpens()
        {
            using (var receiver = new ReceiverFixture())
            {
                // The game starts in 60 minutes and the window opens 600 seconds (10 minutes)
                // before it, so nothing is sent yet.
                DateTime gameStart = DateTime.Now.AddHours(1);
                var factory = receiver.Factory(Config("startOffsetSeconds", "600"));

                factory.SendTime(15, gameStart, 0, true);
                factory.SendEvents(new LiveTickerEventModel(15, gameStart, Events: new ILiveTickerEvent[] { Action(1, 1) }));
                Assert.Empty(receiver.Requests);

                // A start 5 minutes ahead, 300 seconds, is inside the 600-second window, so this
                // time is posted.
                factory.SendTime(15, DateTime.Now.AddMinutes(5), 0, true);
                Assert.Single(receiver.Requests);
            }
        }

        [Fact]
        public void OnConnectionStateChanged_FiresOncePerChangeWithTheTenantId()
        {
            var changes = new List<string>();
            ClientFactory factory;
            using (var receiver = new ReceiverFixture())
            {
                factory = receiver.Factory();
                factory.OnConnectionStateChanged += (tenantId, connected) => changes.Add(tenantId + ":" + connected);
                factory.SendEvents(new LiveTickerEventModel(16, DateTime.Now, Events: new ILiveTickerEvent[] { Action(1, 1) }));
                // The first successful send reports tenant 10 as connected.
                Assert.Equal(new[] { "10:True" }, changes);
                factory.SendTime(16, DateTime.Now, 1, true);
            }
            // The receiver is disposed by now. The first failing send reports False, the second
            // changes nothing, so exactly two changes are seen.
            factory.SendTime(16, DateTime.Now, 2, true);
            factory.SendTime(16, DateTime.Now, 3, true);

            Assert.Equal(new[] { "10:True", "10:False" }, changes);
            Assert.False(factory.LastServiceStatusOnline);
        }

        [Fact]
        public void DetailLogging_WritesTheInterfaceLogFile()
        {
            string logFile = LiveStreamServiceOutputLogger.Instance.GetFileName(InterfaceTenant.dravavoApi, 17);
            // Removes a file left by an earlier run so it cannot satisfy the assertions;
            // File.Delete does not throw when the file is missing.
            File.Delete(logFile);
            using (var receiver = new ReceiverFixture())
            {
                receiver.Factory(Config("delete", "true"), DetailLog: true).DeleteEvent(3, 17, DateTime.Now);
            }
            // Waits up to 50 × 100 ms, 5 seconds, for the file to appear, then 200 ms more for its
            // lines to be written, since the file may appear only after DeleteEvent returns.
            for (int i = 0; i < 50 && !File.Exists(logFile); i++) Thread.Sleep(100);
            Thread.Sleep(200);

            string log = File.ReadAllText(logFile);
            Assert.Contains("DeleteEvent\tDELETE:17/event/3", log);
            Assert.Contains("Result: SUCCESS", log);
        }
    }
}

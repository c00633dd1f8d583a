/*
 * Command-line example that drives a ClientFactory against one receiver. It picks the endpoint
 * from the first argument, checks the connection, sends a full game model and the game time,
 * replaces one action and deletes another, then prints the online state, the interface log file
 * name and a serialized shared model. "red" takes server, header name and token; any other first
 * word selects the Dravavo endpoint with server, port, user and password. Both configs allow PUT
 * and DELETE, without which the replace and delete steps would send nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYRINO.Interface.LiveStream;
using CYRINO.Interface.LiveStream.Model;

namespace LiveStreamExample
{
    /// <summary>
    /// LiveStreamExample.exe dravavo ServerIpAddress Port User Password
    /// LiveStreamExample.exe red ServerIpAddress HeaderName Token
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Returns exit code 2 for a wrong argument count and 0 after a full run.
            if (args.Length != 4 && args.Length != 5)
            {
                Console.Error.WriteLine("usage: LiveStreamExample.exe dravavo 127.0.0.1 5080 User Password | red 127.0.0.1:5080 HeaderName Token");
                return 2;
            }
            IEndpointDefinition definition = args[0] == "red"
                ? (IEndpointDefinition)new RedApiEndpointDefinition("http://@ServerIpAddress", args[1], new Dictionary<string, string> { { "authHeader", args[2] }, { "authPwd", args[3] }, { "delete", "true" }, { "put", "true" } })
                : new DravavoApiEndpointDefinition("@HttpProtocol://@ServerIpAddress:@Port", args[1], args[2], new Dictionary<string, string> { { "authUser", args[3] }, { "authPwd", args[4] }, { "delete", "true" }, { "put", "true" } });

            var factory = new ClientFactory(definition, true);
            factory.OnConnectionStateChanged += (tenantId, connected) => Console.WriteLine("Tenant {0} connected: {1}", tenantId, connected);
            // CheckConnection returns null when the receiver answered, so "OK" is printed then;
            // otherwise the exception's message is printed.
            Console.WriteLine("CheckConnection: " + (factory.CheckConnection(definition)?.Message ?? "OK"));

            const int gameId = 4711;
            DateTime gameStart = DateTime.Now;
            // The lineup entry with id 10000001 lies at or above 10000000, so the converters send
            // it as staff, while 101 is sent as a player.
            var model = new LiveTickerEventModel(gameId, gameStart);
            model.AddEvents(new ILiveTickerEvent[]
            {
                new LiveTickerEventHeader { GameId = gameId, GameNr = 12, GameDateTime = gameStart, VenueName = "Halle", SegmentQty = 2, SegmentDurationInSeconds = 1800,
                    TeamInfoHome = new LiveTickerEventTeamInfo { TeamId = 1, Name = "Home", ShortName = "HOM" },
                    TeamInfoAway = new LiveTickerEventTeamInfo { TeamId = 2, Name = "Away", ShortName = "AWY" } },
                new LiveTickerEventLineUp { TeamId = 1, PlayerOrStaffId = 101, PlayerStaffName = "Muster", PlayerStaffGivenName = "Max", DressNrOrDescriptor = "7", IsPlayer = true },
                new LiveTickerEventLineUp { TeamId = 2, PlayerOrStaffId = 10000001, PlayerStaffName = "Trainer", DressNrOrDescriptor = "A" },
                new LiveTickerEventAction { EntryId = 1, ActionCode = "GOAL", Seconds = 65, ScoreHome = 1, TeamId = 1, PlayerOrStaffId = 101, EventTimeUTC = DateTime.UtcNow },
                new LiveTickerEventMTORemainingAttacks { EntryId = 2, ActionCode = "MTO", Seconds = 70, ScoreHome = 1, TeamId = 2, PlayerOrStaffId = 202, RemainingAttacks = 3, EventTimeUTC = DateTime.UtcNow },
                new LiveTickerEventClock { Mode = LiveTickerClockGameMode.Clock_Start, Segment = 1, Seconds = 0, EventTimeUTC = DateTime.UtcNow },
            });
            factory.SendEvents(model);
            factory.SendTime(gameId, gameStart, 75, true);

            // DoReplace makes SendEvents PUT each event to its entry instead of posting the model;
            // entry 1 is sent again with 66 seconds.
            var replace = new LiveTickerEventModel(gameId, gameStart, DoReplace: true);
            replace.AddEvent(new LiveTickerEventAction { EntryId = 1, ActionCode = "GOAL", Seconds = 66, ScoreHome = 1, TeamId = 1, PlayerOrStaffId = 101, EventTimeUTC = DateTime.UtcNow });
            factory.SendEvents(replace);
            // Deletes entry 2, the MTO event sent above.
            factory.DeleteEvent(2, gameId, gameStart);

            Console.WriteLine("LastServiceStatusOnline: " + factory.LastServiceStatusOnline);
            Console.WriteLine("Interface log: " + LiveStreamServiceOutputLogger.Instance.GetFileName(definition.Tentant, gameId));
            Console.WriteLine("Shared model as XML: " + Encoding.UTF8.GetString(new CYRINO.Interface.Model.LiveTickerEventModel(gameId).SerializeModel()));
            return 0;
        }
    }
}

/*
 * Checks that LiveTickerEventModel serializes to XML holding its game id and replace flag, and
 * that a DataContract round trip keeps its events and game id.
 */
using System;
using System.Linq;
using System.Text;
using CYRINO.Interface.Model;
using Xunit;

namespace CYRINO.Tests
{
    public class SharedModelTests
    {
        [Fact]
        public void SerializeModel_ReturnsTheModelAsXml()
        {
            var model = new LiveTickerEventModel(4711, DoReplace: true);

            // SerializeModel returns bytes, which are decoded as UTF-8 so the checks can search
            // the XML as text.
            string xml = Encoding.UTF8.GetString(model.SerializeModel());

            Assert.Contains("<LiveTickerEventModel", xml);
            Assert.Contains("<GameId>4711</GameId>", xml);
            Assert.Contains("<DoReplace>true</DoReplace>", xml);
        }

        [Fact]
        public void Model_RoundTripsItsEventsThroughTheDataContractSerializer()
        {
            var model = LiveStreamRuleTests.DataContractRoundTrip(new LiveTickerEventModel(4711, Events: new ILiveTickerEvent[] { new LiveTickerEventAction { Seconds = 20 }, new LiveTickerEventClock { Seconds = 10 } }));

            // The events went in as 20 then 10, so this expects them back in ascending Seconds
            // order.
            Assert.Equal(new[] { 10, 20 }, model.Events.Select(y => y.Seconds));
            Assert.Equal(4711, model.GameId);
        }
    }
}

using System;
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

            string xml = Encoding.UTF8.GetString(model.SerializeModel());

            Assert.Contains("<LiveTickerEventModel", xml);
            Assert.Contains("<GameId>4711</GameId>", xml);
            Assert.Contains("<DoReplace>true</DoReplace>", xml);
        }
    }
}

/*
 * Starts an in-process receiver on a free loopback port, captures what it prints in a string
 * writer, and gives tests endpoint definitions and client factories aimed at that port. Port is
 * set in the constructor, so Definition and Factory are usable as soon as the fixture exists, and
 * Dispose stops the receiver.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CYRINO.Interface.LiveStream;
using CYRINO.Interface.LiveStream.Model;

namespace CYRINO.Tests
{
    /// <summary>
    /// The receiver stand-in run in-process on a free loopback port, with the requests it printed.
    /// </summary>
    internal sealed class ReceiverFixture : IDisposable
    {
        readonly StringWriter _output = new StringWriter();
        readonly LTReceiver.Receiver _receiver;
        public int Port { get; }

        public ReceiverFixture(string AuthHeader = null, string AuthValue = null)
        {
            // Binding port 0 lets the OS pick a free port, which is read back and then released so
            // the receiver can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The receiver writes one line per request into _output, and Requests splits those
            // lines apart.
            _receiver = new LTReceiver.Receiver("http://127.0.0.1:" + Port + "/", AuthHeader, AuthValue, _output);
            _receiver.Start();
        }

        /// <summary>
        /// Each request as "METHOD path body", the connection test left out.
        /// </summary>
        public List<string> Requests => _output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Where(y => !y.StartsWith("GET connectiontest")).ToList();

        public DravavoApiEndpointDefinition Definition(Dictionary<string, string> ConfigValues = null)
        {
            // A null ConfigValues becomes an empty dictionary.
            return new DravavoApiEndpointDefinition("@HttpProtocol://@ServerIpAddress:@Port", "127.0.0.1", Port.ToString(), ConfigValues ?? new Dictionary<string, string>());
        }

        public ClientFactory Factory(Dictionary<string, string> ConfigValues = null, bool DetailLog = false)
        {
            return new ClientFactory(Definition(ConfigValues), DetailLog);
        }

        public void Dispose()
        {
            _receiver.Stop();
        }
    }
}

/*
 * Exercises the CCP client library against a real router process and against a fake peer that
 * hangs up part way through a reply. CcpRouter is an xunit class fixture, so one router serves
 * every test in CcpTests. It takes a free loopback port, writes that port into a config file in
 * its own temporary working folder, starts CCPServer.exe under mono and waits for its first output
 * line before any test connects. Each test uses module IDs no other test uses, so messages queued
 * for one test cannot reach another. Connect, Send and Text wrap three steps: connecting with
 * rules, sending a text attachment, and flattening a received message into one string to compare.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using CCPClient;
using Xunit;

namespace IrisTests
{
    /// <summary>
    /// The CCP router stand-in, started in its own working folder on a free loopback port.
    /// </summary>
    public sealed class CcpRouter : IDisposable
    {
        /// <summary>
        /// Set once in the constructor and used both in the config file and by Connect, so the
        /// client reaches the port the router reads.
        /// </summary>
        public readonly int Port;
        private readonly Process process;

        public CcpRouter()
        {
            // Binding to port 0 makes the system pick a free port; the listener is stopped
            // straight away so the router can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Naming the folder after the port keeps routers on different ports from sharing a
            // config file.
            string folder = Path.Combine(Path.GetTempPath(), "ccp-" + Port);
            Directory.CreateDirectory(Path.Combine(folder, "config"));
            File.WriteAllLines(Path.Combine(folder, "config", "config.dat"), new[] { "IP: 127.0.0.1", "PORT: " + Port });
            // With WorkingDirectory set to the folder, a relative config/config.dat path lands on
            // the file just written.
            ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(TestSupport.Folder, "CCPServer.exe"))
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            process = Process.Start(start);
            // Blocks until the router prints its first line, which is taken as the sign it is
            // ready; connecting earlier could find nothing listening.
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // Runs once, after the last test of the class, since xunit disposes a class fixture
            // then.
            process.Kill();
        }
    }

    public class CcpTests : IClassFixture<CcpRouter>
    {
        private readonly CcpRouter router;

        public CcpTests(CcpRouter router)
        {
            this.router = router;
        }

        /// <summary>
        /// Rules are added and the purge flag set before connecting, and only the first of the
        /// three rule fields is filled. connectToCCP must answer with a CCP_CONN_ACCEPTED message
        /// or the test fails here.
        /// </summary>
        private CCPClientPrimitive Connect(string id, bool purge, params string[] ruleTo)
        {
            CCPClientPrimitive client = new CCPClientPrimitive(id);
            client.setIPAndPort("127.0.0.1", router.Port);
            foreach (string to in ruleTo)
                client.addIRule(to, "", "");
            client.setShouldPurgeQ(purge);
            Message accepted = client.connectToCCP();
            Assert.Equal("CCP_CONN_ACCEPTED", accepted.getType());
            return client;
        }

        private static Message Send(CCPClientPrimitive client, string to, string type, string text)
        {
            // Flags are always NONE and the module's own ID is the sender, so Text of the
            // delivered message starts with that ID.
            Message message = new Message(to, client.getModuleID(), type, "NONE", CCPHelpers.convertMessageStringToByteArray(text));
            Assert.True(client.sendMessageViaCCP(message));
            return message;
        }

        private static string Text(Message message)
        {
            // For example, ALPHA sending GREETING with "hello bravo" to BRAVO reads
            // "ALPHA>BRAVO:GREETING:hello bravo".
            return message.getFrom() + ">" + message.getTo() + ":" + message.getType() + ":" + CCPHelpers.convertByteArraytoString(message.getMarAttachment());
        }

        [Fact]
        public void ModuleSendsAndReceivesWithAttachmentsThenRemovesItsRuleAndDisconnects()
        {
            // BRAVO never connects, so ALPHA gets the GREETING only through its rule naming BRAVO;
            // it arrives before the self-addressed NOTE, in send order.
            CCPClientPrimitive client = Connect("ALPHA", false, "BRAVO");
            Send(client, "BRAVO", "GREETING", "hello bravo");
            Send(client, "ALPHA", "NOTE", "hello me");
            Assert.Equal("ALPHA>BRAVO:GREETING:hello bravo", Text(client.receiveMessageFromCCP()));
            Assert.Equal("ALPHA>ALPHA:NOTE:hello me", Text(client.receiveMessageFromCCP()));
            Assert.True(client.removeIRule("BRAVO", "", ""));
            Assert.Empty(client.getIRules());
            Assert.True(client.disconnectFromCCP());
            Assert.False(client.Connected);
        }

        [Fact]
        public void MessagesWaitForAModuleUntilItConnectsUnlessItPurges()
        {
            CCPClientPrimitive sender = Connect("SENDER", false);
            Send(sender, "LATE", "QUEUED", "waited");
            Send(sender, "PURGED", "QUEUED", "dropped");
            // Gives the router time to queue both messages for modules that are not yet connected.
            Thread.Sleep(300);

            CCPClientPrimitive late = Connect("LATE", false);
            Assert.Equal("SENDER>LATE:QUEUED:waited", Text(late.receiveMessageFromCCP()));

            // Connecting with purge set drops the queued "dropped" message, so the first thing
            // PURGED receives is the message sent after it connected.
            CCPClientPrimitive purged = Connect("PURGED", true);
            Send(sender, "PURGED", "FRESH", "after");
            Assert.Equal("SENDER>PURGED:FRESH:after", Text(purged.receiveMessageFromCCP()));

            foreach (CCPClientPrimitive client in new[] { sender, late, purged })
                Assert.True(client.disconnectFromCCP());
        }

        [Fact]
        public void InterceptRuleCopiesOnlyMatchingTraffic()
        {
            // Built by hand because its rule fills only the third field, matching on type ALERT,
            // which Connect cannot set; connectToCCP is only checked for a non-null reply.
            CCPClientPrimitive watcher = new CCPClientPrimitive("WATCHER");
            watcher.setIPAndPort("127.0.0.1", router.Port);
            watcher.addIRule("", "", "ALERT");
            Assert.NotNull(watcher.connectToCCP());
            CCPClientPrimitive target = Connect("TARGET", false);

            // CHATTER is not copied, so the watcher's first message is the ALERT copy and its
            // second is the one addressed to it directly.
            Send(target, "TARGET", "CHATTER", "ignored");
            Send(target, "TARGET", "ALERT", "copied");
            Send(target, "WATCHER", "DIRECT", "direct");
            Assert.Equal("TARGET>TARGET:ALERT:copied", Text(watcher.receiveMessageFromCCP()));
            Assert.Equal("TARGET>WATCHER:DIRECT:direct", Text(watcher.receiveMessageFromCCP()));
            Assert.True(watcher.disconnectFromCCP());
            Assert.True(target.disconnectFromCCP());
        }

        [Fact]
        public void AFieldOverFiftyCharactersIsNamedInTheException()
        {
            // 51 characters is one over the limit. Each field is checked on its own and the
            // exception names it, and the 50-character To at the end must construct without
            // throwing.
            string longField = new string('x', 51);
            Assert.Equal("To", Assert.Throws<MessageFieldLengthException>(() => new Message(longField, "A", "T", "NONE", null)).getProblemFieldString());
            Assert.Equal("From", Assert.Throws<MessageFieldLengthException>(() => new Message("A", longField, "T", "NONE", null)).getProblemFieldString());
            Assert.Equal("Type", Assert.Throws<MessageFieldLengthException>(() => new Message("A", "B", longField, "NONE", null)).getProblemFieldString());
            Assert.Equal("Flags", Assert.Throws<MessageFieldLengthException>(() => new Message("A", "B", "T", longField, null)).getProblemFieldString());
            new Message(new string('x', 50), "A", "T", "NONE", null);
        }

        [Fact]
        public void ARouterThatHangsUpMidMessageGivesNoConnection()
        {
            // in a field, then in the attachment size
            foreach (int sent in new[] { 20, 4 * CCPHelpers.MSG_FIELD_LEN + 2 })
            {
                // A fake router: it reads the whole connect message, four fields plus a four-byte
                // attachment size, then writes only part of a reply and closes.
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Task hangUp = Task.Run(() =>
                {
                    using (TcpClient peer = listener.AcceptTcpClient())
                    {
                        byte[] connect = new byte[4 * CCPHelpers.MSG_FIELD_LEN + 4];
                        // Read can return fewer bytes than asked for, so it loops until the full
                        // connect message is in.
                        for (int read = 0; read < connect.Length; )
                            read += peer.GetStream().Read(connect, read, connect.Length - read);
                        peer.GetStream().Write(new byte[sent], 0, sent);
                    }
                    listener.Stop();
                });
                CCPClientPrimitive client = new CCPClientPrimitive("HUNG", new InetAddress("127.0.0.1"), ((IPEndPoint)listener.LocalEndpoint).Port);
                // Connecting runs on a task so that a client stuck reading fails the test after 5
                // seconds instead of hanging it; the result must be null.
                Task<Message> connecting = Task.Run(() => client.connectToCCP());
                Assert.True(connecting.Wait(5000), "connect still reading after " + sent + " bytes");
                Assert.Null(connecting.Result);
                // Lets the fake peer finish and stop its listener before the next round.
                hangUp.Wait();
            }
        }

        [Fact]
        public void EqualAddressesAreOneKey()
        {
            // Two addresses built from the same string must compare and hash equal, leaving one
            // entry in the set.
            Assert.Single(new System.Collections.Generic.HashSet<InetAddress> { new InetAddress("127.0.0.1"), new InetAddress("127.0.0.1") });
        }
    }
}

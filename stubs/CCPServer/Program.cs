// Stand-in for the CCP message router, not part of the project's program. It listens on the IP
// and PORT of config/config.dat in its working folder and routes the messages of the modules
// that connect with CCPClientPrimitive. A message is four 51-byte NUL-padded fields (to, from,
// type, flags), a 4-byte big-endian size and that many bytes of attachment.
// - MODULE_CONNECT (to CCP) registers the module; its attachment holds intercept rules of four
//   51-byte fields (to, from, type, copy-to). Flags PURGEQ or BOTH drop the messages queued for
//   the module, REMOVE_RULES or BOTH drop its earlier rules; it is answered CCP_CONN_ACCEPTED and
//   then gets the messages queued for it.
// - Any other message goes to the module named in `to`, queued while that module is not
//   connected, and a copy goes to every other module whose rule matches it (an empty field or
//   "*" matches anything).
// - KILL_SELF is answered CCP_CMD_KILL; KILL_ACK ends the connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CCPClient;

namespace CCPServer
{
    class Program
    {
        private class Module
        {
            public Stream stream;
            public Queue<byte[]> queue = new Queue<byte[]>();
        }

        private static readonly object sync = new object();
        private static Dictionary<string, Module> modules = new Dictionary<string, Module>();
        private static List<InterceptRule> rules = new List<InterceptRule>();

        static void Main()
        {
            string[] config = File.ReadAllLines(Path.Combine("config", "config.dat"));
            IPAddress ip = IPAddress.Parse(config[0].Substring(4).Trim());
            int port = int.Parse(config[1].Substring(6).Trim());
            TcpListener listener = new TcpListener(ip, port);
            listener.Start();
            Console.WriteLine("CCP router listening on " + ip + ":" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            Stream stream = client.GetStream();
            string id = null;
            try
            {
                Message first = Read(stream);
                if (!first.getTo().Equals("CCP") || !first.getType().Equals("MODULE_CONNECT"))
                    return;
                id = first.getFrom();
                lock (sync)
                {
                    Connect(id, first.getFlags(), first.getMarAttachment(), stream);
                }
                while (true)
                {
                    Message m = Read(stream);
                    if (m.getTo().Equals("CCP") && m.getType().Equals("KILL_SELF"))
                        lock (sync) Write(stream, new Message(id, "CCP", "CCP_CMD_KILL", "NONE", null));
                    else if (m.getTo().Equals("CCP") && m.getType().Equals("KILL_ACK"))
                        break;
                    else if (!m.getTo().Equals("CCP"))
                        lock (sync) Route(m);
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                lock (sync)
                {
                    if (id != null && modules[id].stream == stream)
                        modules[id].stream = null;
                }
                client.Close();
                Console.WriteLine((id ?? "a client") + " disconnected");
            }
        }

        private static void Connect(string id, string flags, byte[] ruleBytes, Stream stream)
        {
            if (!modules.ContainsKey(id))
                modules[id] = new Module();
            Module module = modules[id];
            if (flags.Equals("PURGEQ") || flags.Equals("BOTH"))
                module.queue.Clear();
            if (flags.Equals("REMOVE_RULES") || flags.Equals("BOTH"))
                rules.RemoveAll(r => r.getCopyTo().Equals(id));
            int size = CCPHelpers.MSG_FIELD_LEN;
            for (int offset = 0; offset + 4 * size <= ruleBytes.Length; offset += 4 * size)
            {
                InterceptRule rule = new InterceptRule(Field(ruleBytes, offset), Field(ruleBytes, offset + size),
                    Field(ruleBytes, offset + 2 * size), Field(ruleBytes, offset + 3 * size));
                if (!rules.Exists(r => r.equals(rule)))
                    rules.Add(rule);
            }
            module.stream = stream;
            Console.WriteLine(id + " connected (" + flags + "), " + rules.Count + " rules in all");
            Write(stream, new Message(id, "CCP", "CCP_CONN_ACCEPTED", "NONE", null));
            while (module.queue.Count > 0)
            {
                byte[] queued = module.queue.Dequeue();
                stream.Write(queued, 0, queued.Length);
            }
        }

        private static void Route(Message m)
        {
            Deliver(m.getTo(), m);
            List<string> copied = new List<string> { m.getTo() };
            foreach (InterceptRule rule in rules)
            {
                if (Matches(rule.getTo(), m.getTo()) && Matches(rule.getFrom(), m.getFrom()) &&
                    Matches(rule.getType(), m.getType()) && !copied.Contains(rule.getCopyTo()))
                {
                    copied.Add(rule.getCopyTo());
                    Deliver(rule.getCopyTo(), m);
                }
            }
        }

        private static bool Matches(string ruleField, string value)
        {
            return ruleField.Length == 0 || ruleField.Equals("*") || ruleField.Equals(value);
        }

        private static void Deliver(string id, Message m)
        {
            if (!modules.ContainsKey(id))
                modules[id] = new Module();
            Module module = modules[id];
            byte[] bytes = Encode(m);
            try
            {
                if (module.stream != null)
                {
                    module.stream.Write(bytes, 0, bytes.Length);
                    Console.WriteLine(m.getFrom() + " -> " + id + ": " + m.getType());
                    return;
                }
            }
            catch (IOException)
            {
                module.stream = null;
            }
            module.queue.Enqueue(bytes);
            Console.WriteLine(m.getFrom() + " -> " + id + ": " + m.getType() + " (queued)");
        }

        private static string Field(byte[] bytes, int offset)
        {
            byte[] field = new byte[CCPHelpers.MSG_FIELD_LEN];
            Array.Copy(bytes, offset, field, 0, field.Length);
            return CCPHelpers.convertByteArraytoString(field);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new IOException("connection closed");
                read += n;
            }
            return buffer;
        }

        private static Message Read(Stream stream)
        {
            string[] fields = new string[4];
            for (int i = 0; i < 4; i++)
                fields[i] = CCPHelpers.convertByteArraytoString(ReadExactly(stream, CCPHelpers.MSG_FIELD_LEN));
            int size = CCPHelpers.convertByteArraytoInt(ReadExactly(stream, 4));
            return new Message(fields[0], fields[1], fields[2], fields[3], ReadExactly(stream, size));
        }

        private static byte[] Encode(Message m)
        {
            MemoryStream bytes = new MemoryStream();
            foreach (string field in new[] { m.getTo(), m.getFrom(), m.getType(), m.getFlags() })
                bytes.Write(CCPHelpers.convertFieldStringToByteArray(field), 0, CCPHelpers.MSG_FIELD_LEN);
            bytes.Write(CCPHelpers.convertIntToByteArray(m.getAttachmentSize()), 0, 4);
            if (m.getAttachmentSize() > 0)
                bytes.Write(m.getMarAttachment(), 0, m.getAttachmentSize());
            return bytes.ToArray();
        }

        private static void Write(Stream stream, Message m)
        {
            byte[] bytes = Encode(m);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

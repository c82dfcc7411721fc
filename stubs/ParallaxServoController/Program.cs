// Stand-in for the serial servo controller device, not part of the project's program.
// stubs/run starts it behind socat on a pty (/dev/ttyUSB0): it reads the commands that
// SerialInterface writes on stdin and answers on stdout, and logs each command to stderr.
//   !SCVER?\r          answers a 12-character version
//   !SCPING\r          answers the byte 1
//   !SCSBR b\r         sets the baud rate (0: 2400, 1: 38400); nothing is answered
//   !SCPSE c\r / PSD   powers channel c on / off
//   !SCRSP c\r         answers 3 bytes: c, then the channel's position, high byte first
//   !SCPTUI p\r        answers 1 byte: time until pod p's channels are idle, in 100 ms
//   !SCASP (c ramp lo hi)... 0x10   moves channels to positions (250..1250, 750 centre)
// A channel moves at 100 position units a second per ramp step (ramp 0 is instant). Pods own
// the channels the library maps them to: pod 1 channels 0-6, pod 2 channels 9-15, pod 3 7-8.
using System;
using System.IO;

namespace ParallaxServoController
{
    class Program
    {
        private static readonly int[][] podChannels = {
            new int[0], new[] { 0, 1, 2, 3, 4, 5, 6 }, new[] { 9, 10, 11, 12, 13, 14, 15 }, new[] { 7, 8 } };
        private static readonly string[] commands = { "VER?", "PING", "SBR", "PSE", "PSD", "RSP", "PTUI", "ASP" };

        private static Stream input = Console.OpenStandardInput();
        private static Stream output = Console.OpenStandardOutput();
        private static int[] from = new int[16], to = new int[16], ramp = new int[16];
        private static DateTime[] started = new DateTime[16];
        private static bool[] powered = new bool[16];

        static void Main()
        {
            for (int c = 0; c < 16; c++)
                from[c] = to[c] = 750;
            Console.Error.WriteLine("servo controller stand-in ready");
            while (true)
            {
                string command = ReadCommand();
                if (command == null)
                    return;
                Run(command);
                output.Flush();
            }
        }

        private static int ReadByte()
        {
            int b = input.ReadByte();
            if (b < 0)
                Environment.Exit(0);
            return b;
        }

        /// <summary>
        /// Skips to the next "!SC" and returns the command name that follows it.
        /// </summary>
        private static string ReadCommand()
        {
            string header = "";
            while (header != "!SC")
            {
                header += (char)ReadByte();
                if (!"!SC".StartsWith(header))
                    header = header.EndsWith("!") ? "!" : "";
            }
            string name = "";
            while (Array.IndexOf(commands, name) < 0)
            {
                name += (char)ReadByte();
                bool prefix = false;
                foreach (string command in commands)
                    prefix |= command.StartsWith(name);
                if (!prefix)
                {
                    Console.Error.WriteLine("unknown command !SC" + name);
                    return "";
                }
            }
            return name;
        }

        private static void Run(string command)
        {
            int arg;
            switch (command)
            {
                case "VER?":
                    ReadByte();
                    Console.Error.WriteLine("VER?");
                    Write(System.Text.Encoding.ASCII.GetBytes("STAND-IN 1.0"));
                    break;
                case "PING":
                    ReadByte();
                    Console.Error.WriteLine("PING");
                    Write(new byte[] { 1 });
                    break;
                case "SBR":
                    arg = ReadArgument();
                    Console.Error.WriteLine("SBR " + (arg == 0 ? 2400 : 38400));
                    break;
                case "PSE":
                case "PSD":
                    arg = ReadArgument();
                    if (arg < 16)
                        powered[arg] = command == "PSE";
                    Console.Error.WriteLine(command + " channel " + arg + (command == "PSE" ? " on" : " off"));
                    break;
                case "RSP":
                    arg = ReadArgument() % 16;
                    int position = Position(arg);
                    Console.Error.WriteLine("RSP channel " + arg + " at " + position);
                    Write(new byte[] { (byte)arg, (byte)(position >> 8), (byte)position });
                    break;
                case "PTUI":
                    arg = ReadArgument();
                    double idle = 0;
                    foreach (int c in arg < podChannels.Length ? podChannels[arg] : new int[0])
                        idle = Math.Max(idle, Remaining(c));
                    int tenths = (int)Math.Min(255, Math.Ceiling(idle / 100));
                    Console.Error.WriteLine("PTUI pod " + arg + " idle in " + tenths * 100 + " ms");
                    Write(new byte[] { (byte)tenths });
                    break;
                case "ASP":
                    int channel;
                    while ((channel = ReadByte()) != 0x10)
                    {
                        int r = ReadByte();
                        int target = ReadByte() | (ReadByte() << 8);
                        if (channel >= 16)
                            continue;
                        from[channel] = Position(channel);
                        to[channel] = target;
                        ramp[channel] = r;
                        started[channel] = DateTime.Now;
                        Console.Error.WriteLine("ASP channel " + channel + " ramp " + r + " to " + target + (powered[channel] ? "" : " (power off)"));
                    }
                    break;
            }
        }

        private static int ReadArgument()
        {
            int arg = ReadByte();
            ReadByte();
            return arg;
        }

        private static void Write(byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
        }

        private static double Remaining(int channel)
        {
            if (ramp[channel] == 0)
                return 0;
            double total = Math.Abs(to[channel] - from[channel]) * 10.0 / ramp[channel];
            return Math.Max(0, total - (DateTime.Now - started[channel]).TotalMilliseconds);
        }

        private static int Position(int channel)
        {
            if (ramp[channel] == 0)
                return to[channel];
            double moved = (DateTime.Now - started[channel]).TotalMilliseconds * ramp[channel] / 10.0;
            if (moved >= Math.Abs(to[channel] - from[channel]))
                return to[channel];
            return from[channel] + Math.Sign(to[channel] - from[channel]) * (int)moved;
        }
    }
}

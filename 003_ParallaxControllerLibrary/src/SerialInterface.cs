/*
 * Sends single commands to a serial servo controller. Each public method builds its own SerialPort
 * at the caller's baud rate with 8 data bits, no parity and one stop bit, then opens it, writes an
 * ASCII command prefix followed by raw argument bytes and a terminator, reads a short reply if the
 * command has one, and closes the port. No port or other state is kept between calls, so every
 * call pays the cost of opening the port. A failure to open the port is reported as
 * ERR_CONNECTION, false or 0 rather than as an exception.
 */
using System.Text;
using System.IO.Ports;

namespace ParallaxControllerLibrary
{
	class SerialInterface
	{
		/// <summary>
		/// The serial port may be either 2400 or 38400, which can be changed with the relevant methods.
		/// The command prefix is always sent with any command that's executed on the controller, and must
		/// be terminated by a return character.
		/// </summary>
		public const int ERR_NONE = 0;
		/// <summary>
		/// Returned when the port cannot be opened or does not report itself open afterwards.
		/// </summary>
		public const int ERR_CONNECTION = 1;
		/// <summary>
		/// Returned by GetVersion and GetServoPosition when a write or read throws, for example
		/// when no reply arrives within the 500 ms timeouts.
		/// </summary>
		public const int ERR_TIMEOUT = 2;
		/// <summary>
		/// Carriage return that ends most commands. SetServoPositions ends its batch with a
		/// different character.
		/// </summary>
		private const string SC = "\r";
		private const string HEADER = "!SC";
		private const string VERSION = "!SCVER?";
		private const string REQUEST_SERVO_POSITION = "!SCRSP";
		private const string SERVO_DISABLE = "!SCPSD";
		private const string SERVO_ENABLE = "!SCPSE";
		private const string SET_BAUDRATE = "!SCSBR";
		private const string PING = "!SCPING";
		private const string POD_TIME_UNTIL_IDLE = "!SCPTUI";
		private const string SET_ALL_SERVO_POSITIONS = "!SCASP";

		/// <summary>
		/// Only the low 8 bits of servo and speed are sent, because each is cast to a single byte.
		/// Speed is sent as the ramp byte of the position command.
		/// </summary>
		public struct ServoPosition
		{
			public int servo, speed, position;
		}

		/// <summary>
		/// Asks the controller how long the given pod needs until it's idle.
		/// Always opens and closes the port. Returns 0 if anything goes wrong.
		/// </summary>
		public static int GetPodTimeUntilIdle(string comPort, int baud, int pod)
		{
			// The pod number is written as one raw byte after the command prefix, so pod values
			// above 255 wrap around.
			SerialPort port = new SerialPort(comPort, baud, Parity.None, 8, StopBits.One);
			try
			{
				port.Open();
			}
			catch
			{
				return 0;
			}
			if(port.IsOpen)
			{
				port.ReadTimeout = 500;
				port.WriteTimeout = 500;
				try
				{
					port.Write(POD_TIME_UNTIL_IDLE);
					byte[] podCmd = { (byte)pod };
					port.Write(podCmd, 0, 1);
					port.Write(SC);

					byte[] buf = new byte[1];
					// A single byte is read, so the reported time is always between 0 and 255. If
					// nothing arrives within ReadTimeout, Read throws, and the catch below returns
					// 0.
					port.Read(buf, 0, 1);
					port.Close();

					int pingResult = buf[0];

					return pingResult; //returns time until idle.
				}
				catch
				{
					port.Close();
					return 0;
				}
			}
			else
			{
				port.Close();
				return 0;
			}
		}

		/// <summary>
		/// Sends the ping command and returns true only if the first reply character has code 1. A
		/// timeout, a failure to open the port or any other reply gives false.
		/// </summary>
		public static bool Ping( string comPort, int baud)
		{
            SerialPort port = new SerialPort(comPort, baud, Parity.None, 8, StopBits.One);
            try
            {
                port.Open();
            }
            catch
            {
                return false;
            }
            if (port.IsOpen)
            {
                port.ReadTimeout = 200;
                port.WriteTimeout = 200;
                try
                {
                    port.Write(PING);
                    port.Write(SC);

                    char[] buf = new char[12];
                    // Only one character is read into the 12-slot buffer, and only that first slot
                    // is checked.
                    port.Read(buf, 0, 1);
                    port.Close();

                    if (buf[0] == 1)
                        return true;
                    return false;
                }
                catch
                {
                    port.Close();
                    return false;
                }
            }
            else
            {
                port.Close();
                return false;
            }
        }

        /// <summary>
        /// Reads the version string of the controller.
        /// Always closes and opens the port.
		/// Returns an error code if there's something wrong.
        /// </summary>
        public static int GetVersion(string comPort, int baud, out string version)
        {
            version = "";
            SerialPort port = new SerialPort(comPort, baud, Parity.None, 8, StopBits.One);
            try
            {
                port.Open();
            }
            catch
            {
                return ERR_CONNECTION;
            }
            if (port.IsOpen)
            {
                port.ReadTimeout = 500;
                port.WriteTimeout = 500;
                try
                {
                    port.Write(VERSION);
                    port.Write(SC);
                    // Waits 200 ms so the controller's reply can build up in the input buffer
                    // before it is read.
                    System.Threading.Thread.Sleep(200);

                    StringBuilder sb = new StringBuilder();
                    char[] buf = new char[12];
                    // Read can return fewer than 12 characters. Slots it does not fill stay '\0'
                    // and are still appended by the loop below, so the version string is always 12
                    // characters long.
                    port.Read(buf, 0, 12);

                    for (int i = 0; i < buf.Length; i++)
                        sb.Append(buf[i]);
                    version = sb.ToString();

                    port.Close();
                    return ERR_NONE;
                }
                catch
                {
                    port.Close();
                    return ERR_TIMEOUT;
                }
            }
            else
            {
                port.Close();
                return ERR_CONNECTION;
            }
        }

        /// <summary>
        /// Enables the given servo.
        /// Always closes and opens the port.
		/// Returns an error code if there's something wrong.
        /// </summary>
        public static int TurnMotorOn(string comPort, int baud, int servo)
        {
            SerialPort port = new SerialPort(comPort, baud, Parity.None, 8, StopBits.One);
			try
			{
				port.Open();
			}
            catch
            {
                return ERR_CONNECTION;
            }
            if (port.IsOpen)
            {
                // The servo number is truncated to one byte. No timeouts are set and the writes
                // are not inside a try, so a write error here is not turned into an error code.
                byte[] chan = { (byte)servo };
                port.Write(SERVO_ENABLE);
                port.Write(chan, 0, 1);
                port.Write(SC);
                port.Close();
                return ERR_NONE;
            }
            else
            {
                port.Close();
                return ERR_CONNECTION;
            }
        }

        /// <summary>
        /// Disables the given servo.
        /// Always closes and opens the port.
		/// Returns an error code if there's something wrong.
        /// </summary>
        public static int TurnMotorOff(string comPort, int baud, int servo)
        {
            SerialPort port = new SerialPort(comPort, baud, Parity.None, 8, StopBits.One);
            try
            {
                port.Open();
            }
            catch
            {
                return ERR_CONNECTION;
            }

            if (port.IsOpen)
            {
                byte[] chan = { (byte)servo };
                port.Write(SERVO_DISABLE);
                port.Write(chan, 0, 1);
                port.Write(SC);
                port.Close();
                return ERR_NONE;
            }
            else
            {
                port.Close();
                return ERR_CONNECTION;
            }
        }

		/// <summary>
		/// Sends the given servo positions to the controller in one command.
		/// </summary>
		public static int SetServoPositions(string comPort, int baud, ServoPosition[] servoPositions)
        {
			SerialPort port = new SerialPort(comPort, baud, Parity.None, 8, StopBits.One);
            try
            {
                port.Open();
            }
            catch
            {
                return ERR_CONNECTION;
            }

            if (port.IsOpen)
            {
				// Writes the prefix once, then four bytes for each servo. An empty array sends
				// only the prefix and the terminator.
				port.Write(SET_ALL_SERVO_POSITIONS);
				
                for(int i=0; i<servoPositions.Length; i++)
                {
					ServoPosition pos = servoPositions[i];
					byte[] bytes = FormatPscPositionCommand(pos.servo, pos.speed, pos.position);
					port.Write(bytes, 0, bytes.Length);
				}

                // This batch ends with the character 0x10 instead of the carriage return (SC) that
                // the other commands use.
                port.Write("" + '\u0010');
                port.Close();
                return ERR_NONE;
            }
            else
            {
                port.Close();
                return ERR_CONNECTION;
            }
        }

        /// <summary>
        /// This returns the position of servo.
        /// </summary>
        public static int GetServoPosition(string comPort, int baud, int servo, out int position)
        {
            position = 0;
            SerialPort port = new SerialPort(comPort, baud, Parity.None, 8, StopBits.One);
			try
			{
				port.Open();
			}
            catch
            {
                return ERR_CONNECTION;
            }
			if (port.IsOpen)
			{
				port.ReadTimeout = 500;
				port.WriteTimeout = 500;
				try
				{
					byte[] chan = { (byte)servo };
					port.Write(REQUEST_SERVO_POSITION);
					port.Write(chan, 0, 1);
					port.Write(SC);
					System.Threading.Thread.Sleep(200);

					StringBuilder sb = new StringBuilder();
					byte[] buf = new byte[3];
					// Reads a 3-byte reply. The first byte is ignored, the second is the high byte
					// of the position and the third is the low byte.
					port.Read(buf, 0, 3);

					for (int i = 0; i < buf.Length; i++)
						sb.Append(buf[i]);

					// For example, a reply of 0x?? 0x02 0xEE gives (0x02 << 8) + 0xEE = 750.
					position = dPos((byte)buf[1], (byte)buf[2]);
					port.Close();
					return ERR_NONE;
				}
				catch
				{
					port.Close();
					return ERR_TIMEOUT;
				}
			}
			else
			{
				return ERR_CONNECTION;
			}
		}

        /// <summary>
        /// curBaud must be the rate the controller is using now, because the command is sent at
        /// that rate. Argument byte 0 selects 2400 baud, and later calls then need the new rate
        /// passed as their baud.
        /// </summary>
        public static int SetBaud2400(string comPort, int curBaud)
        {
            SerialPort port = new SerialPort(comPort, curBaud, Parity.None, 8, StopBits.One);
            try
            {
                port.Open();
            }
            catch
            {
                return ERR_CONNECTION;
            }

            if (port.IsOpen)
            {
                byte[] cmd = { 0 };
                port.Write(SET_BAUDRATE);
                port.Write(cmd, 0, 1);
                port.Write(SC);
                port.Close();
                return ERR_NONE;
            }
            else
            {
                return ERR_CONNECTION;
            }
        }

        public static int SetBaud38400(string comPort, int curBaud)
        {
            SerialPort port = new SerialPort(comPort, curBaud, Parity.None, 8, StopBits.One);
            try
            {
                port.Open();
            }
            catch
            {
                return ERR_CONNECTION;
            }

            if (port.IsOpen)
            {
                // Argument byte 1 selects 38400 baud. The command itself is still sent at curBaud.
                byte[] cmd = { 1 };
				port.Write(SET_BAUDRATE);
                port.Write(cmd, 0, 1);
                port.Write(SC);
                port.Close();
                return ERR_NONE;
            }
            else
            {
                return ERR_CONNECTION;
            }
        }

		#region Helper Functions

		/// <summary>
		/// Builds the 4-byte position record: channel, ramp, then position low byte and high byte.
		/// For example, position 750 (0x02EE) gives 0xEE, 0x02. Bits of position above 16 are
		/// dropped.
		/// </summary>
		private static byte[] FormatPscPositionCommand(int channel, int ramp, int position)
		{
			return new byte[]{(byte)channel, (byte)ramp, (byte)(position & 0x00FF), (byte)((position & 0xFF00) / 0x0100)};
		}
		
		/// <summary>
		/// Combines two bytes into one value by putting the first argument in the upper byte. For
		/// example, 0x01 and 0xF4 give 256 + 244 = 500.
		/// </summary>
		private static int dPos(byte highbyte, byte lowbyte)
        {
            try
            {
                return (highbyte << 8) + lowbyte;
            }
            catch
            {
                return 0;
            }
        }

		#endregion
		
	}
}

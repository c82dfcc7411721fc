/*
 * Drives sixteen servo channels, grouped into three pods, over a serial link through
 * SerialInterface. Connect finds the device by scanning serial ports and pinging each one, then
 * sends every channel to position zero. Each later call checks the connected flag and maps a (pod,
 * servo) pair to an absolute channel with GetAbsServo. A position is given in a signed range,
 * shifted by a per-channel zero offset, clamped, scaled to the serial layer's units and sent with
 * that channel's stored speed. Connect or the three-argument constructor must run first, since the
 * default constructor leaves the flag false and the arrays unallocated.
 */
using System.Threading;
using System.IO.Ports;

namespace ParallaxControllerLibrary
{
    public class ParallaxController
    {
        /// <summary>
        /// These limits apply to the caller-facing position after the zero offset is added.
        /// SetServoPositions clamps to them, so -1400..1400 becomes raw 250..1250 around the 750
        /// centre.
        /// </summary>
        private const int MIN_POS = -1400;
        private const int MAX_POS = 1400;
        
        /// <summary>
        /// Caller-facing target: pod number (1–3), servo number within the pod (1–7, or 1–2 for pod
        /// 3) and a signed position. SetServoPositions converts it to
        /// SerialInterface.ServoPosition.
        /// </summary>
        public struct ServoPosition
        {
            public int pod;
            public int servo;
            public int position;

            public ServoPosition(int pod, int servo, int position)
            {
                this.pod = pod;
                this.servo = servo;
                this.position = position;
            }
        }

        //index of controller
        private int controllerIndex;
        //baud rate of the serial port controlling the servos
        private string comPort;
        //whether or not a usable connection exists on any port
        private bool connected;
        //maximum speed for each servo
        private int[] speed;
        //keeps track of the current zero positions for each motor
        private int[] zeroAdjustment;
        //keeps track of the previous servo positions
        private int[] lastPositions;
        //keeps track of the current servo positions
        private int[] curPositions;
        //baud rate of the serial port controlling the servos
        private int baud;

        public bool Connected
        {
            get
            {
                return connected;
            }
        }
        public string ComPort
        {
            get
            {
                return comPort;
            }
        }
        public int Baud
        {
            get
            {
                return baud;
            }
        }

        public ParallaxController()
        {

        }

        /// <summary>
        /// Takes a known port and baud without probing and marks the link connected at once. Speeds
        /// default to 10 and zero offsets to 0 for all 16 channels.
        /// </summary>
        public ParallaxController(int controllerIndex, string comPort, int baud)
        {
            this.controllerIndex = controllerIndex;
            speed = new int[16];
            for (int i = 0; i < 16; i++)
            {
                speed[i] = 10;
            }

            zeroAdjustment = new int[16];
            for (int i = 0; i < 16; i++)
            {
                zeroAdjustment[i] = 0;
            }

            lastPositions = new int[15];
            curPositions = new int[15];
            this.baud = baud;
            this.comPort = comPort;
            this.connected = true;
        }

        /// <summary>
        /// Selects the first device that answers, in scan order.
        /// </summary>
        public bool Connect()
        {
            return Connect(0);
        }

        /// <summary>
        /// Asks the device how long the given pod has until idle and multiplies the reply by 100.
        /// It does not check the connected flag, and the pod number is passed through without
        /// mapping.
        /// </summary>
        public int GetPodExecTime(int pod)
        {
            return SerialInterface.GetPodTimeUntilIdle(comPort, baud, pod) * 100;
        }

        /// <summary>
        /// Resets all per-channel state and the link, then scans every serial port up to twice.
        /// index selects the n-th answering device in scan order, counting from 0.
        /// </summary>
        public bool Connect(int index)
        {
            controllerIndex = index;
            speed = new int[16];
            for (int i = 0; i < 16; i++)
            {
                speed[i] = 10;
            }

            zeroAdjustment = new int[16];
            for (int i = 0; i < 16; i++)
            {
                zeroAdjustment[i] = 0;
            }

            lastPositions = new int[15];
            curPositions = new int[15];
            // These are cleared first, so a failed scan leaves no stale port or baud behind.
            baud = 0;
            comPort = "";
            connected = false;
            int numTries = 0; //number of times to try and connect

            
            while (!connected && numTries < 2)
            {
                numTries++;
                string[] ports = SerialPort.GetPortNames();

                // The count is reset on each scan but not between its 2400 and 38400 passes, so
                // devices that answered at 2400 still count toward index in the second pass. For
                // example, with index 1 and one device answering at 2400, the first port answering
                // at 38400 is chosen.
                int usableDevicesFound = 0;
                //search each port for the desired device
                foreach (string port in ports)
                {
                    //ping with baud = 2400 to catch devices that need to be reset
                    if (SerialInterface.Ping(port, 2400))
                    {
                        if (index == usableDevicesFound)
                        {
                            // A device that answers at 2400 is switched to 38400 over the 2400
                            // link, so Connect records 38400 as the baud in both passes.
                            SerialInterface.SetBaud38400(port, 2400);
                            baud = 38400;
                            comPort = port;
                            connected = true;
                            break;
                        }
                        else
                        {
                            usableDevicesFound++;
                        }
                    }
                }

                //if the port wasn't found with baud = 2400, try the nominal baud = 38400 rate
                if (!connected)
                {
                    foreach (string port in ports)
                    {
                        //ping baud = 38400
                        if (SerialInterface.Ping(port, 38400))
                        {
                            // if the port is found or the desired port was found, stop the search
                            if (index == usableDevicesFound)
                            {
                                baud = 38400;
                                comPort = port;
                                connected = true;
                                break;
                            }
                            else
                            {
                                usableDevicesFound++;
                            }
                        }
                    }
                }

                //if connection failed then try again in 2 seconds at most once more
                if (!connected)
                {
                    // This sleep also runs after the second failed scan, so a total failure costs
                    // about 4 seconds plus ping time.
                    Thread.Sleep(2000);
                }
            }

            //if connect succeeded then set the positions of each servo to 0
            if (connected)
            {
                // This local array shadows the curPositions field. It lists all 16 channels (seven
                // each for pods 1 and 2, two for pod 3) at position 0, which sends raw 750 to each
                // because the zero offsets were just reset.
                ServoPosition[] curPositions = new ServoPosition[16];
                curPositions[0] = new ServoPosition(1, 1, 0);
                curPositions[1] = new ServoPosition(1, 2, 0);
                curPositions[2] = new ServoPosition(1, 3, 0);
                curPositions[3] = new ServoPosition(1, 4, 0);
                curPositions[4] = new ServoPosition(1, 5, 0);
                curPositions[5] = new ServoPosition(1, 6, 0);
                curPositions[6] = new ServoPosition(1, 7, 0);
                curPositions[7] = new ServoPosition(2, 1, 0);
                curPositions[8] = new ServoPosition(2, 2, 0);
                curPositions[9] = new ServoPosition(2, 3, 0);
                curPositions[10] = new ServoPosition(2, 4, 0);
                curPositions[11] = new ServoPosition(2, 5, 0);
                curPositions[12] = new ServoPosition(2, 6, 0);
                curPositions[13] = new ServoPosition(2, 7, 0);
                curPositions[14] = new ServoPosition(3, 1, 0);
                curPositions[15] = new ServoPosition(3, 2, 0);
                SetServoPositions(curPositions);
            }

            return connected;
        }

        /// <summary>
        /// When connected, returns the serial layer's result code and fills in version; otherwise
        /// returns 1 with an empty string.
        /// </summary>
        public int GetVersion(out string version)
        {
            version = "";
            if (connected)
                return SerialInterface.GetVersion(comPort, baud, out version);
            else
                return 1;
        }

        /// <summary>
        /// An invalid pod or servo number maps to -1, and nothing is sent.
        /// </summary>
        public void PowerServoOn(int pod, int servo)
        {
            servo = GetAbsServo(pod, servo);
            if (connected)
            {
                if (servo >= 0)
                {
                    SerialInterface.TurnMotorOn(comPort, baud, servo);
                }
            }
        }

        public void PowerServoOff(int pod, int servo)
        {
            servo = GetAbsServo(pod, servo);
            if (connected)
            {
                if (servo >= 0)
                {
                    SerialInterface.TurnMotorOff(comPort, baud, servo);
                }
            }
        }

        /// <summary>
        /// Pod 3 has two servos and any other pod is treated as having seven. For pods outside 1–3,
        /// every per-servo call maps to -1 and sends nothing.
        /// </summary>
        public void PowerAllServosOn(int pod)
        {
            if (connected)
            {
                int lastServo = 7;
                if (pod == 3)
                    lastServo = 2;
                for (int i = 1; i <= lastServo; i++)
                {
                    PowerServoOn(pod, i);
                }
            }
        }

        public void PowerAllServosOff(int pod)
        {
            if (connected)
            {
                int lastServo = 7;
                if (pod == 3)
                    lastServo = 2;
                for (int i = 1; i <= lastServo; i++)
                {
                    PowerServoOff(pod, i);
                }
            }
        }

        /// <summary>
        /// All targets go to the device in one SerialInterface call. The caller's array is left
        /// unchanged because each element is copied into the struct local sp.
        /// </summary>
        public void SetServoPositions(ServoPosition[] servoPositions)
        {
            if (connected)
            {
                //convert the servopositions into SerialInterface.Servopositions
                SerialInterface.ServoPosition[] positions = new SerialInterface.ServoPosition[servoPositions.Length];
                for (int i = 0; i < servoPositions.Length; i++)
                {
                    ServoPosition sp = servoPositions[i];
                    int absServo = GetAbsServo(sp.pod, sp.servo);
                    // The zero offset is added before clamping, so the limits apply to the
                    // adjusted value.
                    sp.position += zeroAdjustment[absServo];

                    if (sp.position < MIN_POS)
                        sp.position = MIN_POS;
                    else if (sp.position > MAX_POS)
                        sp.position = MAX_POS;

                    positions[i] = new SerialInterface.ServoPosition();
                    // Scales the clamped value by about 0.357, truncates toward zero and centres
                    // it on 750. For example, 1400 → 1250, -1400 → 250, 700 → 1000 and 1 → 750.
                    positions[i].position = (int)(sp.position * 0.35714285714285715) + 750;
                    positions[i].servo = absServo;
                    positions[i].speed = speed[absServo];
                }
                SerialInterface.SetServoPositions(comPort, baud, positions);
            }
        }

        /// <summary>
        /// Wraps a single target into a one-element batch.
        /// </summary>
        public void SetServoPosition(int pod, int servo, int position)
        {
            ServoPosition sp = new ServoPosition(pod, servo, position);
            SetServoPositions(new ServoPosition[] { sp });
        }

        public void SetAllServoPositions(int pod, int position)
        {
            if (connected)
            {
                int lastServo = 7;
                if (pod == 3)
                    lastServo = 2;
                // There is one slot per servo in the pod; servo numbers start at 1, so slot i-1
                // holds servo i.
                ServoPosition[] positions = new ServoPosition[lastServo];
                for (int i = 1; i <= lastServo; i++)
                {
                    positions[i - 1] = new ServoPosition(pod, i, position);
                }
                SetServoPositions(positions);
            }
        }

        /// <summary>
        /// The position is the raw reading less the 750 centre and this servo's zero offset. It
        /// returns the serial layer's result, or 1 when not connected or when the servo is invalid.
        /// </summary>
        public int GetServoPosition(int pod, int servo, out int position)
        {
            position = 0;
            servo = GetAbsServo(pod, servo);
            if (connected)
                if (servo >= 0)
                {
                    int result = SerialInterface.GetServoPosition(comPort, baud, servo, out position);
                    // Removes the centre and the zero offset but does not reverse the 0.357 scale.
                    // For example, a raw 1000 with offset 0 returns 250, not 700.
                    position = position - 750 - zeroAdjustment[servo];
                    return result;
                }
            return 1;
        }

        /// <summary>
        /// Clamps speed to 0..63 and stores it for the channel, and SetServoPositions sends it with
        /// every later move. Invalid pod/servo pairs are ignored, and nothing is sent to the device
        /// here.
        /// </summary>
        public void SetServoMaxSpeed(int pod, int servo, int speed)
        {
            if (speed < 0) speed = 0;
            if (speed > 63) speed = 63;
            servo = GetAbsServo(pod, servo);
            if (servo >= 0 && servo <= 15)
                this.speed[servo] = speed;
        }

        /// <summary>
        /// Maps pod and servo to a 0-based channel: pod 1 servos 1–7 → 0–6, pod 3 servos 1–2 → 7–8,
        /// and pod 2 servos 1–7 count down 15–9 (servo 3 → 13). Any other pair returns -1.
        /// </summary>
        private int GetAbsServo(int pod, int servo)
        {
            if (pod == 1)
            {
                if (servo >= 1 && servo <= 7)
                    return servo - 1;
            }
            else if (pod == 2)
            {
                if (servo >= 1 && servo <= 7)
                    return 15 - (servo - 1);
            }
            else if (pod == 3)
            {
                if (servo == 1)
                    return 7;
                else if (servo == 2)
                    return 8;
            }
            return -1;
        }

        //make two attempts to determine whether or not the port connection has been lost
        private void VerifyConnect()
        {
            // Probes at the connected baud and treats two empty version replies as a lost link,
            // which triggers a full reconnect.
            string a, b;
            a = b = "";
            SerialInterface.GetVersion(comPort, baud, out a);
            SerialInterface.GetVersion(comPort, baud, out b);
            if (a == "" && b == "")
                Connect(controllerIndex);
            else
                connected = true;
        }
    }
}

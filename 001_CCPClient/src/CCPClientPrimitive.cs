using System;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;

namespace CCPClient
{
    /// <summary>
    /// ready becomes true only once both the module ID and the address are set, or when setReady
    /// forces it. connectToCCP does not check ready; disconnectFromCCP does.
    /// </summary>
    public class CCPClientPrimitive
    {
        private NetworkStream ccpDIS;
        private NetworkStream ccpDOS;
        private InetAddress ccpIP;
        private int ccpPort;
        private TcpClient ccpSocket;
        private bool IPandPortSet;
        private LinkedList<InterceptRule> iRules;
        //whether the moduleID has been set yet or not
        private bool modIDSet;
        private string moduleID;
        //whether the client is ready to begin connection or not
        private bool ready;
        private bool shouldPurgeQ;
        private bool shouldRemoveRules;
        /// <summary>
        /// This reads whichever TcpClient is current; connectToCCP replaces it on every call.
        /// </summary>
        public bool Connected { get { return ccpSocket.Connected; } }

        public CCPClientPrimitive()
        {
            shouldPurgeQ = false;
            // Rule removal is on by default, so a fresh client connects with the REMOVE_RULES
            // flag.
            shouldRemoveRules = true;
            IPandPortSet = false;
            modIDSet = false;
            ready = false;
            moduleID = "";
            ccpSocket = new TcpClient();
            iRules = new LinkedList<InterceptRule>();
            ccpIP = null;
            ccpPort = -1;
        }

        public CCPClientPrimitive(string nID)
        {
            moduleID = nID;
            shouldPurgeQ = false;
            shouldRemoveRules = true;
            IPandPortSet = false;
            modIDSet = true;
            ready = false;
            ccpSocket = new TcpClient();
            iRules = new LinkedList<InterceptRule>();
            ccpIP = null;
            ccpPort = 0;
        }

        public CCPClientPrimitive(string nID, InetAddress nIP, int nPort)
        {
            moduleID = nID;
            ccpIP = nIP;
            ccpPort = nPort;
            shouldPurgeQ = false;
            shouldRemoveRules = true;
            IPandPortSet = true;
            modIDSet = true;
            ready = true;
            ccpSocket = new TcpClient();
            iRules = new LinkedList<InterceptRule>();
        }

        //this method is how other modules add intercept rules to the CCP module server
        public void addIRule(string to, string from, string type)
        {
            InterceptRule rule = new InterceptRule(to, from, type, moduleID);
            iRules.AddLast(rule); //insert the new rule into the linked list
        }

        /// <summary>
        /// Returns the server's CCP_CONN_ACCEPTED message, or null on any failure. Every null path
        /// closes the socket. A null ccpIP or a module ID over 50 characters ends in the catch.
        /// </summary>
        public Message connectToCCP()
        {
            try
            {

                ccpSocket = new TcpClient(ccpIP.getHostAddress() ?? "", ccpPort);
                ccpDIS = ccpSocket.GetStream();
                // Both fields refer to the same NetworkStream, used for reading and writing.
                ccpDOS = ccpSocket.GetStream();

                string flag;
                if (shouldPurgeQ && shouldRemoveRules)
                {
                    flag = "BOTH";
                }
                else if (shouldPurgeQ)
                {
                    flag = "PURGEQ";
                }
                else if (shouldRemoveRules)
                {
                    flag = "REMOVE_RULES";
                }
                else
                {
                    flag = "NONE";
                }

                Console.WriteLine(iRules.First);

                //this is the first message to get sent... it contains the moduleID and intercept rules
                //for this module
                Message firstMessage = new Message("CCP", // TO
                moduleID, // FROM
                "MODULE_CONNECT",// TYPE
                flag, // FLAGS
                InterceptRule.convertRulestoArray(iRules)); // BUFFER

                //try to send the first message over the network stream
                if (!sendMessageViaCCP(firstMessage)) //message failed to send
                {
                    //close the CCP socket and return null
                    ccpSocket.Close();
                    return null;
                }

                // Blocks until a full reply arrives or the stream fails.
                Message returnMessage = receiveMessageFromCCP(); //get the message back from CCP

                //if we didn't get anything back, something is wrong so close socket and return null
                if (returnMessage == null)
                {
                    ccpSocket.Close();
                    return null;
                }

                //if the message has a type CCP_CONN_ACCEPTED, then everything is good
                if (returnMessage.getType().Equals("CCP_CONN_ACCEPTED"))
                {
                    //return the message to the calling module
                    return returnMessage;
                }
                else
                {
                    //we didn't get an acceptance of connection from CCP, so something is wrong
                    //and we just close the socket and return null
                    ccpSocket.Close();
                    return null;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                ccpSocket.Close();
            }
            return null;
        }

        /// <summary>
        /// Sends KILL_SELF, discards every message until CCP_CMD_KILL, replies KILL_ACK, then
        /// closes. Returns false when not ready or on any failure.
        /// </summary>
        public bool disconnectFromCCP()
        {
            if (!ready)
            {
                return false;
            }
            
            try
            {

                Message cMessage = new Message("CCP", //to
                moduleID, //from
                "KILL_SELF", //type
                "NONE", //flags
                null); //attachment
                
                //try to send the message over the network stream
                if (!sendMessageViaCCP(cMessage)) //message failed to send
                {
                    ccpSocket.Close();
                    return false;
                }

                String msgType = "";
                Message returnMessage = receiveMessageFromCCP(); //get the message back from CCP
                if (returnMessage != null)
                {
                    msgType = returnMessage.getType();
                    while (!msgType.Equals("CCP_CMD_KILL"))
                    {
                        // A null return here throws on getType; the catch then closes the socket
                        // and returns false.
                        returnMessage = receiveMessageFromCCP();
                        msgType = returnMessage.getType();
                    }

                    Message ackMessage = new Message("CCP", //to
                    moduleID, //from
                    "KILL_ACK", //type
                    "NONE", //flags
                    null); //attachment

                    //try to send the message over the network stream
                    if (!sendMessageViaCCP(ackMessage)) //message failed to send
                    {
                        ccpSocket.Close();
                        return false;
                    }

                    ccpSocket.Close();
                    return true;
                }
                else
                {
                    ccpSocket.Close();
                    return false;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                ccpSocket.Close();
                return false;
            }
        }

        public InetAddress getCcpIP()
        {
            return ccpIP;
        }

        public int getCcpPort()
        {
            return ccpPort;
        }

        public LinkedList<InterceptRule> getIRules()
        {
            return iRules;
        }

        public string getModuleID()
        {
            return moduleID;
        }

        public bool isIPandPortSet()
        {
            return IPandPortSet;
        }

        public bool isModIDSet()
        {
            return modIDSet;
        }

        public bool isReady()
        {
            return ready;
        }

        public bool isShouldPurgeQ()
        {
            return shouldPurgeQ;
        }

        public bool isShouldRemoveRules()
        {
            return shouldRemoveRules;
        }

        //receives a number of bytes indicated by the integer dataSize (won't do any type
        //checking, just makes sure it has "enough" data (dataSize bytes)) returns byte[]
        //buffer of received data
        byte[] receiveAttachment(int dataSize)
        {
            int bytesRead = 0;
            byte[] chunk = new byte[Math.Min(dataSize, 65536)];

            using (MemoryStream received = new MemoryStream())
            {
                while (bytesRead < dataSize)
                {
                    int n = ccpDIS.Read(chunk, 0, Math.Min(chunk.Length, dataSize - bytesRead));
                    if (n <= 0)
                    {
                        throw new EndOfStreamException();
                    }
                    received.Write(chunk, 0, n);
                    bytesRead += n;
                }
                return received.ToArray();
            }
        }

        //receives and return an int representing the size of the data attachment to expect
        //throws to the caller if error, returns the data size if success. reads only 4 bytes.
        int receiveDataSize()
        {
            int bytesRead = 0; //how many bytes we've received
            int dataSize = 0;
            byte[] sizeBuffer = new byte[4]; //buffer to store total data size

            try
            {
                //get the total message size...
                while (bytesRead < 4)
                {
                    int n = ccpDIS.Read(sizeBuffer, bytesRead, 4 - bytesRead);
                    if (n <= 0)
                    {
                        throw new EndOfStreamException();
                    }
                    bytesRead += n;
                }
                dataSize = CCPHelpers.convertByteArraytoInt(sizeBuffer);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }
            return dataSize;
        }

        //reads 51 bytes from the input stream, then cuts off the string at the first
        //NULL (BYTE 0) terminator returns the substring
        string receiveField()
        {
            int numBytes = 0;
            // The buffer is 52 bytes but only 51 are read. The last byte stays zero, so the string
            // conversion stops even when all 51 received bytes are non-zero.
            byte[] buffer = new byte[CCPHelpers.MSG_FIELD_LEN + 1];
            while (numBytes < CCPHelpers.MSG_FIELD_LEN)
            {
                int n = ccpDIS.Read(buffer, numBytes, CCPHelpers.MSG_FIELD_LEN - numBytes);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                numBytes = numBytes + n;
            }
            return CCPHelpers.convertByteArraytoString(buffer);
        }

        //blocking call to receive a message
        public Message receiveMessageFromCCP()
        {
            int dataSize = 0; //we will receive this number of bytes of data for the attachment

            //buffers to store drained string data
            try
            {
                string to = receiveField();
                string from = receiveField();
                string type = receiveField();
                string flags = receiveField();
                dataSize = receiveDataSize();
                byte[] attachment;
                if (dataSize > 0)
                {
                    attachment = receiveAttachment(dataSize);
                }
                else
                {
                    // A size of zero gives an empty array. A negative size throws here and the
                    // method returns null.
                    attachment = new byte[dataSize];
                }
                return new Message(to, from, type, flags, attachment);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }
        }

        //method to remove an intercept rule
        public bool removeIRule(string to, string from, string type)
        {
            InterceptRule rule = new InterceptRule(to, from, type, moduleID);
            //remove it if it's in the list
            for (LinkedListNode<InterceptRule> node = iRules.First; node != null; node = node.Next)
            {
                if (node.Value.equals(rule))
                {
                    iRules.Remove(node);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false on any exception, including a field over 51 characters or use before
        /// connecting. Fields already written stay on the stream.
        /// </summary>
        public bool sendMessageViaCCP(Message m)
        {
            try
            {
                //converts all of the data to byte-arrays
                byte[] msgTo = CCPHelpers.convertFieldStringToByteArray(m.getTo());
                byte[] msgFrom = CCPHelpers.convertFieldStringToByteArray(m.getFrom());
                byte[] msgFlags = CCPHelpers.convertFieldStringToByteArray(m.getFlags());
                byte[] msgType = CCPHelpers.convertFieldStringToByteArray(m.getType());
                // The attachment length is sent as 4 bytes, big-endian.
                byte[] msgSize = CCPHelpers.convertIntToByteArray(m.getAttachmentSize());

                //write the fields of the message converted to bytes as a continuous series of bytes :
                // <to[51]><from[51]><type[51]><flags[51]><size[4]><attachment[size]>
                //send the "to" field
                ccpDOS.Write(msgTo, 0, msgTo.Length); //send in full
                //send the "from" field
                ccpDOS.Write(msgFrom, 0, msgFrom.Length);
                //send the "type" field
                ccpDOS.Write(msgType, 0, msgType.Length);
                //send the "flags" field
                ccpDOS.Write(msgFlags, 0, msgFlags.Length);
                //total size of the data
                ccpDOS.Write(msgSize, 0, msgSize.Length);
                //protobuf message itself
                if (m.getAttachmentSize() > 0)
                {
                    ccpDOS.Write(m.getMarAttachment(), 0, m.getMarAttachment().Length);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return false;
            }
        }

        public void setCcpIP(InetAddress ip)
        {
            ccpIP = ip;
        }

        //sets the ip and port combo for the client
        public void setIPAndPort(InetAddress IP, int port)
        {
            ccpPort = port;
            ccpIP = IP;
            IPandPortSet = true;
            if (modIDSet)
            {
                ready = true;
            }
        }

        //sets the ip and port combo for the client
        public void setIPAndPort(string ip, int port)
        {
            ccpPort = port;
            ccpIP = InetAddress.getByName(ip);
            IPandPortSet = true;
            if (modIDSet)
            {
                ready = true;
            }
        }

        /// <summary>
        /// Changes only the port; IPandPortSet and ready are untouched.
        /// </summary>
        public void setIPort(int port)
        {
            ccpPort = port;
        }

        public void setModuleID(string id)
        {
            moduleID = id;
            modIDSet = true;
            if (IPandPortSet)
            {
                ready = true;
            }
        }

        /// <summary>
        /// Overrides the ready state worked out by the setters in either direction.
        /// </summary>
        public void setReady(bool b)
        {
            ready = b;
        }

        public void setShouldPurgeQ(bool b)
        {
            shouldPurgeQ = b;
        }

        public void setShouldRemoveRules(bool b)
        {
            shouldRemoveRules = b;
        }
    }
}

/*
 * Defines the intercept rules and messages that a CCP client exchanges with the CCP server.
 * InterceptRule holds four string fields, and convertRulestoArray packs a list of rules into
 * fixed-width byte fields that travel as a message attachment. Message holds four header strings
 * and an optional byte attachment. Its full constructor rejects any header longer than 50
 * characters by throwing MessageFieldLengthException, which records the offending field. CcpClient
 * inherits all connection and transfer behavior from CCPClientPrimitive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CCPClient
{
    /// <summary>
    /// Adds nothing of its own, so every connect, send and receive call goes to CCPClientPrimitive.
    /// </summary>
    class CcpClient : CCPClientPrimitive
    {
    }

    public class InterceptRule
    {
        private string copyTo;
        private string from;
        private string to;
        private string type;

        /// <summary>
        /// Empty strings rather than null let a default rule pass through convertRulestoArray and
        /// equals, which call ToCharArray and Equals on every field.
        /// </summary>
        public InterceptRule()
        {
            to = "";
            from = "";
            type = "";
            copyTo = "";
        }

        public InterceptRule(string nTo, string nFrom, string nType, string nCopyTo)
        {
            to = nTo;
            from = nFrom;
            type = nType;
            copyTo = nCopyTo;
        }

        /// <summary>
        /// Each rule becomes four zero-padded 51-byte fields in the order to, from, type, copyTo,
        /// which is 204 bytes per rule. Two rules give 408 bytes, and an empty list gives an empty
        /// array.
        /// </summary>
        public static byte[] convertRulestoArray(LinkedList<InterceptRule> rules)
        {
            // The buffer size is exact because each field conversion returns MSG_FIELD_LEN bytes,
            // so counter advances by 51 per field.
            byte[] buffer = new byte[rules.Count * 4 * CCPHelpers.MSG_FIELD_LEN];
            int counter = 0;
            for (LinkedListNode<InterceptRule> iterator = rules.First; iterator != null; iterator = iterator.Next)
            {
                byte[] currRuleField = CCPHelpers.convertFieldStringToByteArray(iterator.Value.getTo());
                for (int i = 0; i < currRuleField.Length; i++)
                {
                    buffer[counter] = currRuleField[i];
                    counter = counter + 1;
                }

                currRuleField = CCPHelpers.convertFieldStringToByteArray(iterator.Value.getFrom());
                for (int i = 0; i < currRuleField.Length; i++)
                {
                    buffer[counter] = currRuleField[i];
                    counter = counter + 1;
                }

                currRuleField = CCPHelpers.convertFieldStringToByteArray(iterator.Value.getType());
                for (int i = 0; i < currRuleField.Length; i++)
                {
                    buffer[counter] = currRuleField[i];
                    counter = counter + 1;
                }

                currRuleField = CCPHelpers.convertFieldStringToByteArray(iterator.Value.getCopyTo());
                for (int i = 0; i < currRuleField.Length; i++)
                {
                    buffer[counter] = currRuleField[i];
                    counter = counter + 1;
                }
            }
            return buffer;
        }

        /// <summary>
        /// Compares all four fields with ordinal string equality. removeIRule relies on this to
        /// find the node to unlink.
        /// </summary>
        public bool equals(Object o)
        {
            InterceptRule aRule = (InterceptRule)o;
            return aRule.getTo().Equals(to) && aRule.getFrom().Equals(from)
            && aRule.getType().Equals(type) && aRule.getCopyTo().Equals(copyTo);
        }

        //what module to copy the intercepted messages to
        public string getCopyTo()
        {
            return copyTo;
        }

        public string getFrom()
        {
            return from;
        }

        public string getTo()
        {
            return to;
        }

        public string getType()
        {
            return type;
        }

        public void setCopyTo(string nCopyTo)
        {
            copyTo = nCopyTo;
        }

        public void setFrom(string nFrom)
        {
            from = nFrom;
        }

        public void setTo(string nTo)
        {
            to = nTo;
        }

        public void setType(string nType)
        {
            type = nType;
        }

        public override string ToString()
        {
            return "To: " + to + "\nFrom: " + from + "\nType: " + type + "\nCopy To: "
            + copyTo + "\n";
        }
    }

    public class MessageFieldLengthException : Exception
    {
        /// <summary>
        /// These codes tell the caller which header broke the length limit.
        /// </summary>
        public static int FROM_FIELD = 0;
        public static int TO_FIELD = 1;
        public static int TYPE_FIELD = 2;
        public static int FLAGS_FIELD = 3;

        private int problemField;

        public MessageFieldLengthException(int pField)
        {
            problemField = pField;
        }

        public int getProblemField()
        {
            return problemField;
        }

        /// <summary>
        /// Any code other than From, To or Type, including an unknown one, is reported as "Flags".
        /// </summary>
        public String getProblemFieldString()
        {
            if (problemField == FROM_FIELD)
            {
                return "From";
            }
            else if (problemField == TO_FIELD)
            {
                return "To";
            }
            else if (problemField == TYPE_FIELD)
            {
                return "Type";
            }
            else
            {
                return "Flags";
            }
        }
    }

    public class Message
    {
        private string flags;
        private string from;
        private byte[] marAttachment;
        private string to;
        private string type;

        /// <summary>
        /// The header strings stay null here, and only the attachment is set, to an empty array.
        /// </summary>
        public Message()
        {
            marAttachment = new byte[0];
        }

        //copy constructor
        public Message(Message m)
        {
            to = m.getTo();
            from = m.getFrom();
            type = m.getType();
            flags = m.getFlags();
            // The attachment array reference is shared, so later changes to its bytes show in both
            // messages.
            marAttachment = m.getMarAttachment();
        }

        /// <summary>
        /// Each header may hold at most 50 characters, leaving one byte of the 51-byte wire field
        /// for the zero terminator. A 50-character "to" is sent as 50 bytes plus one zero byte.
        /// Fields are checked in the order to, from, type, flags, and the first one that is too
        /// long throws.
        /// </summary>
        public Message(string nTo, string nFrom, string nType, string nFlags,
        byte[] nMarAttachment)
        {
            if (nTo.Length > 50)
            {
                throw new MessageFieldLengthException(
                MessageFieldLengthException.TO_FIELD);
            }
            to = nTo;

            if (nFrom.Length > 50)
            {
                throw new MessageFieldLengthException(
                MessageFieldLengthException.FROM_FIELD);
            }
            from = nFrom;

            if (nType.Length > 50)
            {
                throw new MessageFieldLengthException(
                MessageFieldLengthException.TYPE_FIELD);
            }
            type = nType;

            if (nFlags.Length > 50)
            {
                throw new MessageFieldLengthException(
                MessageFieldLengthException.FLAGS_FIELD);
            }
            flags = nFlags;

            // A null attachment leaves the field null, so hasAttachment is false and the message
            // is sent with size 0 and no attachment bytes.
            if (nMarAttachment != null)
            {
                marAttachment = nMarAttachment;
            }
        }

        /// <summary>
        /// Header fields and attachment bytes are compared by value. The check returns false at the
        /// first difference.
        /// </summary>
        public bool equals(Object o)
        {
            Message m;
            if (o is Message)
            {
                m = (Message)o;
            }
            else
            {
                return false;
            }

            if (!flags.Equals(m.getFlags()))
            {
                return false;
            }

            if (!from.Equals(m.getFrom()))
            {
                return false;
            }

            byte[] attachment = m.getMarAttachment();
            // Attachments match when they are the same reference (including both null), or when
            // both are non-null with identical bytes.
            if (marAttachment != attachment && (marAttachment == null || attachment == null || !marAttachment.SequenceEqual(attachment)))
            {
                return false;
            }

            if (!to.Equals(m.getTo()))
            {
                return false;
            }

            return type.Equals(m.getType());
        }

        public override string ToString()
        {
            string str = "";
            str += "Message...";
            str = str + "\nTo: " + getTo();
            str = str + "\nFrom: " + getFrom();
            str = str + "\nType: " + getType();
            str = str + "\nFlags: " + getFlags();

            if (hasAttachment())
            {
                // An empty array still counts as an attachment and prints as size 0. The printed
                // text stops at the first zero byte.
                str = str + "\nAttachment Size = " + marAttachment.Length;
                str = str + "\nAttachment: "
                +
                CCPHelpers.convertByteArraytoString(marAttachment);
            }

            return str;
        }

        /// <summary>
        /// Returns 0 for a null attachment, so senders write a zero size prefix instead of failing.
        /// </summary>
        public int getAttachmentSize()
        {
            if (marAttachment == null)
            {
                return 0;
            }
            return marAttachment.Length;
        }

        public string getFlags()
        {
            return flags;
        }

        public string getFrom()
        {
            return from;
        }

        public byte[] getMarAttachment()
        {
            return marAttachment;
        }

        public string getTo()
        {
            return to;
        }

        public string getType()
        {
            return type;
        }

        /// <summary>
        /// Only null counts as no attachment. An empty array returns true.
        /// </summary>
        public bool hasAttachment()
        {
            return !(marAttachment == null);
        }

        public void setFlags(string nFlags)
        {
            flags = nFlags;
        }

        public void setFrom(string nFrom)
        {
            from = nFrom;
        }

        public void setMarAttachment(byte[] nAttachment)
        {
            marAttachment = nAttachment;
        }

        public void setTo(string nTo)
        {
            to = nTo;
        }

        public void setType(string nType)
        {
            type = nType;
        }
    }
}

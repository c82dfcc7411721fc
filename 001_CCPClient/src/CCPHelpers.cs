/*
 * Converts between strings, integers and the byte layouts of the CCP wire format. Strings map one
 * byte per character and are padded or cut at a zero byte. Integers travel as four big-endian
 * bytes.
 */
using System;
using System.Text;

namespace CCPClient
{
    public class CCPHelpers
    {
        public static char NULL_TERMINATOR = '\0';
        /// <summary>
        /// 51 bytes hold up to 50 characters plus the zero terminator that convertByteArraytoString
        /// stops at.
        /// </summary>
        public static int MSG_FIELD_LEN = 51;

        /// <summary>
        /// Sizes the buffer to the string plus one trailing zero byte, so "ab" becomes three bytes.
        /// Each char keeps only its low 8 bits.
        /// </summary>
        public static byte[] convertMessageStringToByteArray(String stringToConvert)
        {
            byte[] buffer = new byte[stringToConvert.Length + 1];
            char[] chars = stringToConvert.ToCharArray();

            for (int i = 0; i < stringToConvert.Length; i++)
            {
                buffer[i] = (byte)chars[i];
            }

            for (int i = stringToConvert.Length; i < buffer.Length; i++)
            {
                buffer[i] = (byte)NULL_TERMINATOR;
            }

            return buffer;
        }

        /// <summary>
        /// Always returns exactly MSG_FIELD_LEN bytes. "CCP" becomes 3 character bytes followed by
        /// 48 zero bytes.
        /// </summary>
        public static byte[] convertFieldStringToByteArray(String stringToConvert)
        {
            byte[] buffer = new byte[MSG_FIELD_LEN];
            char[] chars = stringToConvert.ToCharArray();

            for (int i = 0; i < stringToConvert.Length; i++)
            {
                buffer[i] = (byte)chars[i];
            }

            for (int i = stringToConvert.Length; i < buffer.Length; i++)
            {
                buffer[i] = (byte)NULL_TERMINATOR;
            }

            return buffer;
        }

        /// <summary>
        /// Stops at the first zero byte, or at the end of the array if none is found. Each byte
        /// maps to the char with the same code.
        /// </summary>
        public static String convertByteArraytoString(byte[] buffer)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < buffer.Length; i++)
            {
                if (buffer[i] == NULL_TERMINATOR) 
                {
                    break;
                }
                builder.Append((char)buffer[i]);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Writes the most significant byte first. For example, 300 becomes 00 00 01 2C.
        /// </summary>
        public static byte[] convertIntToByteArray(int intToConvert)
        {
            byte[] buffer = new byte[4];
            buffer[0] = (byte)(intToConvert >> 24);
            buffer[1] = (byte)(intToConvert >> 16);
            buffer[2] = (byte)(intToConvert >> 8);
            buffer[3] = (byte)intToConvert;
            return buffer;
        }

        /// <summary>
        /// Reverses convertIntToByteArray using buffer[0..3]. For 00 00 01 2C, the value becomes 1
        /// at i=2, is shifted to 256, and ORing 0x2C gives 300.
        /// </summary>
        public static int convertByteArraytoInt(byte[] buffer)
        {
            int theInt = 0;
            for (int i = 0; i < 4; i++)
            {
                theInt |= (buffer[i]);
                if (i < 3) { theInt <<= 8; }
            }
            return theInt;
        }
    }
}

/*
 * Wraps IPAddress with Java-style accessors. Equality and hashing both use the address's text
 * form, so two wrappers of the same address compare equal and hash alike.
 */
using System;
using System.Net;

namespace CCPClient
{
    public class InetAddress
    {
        internal IPAddress addr;
        

        public InetAddress(string addr)
        {
            this.addr = IPAddress.Parse(addr);
        }

        public InetAddress(IPAddress addr)
        {
            this.addr = addr;
        }
        
        public bool isAnyLocalAddress()
        {
            return addr.Equals(IPAddress.Any) || addr.Equals(IPAddress.IPv6Any);
        }

        public bool equals(InetAddress addr) {
            return this.addr.ToString().Equals(addr.ToString());
        }
        public bool equals(string addr) {
            return this.addr.ToString().Equals(addr.ToString());
        }

        public override string ToString()
        {
            return addr.ToString();
        }
        /// <summary>
        /// Matches any object whose ToString equals this address text, so an equal InetAddress or
        /// an address string both compare true.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj != null && equals(obj.ToString());
        }
        public string getHostAddress() 
        {
	        return ToString();
        }
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
        /// <summary>
        /// Resolves the name through DNS and keeps only the first address in the returned list.
        /// </summary>
        public static InetAddress getByName(string name)
        {
            return new InetAddress(Dns.GetHostByName(name).AddressList[0]);
        }
    }
}

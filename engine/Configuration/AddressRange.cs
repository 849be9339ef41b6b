using System;
using System.Collections.Generic;
using System.Net;

namespace Quest.ServerDiscovery.Engine.Configuration
{
    /// <summary>
    /// One entry of the IP search list: a single address or an address range, with a single port
    /// or a port range. Its text form is "address[:port]" or "start-end[:port[-port]]".
    /// </summary>
    public class AddressRange
    {
        public const int DefaultPort = 1433;

        public string SingleAddress { get; set; } = "...";
        public string StartAddress { get; set; } = "...";
        public string EndAddress { get; set; } = "...";
        public bool UseSingleAddress { get; set; } = true;
        public bool UseIPRange { get { return !UseSingleAddress; } set { UseSingleAddress = !value; } }
        public int StartPort { get; set; }
        public int EndPort { get; set; }
        public bool UsePortRange { get; set; }
        public bool UseSinglePort { get { return !UsePortRange; } set { UsePortRange = !value; } }
        public bool Selected { get; set; } = true;

        /// <summary>A new range starts as a single address on the default port.</summary>
        public void DoAfterCreate()
        {
            UseSingleAddress = true;
            UsePortRange = false;
            StartPort = EndPort = DefaultPort;
            Selected = true;
        }

        public static void SwapIPRange(ref string start, ref string end)
        {
            IPAddress a, b;
            if (IPAddress.TryParse(start, out a) && IPAddress.TryParse(end, out b) && ToNumber(a) > ToNumber(b))
            {
                string t = start;
                start = end;
                end = t;
            }
        }

        internal static uint ToNumber(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }

        internal static IPAddress FromNumber(uint n)
        {
            return new IPAddress(new[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n });
        }

        /// <summary>Every address of the range, in order.</summary>
        public IEnumerable<IPAddress> Addresses()
        {
            if (UseSingleAddress)
            {
                yield return IPAddress.Parse(SingleAddress);
                yield break;
            }
            uint start = ToNumber(IPAddress.Parse(StartAddress)), end = ToNumber(IPAddress.Parse(EndAddress));
            for (ulong n = start; n <= end; n++)
                yield return FromNumber((uint)n);
        }

        /// <summary>Every port of the range; a port of 0 means the default port.</summary>
        public IEnumerable<int> Ports()
        {
            int start = StartPort == 0 ? DefaultPort : StartPort;
            int end = UsePortRange ? Math.Max(start, EndPort) : start;
            for (int p = start; p <= end; p++)
                yield return p;
        }

        public bool FromString(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return false;
            text = text.Trim();
            string addresses = text, ports = null;
            int colon = text.IndexOf(':');
            if (colon >= 0)
            {
                addresses = text.Substring(0, colon);
                ports = text.Substring(colon + 1);
            }
            string[] a = addresses.Split('-');
            IPAddress ip;
            foreach (string part in a)
                if (!IPAddress.TryParse(part.Trim(), out ip) || ip.GetAddressBytes().Length != 4 || part.Trim().Split('.').Length != 4)
                    return false;
            int startPort = DefaultPort, endPort = DefaultPort;
            bool portRange = false;
            if (ports != null)
            {
                string[] p = ports.Split('-');
                if (p.Length > 2 || !int.TryParse(p[0], out startPort) || (p.Length == 2 && !int.TryParse(p[1], out endPort)))
                    return false;
                portRange = p.Length == 2;
                if (!portRange) endPort = startPort;
            }
            if (a.Length == 1)
            {
                UseSingleAddress = true;
                SingleAddress = a[0].Trim();
            }
            else if (a.Length == 2)
            {
                UseSingleAddress = false;
                string s = a[0].Trim(), e = a[1].Trim();
                SwapIPRange(ref s, ref e);
                StartAddress = s;
                EndAddress = e;
            }
            else
                return false;
            UsePortRange = portRange;
            StartPort = Math.Min(startPort, endPort);
            EndPort = Math.Max(startPort, endPort);
            return true;
        }

        public AddressRange Copy()
        {
            return (AddressRange)MemberwiseClone();
        }

        public override string ToString()
        {
            string addresses = UseSingleAddress ? SingleAddress : StartAddress + "-" + EndAddress;
            return addresses + ":" + (UsePortRange ? StartPort + "-" + EndPort : StartPort.ToString());
        }

        public override bool Equals(object obj)
        {
            AddressRange other = obj as AddressRange;
            return other != null && other.ToString() == ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }

    public class AddressRangeCollection : List<AddressRange>
    {
        public AddressRangeCollection() { }
        public AddressRangeCollection(IEnumerable<AddressRange> ranges) : base(ranges) { }
    }
}

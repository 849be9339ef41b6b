using System;

namespace Quest.ServerDiscovery.Engine.Configuration
{
    /// <summary>A domain name as typed or found: NetBIOS name (CORP) or DNS name (corp.example.com).</summary>
    public class DomainSupportName
    {
        public string Name { get; set; }

        public DomainSupportName() { }

        public DomainSupportName(string name)
        {
            Name = name;
        }

        public static DomainSupportName ParseString(string text)
        {
            return new DomainSupportName((text ?? string.Empty).Trim().ToUpperInvariant());
        }

        public static bool TryParseString(string text, out DomainSupportName name)
        {
            name = null;
            if (text == null)
                return false;
            text = text.Trim();
            if (text.Length == 0 || text.IndexOfAny(new[] { ' ', '\\', '/', ':', '*', '?', '"', '<', '>', '|', ',' }) >= 0)
                return false;
            name = new DomainSupportName(text.ToUpperInvariant());
            return true;
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            DomainSupportName other = obj as DomainSupportName;
            return other != null && string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return (Name ?? string.Empty).ToUpperInvariant().GetHashCode();
        }
    }
}

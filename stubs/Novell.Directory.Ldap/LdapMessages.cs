// Stand-ins for the Novell.Directory.Ldap search result types (package not served here; see
// LdapConnection.cs): the queue of messages a search returns, its entries and their attributes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Novell.Directory.Ldap
{
    public class LdapMessage
    {
    }

    /// <summary>One entry found by a search.</summary>
    public class LdapSearchResult : LdapMessage
    {
        public LdapSearchResult(LdapEntry entry)
        {
            Entry = entry;
        }

        public LdapEntry Entry { get; }
    }

    /// <summary>The messages of one search, taken in order; null once all are read.</summary>
    public class LdapSearchQueue
    {
        private readonly Queue<LdapMessage> _messages;

        public LdapSearchQueue(IEnumerable<LdapMessage> messages)
        {
            _messages = new Queue<LdapMessage>(messages);
        }

        public LdapMessage getResponse()
        {
            return _messages.Count > 0 ? _messages.Dequeue() : null;
        }
    }

    public class LdapEntry
    {
        private readonly LdapAttributeSet _attributes;

        public LdapEntry(string dn, LdapAttributeSet attributes)
        {
            DN = dn;
            _attributes = attributes;
        }

        public string DN { get; }

        public LdapAttributeSet getAttributeSet() => _attributes;
    }

    /// <summary>An entry's attributes by name (names compare without case, as in LDAP).</summary>
    public class LdapAttributeSet
    {
        private readonly Dictionary<string, LdapAttribute> _attributes;

        public LdapAttributeSet(IEnumerable<LdapAttribute> attributes)
        {
            _attributes = attributes.ToDictionary(a => a.Name, StringComparer.OrdinalIgnoreCase);
        }

        public LdapAttribute getAttribute(string attrName)
        {
            return attrName != null && _attributes.TryGetValue(attrName, out var attribute) ? attribute : null;
        }

        public override string ToString()
        {
            return "LdapAttributeSet: " + string.Join(" ", _attributes.Values.Select(a => a.ToString()));
        }
    }

    public class LdapAttribute
    {
        public LdapAttribute(string name, string[] values)
        {
            Name = name;
            StringValueArray = values;
        }

        public string Name { get; }
        public string[] StringValueArray { get; }

        /// <summary>The first value, or null when the attribute has none.</summary>
        public string StringValue => StringValueArray.Length > 0 ? StringValueArray[0] : null;

        public override string ToString()
        {
            return "{type='" + Name + "', value='" + string.Join("','", StringValueArray) + "'}";
        }
    }

    public class LdapException : Exception
    {
        public LdapException(string message) : base(message)
        {
        }

        public LdapException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}

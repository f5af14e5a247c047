// Stand-in for Novell.Directory.Ldap.ILdapConnection (package not served here; see LdapConnection.cs).
using System;

namespace Novell.Directory.Ldap
{
    public interface ILdapConnection : IDisposable
    {
        bool Connected { get; }
        void Connect(string host, int port);
        void Bind(string dn, string passwd);
        LdapSearchQueue Search(string @base, int scope, string filter, string[] attrs, bool typesOnly);
        void Disconnect();
    }
}

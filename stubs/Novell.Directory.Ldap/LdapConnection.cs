// Stand-in for Novell.Directory.Ldap.LdapConnection (package Novell.Directory.Ldap.NETStandard, not
// served by the package registry here): the calls of Services/LdapService (connect, bind, subtree
// search), handed on to System.DirectoryServices.Protocols, which speaks LDAP v3 to the directory server.
using System;
using System.DirectoryServices.Protocols;
using System.Linq;
using System.Net;

namespace Novell.Directory.Ldap
{
    public class LdapConnection : ILdapConnection
    {
        public const int SearchScopeBase = 0;
        public const int SearchScopeOne = 1;
        public const int SearchScopeSub = 2;

        private System.DirectoryServices.Protocols.LdapConnection _connection;

        /// <summary>Use LDAPS (TLS from the start) for the next Connect.</summary>
        public bool SecureSocketLayer { get; set; }

        public bool Connected => _connection != null;

        public void Connect(string host, int port)
        {
            _connection = new System.DirectoryServices.Protocols.LdapConnection(new LdapDirectoryIdentifier(host, port));
            _connection.SessionOptions.ProtocolVersion = 3;
            _connection.SessionOptions.SecureSocketLayer = SecureSocketLayer;
            _connection.AuthType = AuthType.Basic;
        }

        /// <summary>Simple bind with a distinguished name (or user name) and password.</summary>
        public void Bind(string dn, string passwd)
        {
            if (_connection == null)
            {
                throw new LdapException("Not connected");
            }

            try
            {
                _connection.Bind(new NetworkCredential(dn, passwd));
            }
            catch (DirectoryException e)
            {
                throw new LdapException(e.Message, e);
            }
        }

        /// <summary>
        /// Runs the search and hands back its entries, one LdapSearchResult per getResponse call.
        /// </summary>
        public LdapSearchQueue Search(string @base, int scope, string filter, string[] attrs, bool typesOnly)
        {
            if (_connection == null)
            {
                throw new LdapException("Not connected");
            }

            var request = new SearchRequest(@base, filter, (System.DirectoryServices.Protocols.SearchScope)scope, attrs)
            {
                TypesOnly = typesOnly
            };

            try
            {
                var response = (SearchResponse)_connection.SendRequest(request);
                var results = response.Entries.Cast<SearchResultEntry>()
                    .Select(entry => (LdapMessage)new LdapSearchResult(new LdapEntry(entry.DistinguishedName,
                        new LdapAttributeSet(entry.Attributes.AttributeNames.Cast<string>()
                            .Select(name => new LdapAttribute(name,
                                entry.Attributes[name].GetValues(typeof(string)).Cast<string>().ToArray()))))));
                return new LdapSearchQueue(results);
            }
            catch (DirectoryException e)
            {
                throw new LdapException(e.Message, e);
            }
        }

        public void Disconnect()
        {
            _connection?.Dispose();
            _connection = null;
        }

        public void Dispose()
        {
            Disconnect();
        }
    }
}

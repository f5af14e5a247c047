/*
 * Posts a plain-text message to a user's Teams webhook when their tenant details have Teams
 * enabled. The webhook URL is stored encrypted per user. On each call it is decrypted with
 * CoreSettings into the _url field, and a JSON body holding only the text is posted to it.
 */
using atlas.Models;
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using System.Net.Http;
using Atlas.ServiceContracts;
using Atlas.Launcher;
using System.Text;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace atlas.Helpers
{ 
    public class TeamsMessageWriter
    {
        private string _url;
        private readonly HttpClient _client;
        private readonly IUserService userSvc;
        private readonly IOptions<CoreSettings> _coreSettings;
        private readonly ATLASDbContext context;

        public TeamsMessageWriter(ATLASDbContext context, IUserService userSvc, IOptions<CoreSettings> coreSettings)
        {
            _client = new HttpClient();
            this.context = context;
            this.userSvc = userSvc;
            _coreSettings = coreSettings;
              

        }
        public async Task WriteMessage(string message, string strUser)
        {

            var user = await userSvc.GetTenantDetailsByUserName(strUser);
            if (user.bTeams)
            { 
                try
                {
                    Encryptor enc = new Encryptor(_coreSettings.Value);
                    // Since _url is an instance field, it keeps the last decrypted address between
                    // calls; a decryption failure goes to the catch below and skips the post.
                    _url = enc.Decrypt(user.iTeamsURL);
                    var values = new
                    {
                        text = message
                    };
                    var json = JsonConvert.SerializeObject(values);
                    var httpcontent = new StringContent(json, Encoding.UTF8, "application/json");
                    // The response is discarded, so errors the webhook returns are not seen by the
                    // caller.
                    _ = await _client.PostAsync(_url, httpcontent);
                }
                catch (Exception )
                {
                }
            }
        }
    }
}

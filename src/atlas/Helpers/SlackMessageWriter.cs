/*
 * Posts a message to a user's configured Slack channel. The user's tenant details decide whether
 * Slack is enabled. The stored API key is decrypted with CoreSettings, and a JSON body with
 * channel and text is sent as a bearer-authenticated request. Any exception raised while
 * decrypting or posting is caught and not rethrown.
 */
using atlas.Models;
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using System.Net;
using System.Net.Http;
using Atlas.ServiceContracts;
using Atlas.Launcher;
using System.Text;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace atlas.Helpers
{
    public class SlackMessageWriter
    {
        private readonly string _url = "https://slack.com/api/chat.postMessage";
        private readonly HttpClient _client;
        private string _token;
        private readonly IUserService userSvc;
        private readonly ATLASDbContext context;
        private readonly CoreSettings CoreSettings;
        public SlackMessageWriter(ATLASDbContext context, IUserService userSvc, IOptions<CoreSettings> coreSettings)
        {
            _client = new HttpClient();
            this.context = context;
            this.userSvc = userSvc;
            CoreSettings = coreSettings.Value;
        }
        public async Task WriteMessage(string message, string strUser)
        {

            var user = await userSvc.GetTenantDetailsByUserName(strUser); 
            if (user.bSlack)
            {
                try
                {
                    Encryptor enc = new Encryptor(CoreSettings);
                    _token = enc.Decrypt(user.iSlackAPIKey);

                    // The token is set on the instance's client default headers, so it stays on
                    // every later request made through this writer until the next call replaces
                    // it.
                    _client.DefaultRequestHeaders.Authorization =
                             new AuthenticationHeaderValue("Bearer", _token);
                    var values = new
                    {
                        channel = user.iSlackChannel,
                        text = message

                    };
                    var json = JsonConvert.SerializeObject(values);
                    var httpcontent = new StringContent(json, Encoding.UTF8, "application/json");
                    // The response is discarded, so a non-success status never reaches the caller.
                    _ = await _client.PostAsync(_url, httpcontent);
                }
                catch (Exception)
                {
                }
            }
        }

    }
}

using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using VelriNia.Common.Log;
using VelriNia.Manager.Reporting;

namespace VelriNia.Manager.Freshdesk
{
    /// <summary>
    /// Files a ticket through the Freshdesk REST API (v2): one multipart POST to api/v2/tickets with
    /// the requester's e-mail, subject, description, status, priority, responder, type, the app
    /// version as a tag and the attachments, authenticated with the API key. A refusal throws.
    /// </summary>
    public class FreshdeskClient
    {
        private const string ApiKey = "YOUR_FRESHDESK_API_KEY";
        private const int PriorityMedium = 2;

        /// <summary>
        /// The helpdesk's base URL: the appSettings value "FreshdeskUrl" of the running program's
        /// config, else the helpdesk's own. A run or test may point it at a local stand-in.
        /// </summary>
        public static string Url { get; set; } = System.Configuration.ConfigurationManager.AppSettings["FreshdeskUrl"] ?? "https://YOUR_FRESHDESK_DOMAIN.freshdesk.com/";

        public void PostTicket(FreshdeskTicket ticket)
        {
            if (ticket == null)
            {
                throw new ArgumentNullException(nameof(ticket));
            }

            using (var httpClient = new HttpClient())
            using (var content = new MultipartFormDataContent())
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(ApiKey + ":X")));
                content.Add(new StringContent(ticket.UserEmail ?? string.Empty), "email");
                content.Add(new StringContent(ticket.Subject ?? string.Empty), "subject");
                content.Add(new StringContent(ticket.Description ?? string.Empty), "description");
                content.Add(new StringContent(((int)ticket.Status).ToString()), "status");
                content.Add(new StringContent(PriorityMedium.ToString()), "priority");
                content.Add(new StringContent(ticket.ResponderId.ToString()), "responder_id");
                content.Add(new StringContent(ticket.TypeOfProblem.GetStringValue() ?? string.Empty), "type");
                if (!string.IsNullOrWhiteSpace(ticket.AppVersion))
                {
                    content.Add(new StringContent(ticket.AppVersion), "tags[]");
                }
                if (ticket.Attachments != null)
                {
                    foreach (var attachment in ticket.Attachments)
                    {
                        var file = new ByteArrayContent(attachment.AttachmentBody ?? new byte[0]);
                        file.Headers.ContentType = new MediaTypeHeaderValue(attachment.AttachmentBodyMimeType);
                        content.Add(file, "attachments[]", attachment.FileName);
                    }
                }

                using (var response = httpClient.PostAsync(Url + "api/v2/tickets", content).GetAwaiter().GetResult())
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        var answer = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        Log.Error("FreshdeskClient.PostTicket(FreshdeskTicket) => Status code: " + (int)response.StatusCode + ", answer: " + answer, null);
                        response.EnsureSuccessStatusCode();
                    }
                }
            }
        }
    }
}

/*
 * Support-ticket sender contract; PostTicket is synchronous and hands no result back.
 */
using System.Net.Http;
using System.Net.Http.Headers;

namespace VelriNia.Manager.Reporting.Core
{
    public interface ISupportClient
    {
        void PostTicket(SupportTicket ticket);
    }
}

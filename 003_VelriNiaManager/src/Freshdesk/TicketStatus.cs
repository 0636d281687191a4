/*
 * Ticket states numbered explicitly from 2 to 5; no member has the value 0, which is the enum's
 * default.
 */
namespace VelriNia.Manager.Freshdesk
{
    public enum TicketStatus
    {
        Open = 2,
        Pending = 3,
        Resolved = 4,
        Closed = 5,
    }
}

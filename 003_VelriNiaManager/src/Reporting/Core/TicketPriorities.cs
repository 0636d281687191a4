/*
 * Ticket priorities ranked 1 to 4 from Low to Urgent; the value 0 has no name.
 */
namespace VelriNia.Manager.Reporting.Core
{
    public enum TicketPriorities
    {
        Low = 1,
        Medium = 2,
        High = 3,
        Urgent = 4
    }
}

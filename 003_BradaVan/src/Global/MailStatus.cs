/*
 * Lists the states of sending a mail, from idle to sent, failed or cancelled.
 */
namespace BradaVan.Global
{
    public enum MailStatus
    {
        Idle = 0,
        Sending = 1,
        Sent = 2,
        Error = 3,
        Cancelled = 4,
    }
}

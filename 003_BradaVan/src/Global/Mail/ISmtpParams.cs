/*
 * Declares read-only SMTP settings: server, port, credentials, SSL switch and sender.
 */
using System.Net.Mail;

namespace BradaVan.Global.Mail
{
	public interface ISmtpParams
	{
		string ServerName { get; }
		int ServerPort { get; }
		string User { get; }
		string Password { get; }
		bool IsSslEnable { get; }
		string Sender { get; }
	}
}

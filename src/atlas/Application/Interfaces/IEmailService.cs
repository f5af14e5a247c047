namespace Atlas.Application.Interfaces
{
	/// <summary> Application service to send emails. </summary>
	public interface IEmailService
	{
		/// <summary>
		/// Send emails to the specified recipients
		/// </summary>
		/// <param name="email"></param>
		/// <param name="strUser"></param>
		/// <param name="cancellationToken"></param>
		/// <returns></returns>
		Task<string> Send(atlas.Models.Email email, string strUser, CancellationToken cancellationToken = default);

		/// <summary>
		/// Send emails to the specified recipients
		/// </summary>
		/// <param name="email"></param>
		/// <param name="strUser"></param>
		/// <param name="cancellationToken"></param>
		/// <returns></returns>
		Task<string> Send(Application.Models.EmailCreateModel email, string strUser, CancellationToken cancellationToken = default);
	}
}

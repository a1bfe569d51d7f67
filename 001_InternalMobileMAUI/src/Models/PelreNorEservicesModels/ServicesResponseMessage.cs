/*
 * Wraps a service call's outcome (message, key and HTTP status) and exposes only an error flag.
 */
using System.Net;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
	public class ServicesResponseMessage
	{
		string _SMessage = null;
		string _KeyId = null;

		public string Message { set { _SMessage = value; } }
		public string KeyId { set { _KeyId = value; } }

		/// <summary>
		/// True for any KeyId other than "0", including null when KeyId was never set.
		/// </summary>
		public bool HasError { get { return _KeyId != "0"; } }

		HttpStatusCode _eServiceStatusCode;
		public HttpStatusCode ServiceStatusCode { set { _eServiceStatusCode = value; } }
	}
}

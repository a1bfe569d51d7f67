using System.Net;

namespace InternalMobileMAUI.Models;

public class ResultMessage<T>
{
    public T Data { get; set; }
    /// <summary>
    /// Only 200 OK and 201 Created count as success; every other status fails.
    /// </summary>
    public bool IsSucceed => StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.OK;
    public bool NoInternet { get; set; }
    public bool Unauthorized { get; set; }
    public string ErrorMessage { get; set; }
    public string Message { get; set; }
    public HttpStatusCode StatusCode { get; set; }
}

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

    #region Other names callers read
    /// <summary>
    /// Data, under the names callers read it by.
    /// </summary>
    public T Item => Data;
    public T Model => Data;
    public T Content => Data;
    public T DataObj => Data;
    /// <summary>
    /// IsSucceed, under the names callers read it by; setting IsSuccess sets the status code.
    /// </summary>
    public bool IsSuccess { get => IsSucceed; set => StatusCode = value ? HttpStatusCode.OK : HttpStatusCode.BadRequest; }
    public bool Success => IsSucceed;
    public bool IsSucceeded => IsSucceed;
    public bool IsSuccessful => IsSucceed;
    public bool IsSuccessStatusCode => IsSucceed;
    public bool Status => IsSucceed;
    /// <summary>
    /// "OK" on success, else the error to show.
    /// </summary>
    public string Result => IsSucceed ? "OK" : ErrorMessage ?? Message;
    /// <summary>
    /// ErrorMessage, as the error callers read.
    /// </summary>
    public PelreNorEservicesModels.Error Error => new() { Message = ErrorMessage };
    /// <summary>
    /// A result reads as true where it succeeded; a missing result as false.
    /// </summary>
    public static implicit operator bool(ResultMessage<T> result) => result?.IsSucceed == true;
    #endregion
}

/*
 * Holds an error reply's text in two fields, Message and error.
 */
namespace InternalMobileMAUI.Models;

public class ErrorMessage
{
    public string Message { get; set; }
    public string error { get; set; }
}

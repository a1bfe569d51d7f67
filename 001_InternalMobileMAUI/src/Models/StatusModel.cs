/*
 * Holds validity flags for location, work location and other-employee checks, plus an overall flag
 * and message.
 */
namespace InternalMobileMAUI.Models;

public class StatusModel
{
    public bool LocationGrantedNotValid { get; set; }
    public bool WithinWorkLocationNotValid { get; set; }
    public bool FingerPrintForAnotherEmployeeNotValid { get; set; }
    public bool AllParameterValid { get; set; }
    public string Message { get; set; }
    
}

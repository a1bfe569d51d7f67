namespace InternalMobileMAUI.Models;

/// <summary>
/// Where a request stands in its service's procedure: the action the user may take next ("save",
/// "approve"…) and the values the form was given (the chosen type).
/// </summary>
public class ProcedureAction
{
    public string Action { get; set; }
    public string InputValues { get; set; }
}

/// <summary>
/// The records of an entity, as JSON (EntitiesInfo).
/// </summary>
public class EntityInfo
{
    public string EntitiesInfo { get; set; }
}

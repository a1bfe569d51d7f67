namespace InternalMobileMAUI.Enums
{
    /// <summary>
    /// The kinds of support tickets, numbered as ServiceRequestCode.
    /// </summary>
    public enum ServiceType
    {
        TechnicalSupport = ServiceRequestCode.TechnicalSupport,
        ManagementSupport = ServiceRequestCode.ManagementSupport,
    }
}

namespace InternalMobileMAUI.Services;

/// <summary>
/// Technical and management support tickets, served by one service.
/// </summary>
public interface ITechnical_Management_SupportService : ITechnical, IManagement
{
}

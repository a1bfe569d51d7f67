using InternalMobileMAUI.Models.PelreNorEservicesModels;

namespace InternalMobileMAUI.Models;

/// <summary>
/// What the support team sends about a ticket: its kind and the ticket of that kind.
/// </summary>
public class technicalData
{
    public bool isTechnical { get; set; }
    public bool IsManagment { get; set; }
    public ManagementSupportTicketView ManagementTicket { get; set; }
    public TechnicalSupportTicketView Technicalticket { get; set; }
}

/*
 * Ticket with an id, a description and a subcategory id, all write-only from outside.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

public class Ticket
{
    public int TicketId { private get; set; }
    public string TicketDescription { private get; set; }
    public int SubCategoryId { private get; set; }
}

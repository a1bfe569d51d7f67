/*
 * Message header values whose getters are private, so outside code can write them but not read
 * them.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
public class Header
{
    public string timestamp { private get; set; }
    public string source { private get; set; }
    public int code { private get; set; }
    public string pvuser { private get; set; }
    public string versionNo { private get; set; }
}

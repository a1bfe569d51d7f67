/*
 * A flat row of id, name and enabled flag; unlike its neighbours it has no [Serializable]
 * attribute and no navigation properties.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
public class GetLookups_Result
{
    public int Id
    {
        get;
        set;
    } = default!;

    public string Name
    {
        get;
        set;
    } = default!;

    public bool IsEnabled
    {
        get;
        set;
    } = default!;

}

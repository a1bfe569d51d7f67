/*
 * Annotation kinds numbered 1 to 8; 0, the default, names no member.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels;
public enum AnnotationType
{
    General = 1,
    CallFromMoballeg = 2,
    MissedCall = 3,
    Assign = 4,
    Edit = 5,
    ChangeStatus = 6,
    Close = 7,
    CaseMahdar = 8
}

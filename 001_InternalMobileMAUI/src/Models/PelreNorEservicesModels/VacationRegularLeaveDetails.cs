/*
 * Describes one regular leave: start, end, postponed and return-to-work dates as strings, a
 * nullable period, status and request status, and the chosen substitutes. Every property is
 * set-only and uses an expression-bodied setter.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

[Serializable]
public class VacationRegularLeaveDetails
{
    private string _StartDate;

    public string StartDate
    {
        set => _StartDate = value;
    }

    private string _EndDate;

    public string EndDate
    {
        set => _EndDate = value;
    }

    private string _PostPonedDate;

    public string PostPonedDate
    {
        set => _PostPonedDate = value;
    }

    private string _returnToWorkDate;

    public string ReturnToWorkDate
    {
        set => _returnToWorkDate = value;
    }

    /// <summary>
    /// Nullable, so null stays distinct from a zero-length period.
    /// </summary>
    private decimal? _Period;

    public decimal? Period
    {
        set => _Period = value;
    }

    private string _status;

    public string Status
    {
        set => _status = value;
    }

    private string _RequestStatus;

    public string RequestStatus
    {
        set => _RequestStatus = value;
    }

    /// <summary>
    /// Null until selectedEmpList is assigned; the setter stores a reference to the given list, not
    /// a copy of it.
    /// </summary>
    private List<VacationSelectedSubtituteEmp> _selectedEmpList;

    public List<VacationSelectedSubtituteEmp> selectedEmpList
    {
        set => _selectedEmpList = value;
    }
}

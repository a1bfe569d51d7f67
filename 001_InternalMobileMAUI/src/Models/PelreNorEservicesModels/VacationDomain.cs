/*
 * Gathers the data of one vacation for an employee: vacation number, employee name, position, fax
 * number, direct manager and workplace, start and end dates, duration and return-to-work date, all
 * as strings, plus lists of chosen substitutes and deducted balances.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

/// <summary>
/// Marks the type for .NET runtime serialization, which works on its fields, private and public
/// alike.
/// </summary>
[Serializable]
public class VacationDomain
{
    private string _VacationNO;
    public string VacationNO
    {
        set
        {
            _VacationNO = value;
        }
    }

    private string _EmpName;
    public string EmpName
    {
        set
        {
            _EmpName = value;
        }
    }

    private string _EmpPosition;
    public string EmpPosition
    {
        set
        {
            _EmpPosition = value;
        }
    }

    private string _EmpFaxNo;
    public string EmpFaxNo
    {
        set
        {
            _EmpFaxNo = value;
        }
    }

    private string _EmpDirectManager;
    public string EmpDirectManager
    {
        set
        {
            _EmpDirectManager = value;
        }
    }

    private string _EmpWorkPlace;
    public string EmpWorkPlace
    {
        set
        {
            _EmpWorkPlace = value;
        }
    }

    private string _VacationStartDate;
    public string VacationStartDate
    {
        set
        {
            _VacationStartDate = value;
        }
    }


    private string _VacationEndDate;
    public string VacationEndDate
    {
        set
        {
            _VacationEndDate = value;
        }
    }

    /// <summary>
    /// Duration is text, so it is neither checked against nor computed from the start and end
    /// dates.
    /// </summary>
    private string _VacationDuration;
    public string VacationDuration
    {
        set
        {
            _VacationDuration = value;
        }
    }

    private string _ReturnToWorkDate;
    public string ReturnToWorkDate
    {
        set
        {
            _ReturnToWorkDate = value;
        }
    }

    /// <summary>
    /// Public fields with no initializer, so both stay null until a caller assigns a list.
    /// </summary>
    public List<VacationSelectedSubtituteEmp> SelectedSubtitutesEmp;
    public List<VacationBalance> deductedVacstionBalance;
}

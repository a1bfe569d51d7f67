using System;
using System.Collections.Generic;
using System.Globalization;

namespace InternalMobileMAUI.Models;

public class Tamim
{
    public int ID { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public DateTime Created { get; set; }
    public List<string> Images { get; set; }
    /// <summary>
    /// Day has no zero padding: the 5th gives "5".
    /// </summary>
    public string Day => Created.Day.ToString();
    /// <summary>
    /// Invariant culture keeps month abbreviations English, e.g. "Mar", whatever the device
    /// language.
    /// </summary>
    public string Month => Created.ToString("MMM", CultureInfo.InvariantCulture);
    public string Year => Created.ToString("yyyy", CultureInfo.InvariantCulture);
    public string CreatedHijri { get; set; }
}

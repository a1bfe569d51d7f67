/*
 * Holds an item's title, description, images and creation time, and derives day, month and year
 * strings from Created.
 */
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
    /// Not zero-padded, so day 5 gives "5".
    /// </summary>
    public string Day => Created.Day.ToString();
    /// <summary>
    /// The invariant culture keeps the abbreviation English, e.g. "Mar", whatever the device
    /// culture.
    /// </summary>
    public string Month => Created.ToString("MMM", CultureInfo.InvariantCulture);
    public string Year => Created.ToString("yyyy", CultureInfo.InvariantCulture);
    public string CreatedHijri { get; set; }

    /// <summary>
    /// TitleDesc is Title, HijriDate CreatedHijri and ImageUrl the Images.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public string TitleDesc { get => Title; set => Title = value; }
    /// <summary>
    /// Ignored in JSON so the same value isn't written twice.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public string HijriDate { get => CreatedHijri; set => CreatedHijri = value; }
    [Newtonsoft.Json.JsonIgnore]
    public List<string> ImageUrl { get => Images; set => Images = value; }
}

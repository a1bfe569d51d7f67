/*
 * Data type lookup row with id, text and Enable flag; DigitalContents starts empty instead of
 * null.
 */
using System;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels;

[Serializable]
public class DigitalContentDataTypeLookup
{
    public int Id { get; set; }

    public string DataType { get; set; }

    public bool Enable { get; set; }

    public virtual ICollection<DigitalContent> DigitalContents { get; set; } = new List<DigitalContent>();
}

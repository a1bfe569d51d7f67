/*
 * Holds a status flag and a PVStructure list, both setter-only, such as for filling from JSON.
 */
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using System.Collections.Generic;

namespace InternalMobileMAUI.Models
{
   public class Department
    {
        bool _status;
        List<PVStructure> _data;
        public bool staus { set => _status = value; }
        public List<PVStructure> data { set => _data = value; }
    }
}

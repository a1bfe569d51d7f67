/*
 * Stores hour ranges for one service code, split into normal, moderate and late bands, each with a
 * nullable minimum and maximum, plus two references to other ServiceLateDuration objects. All
 * properties have only setters, so the class accepts values but exposes none through them.
 */
namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class ServiceLateDuration
    {
        private int id;
        private System.Nullable<int> serviceCode;
        /// <summary>
        /// Each bound is nullable, so a band may have one or both ends missing; nothing here checks
        /// that a minimum is not above its maximum or that bands do not overlap, so NormalMaxHour
        /// 24 with ModerateMinHour 12 is accepted as given.
        /// </summary>
        private System.Nullable<int> normalMinHour;
        private System.Nullable<int> normalMaxHour;
        private System.Nullable<int> moderateMinHour;
        private System.Nullable<int> moderateMaxHour;
        private System.Nullable<int> lateMinHour;
        private System.Nullable<int> lateMaxHour;
        private ServiceLateDuration serviceLateDuration1;
        private ServiceLateDuration serviceLateDuration2;

        public int ID
        {
            set => id = value;
        }
        
        public System.Nullable<int> ServiceCode
        {
            set => serviceCode = value;
        }
        
        public System.Nullable<int> NormalMinHour
        {
            set => normalMinHour = value;
        }
        
        public System.Nullable<int> NormalMaxHour
        {
            set => normalMaxHour = value;
        }
        
        public System.Nullable<int> ModerateMinHour
        {
            set => moderateMinHour = value;
        }
        
        public System.Nullable<int> ModerateMaxHour
        {
            set => moderateMaxHour = value;
        }
        
        public System.Nullable<int> LateMinHour
        {
            set => lateMinHour = value;
        }
        
        public System.Nullable<int> LateMaxHour
        {
            set => lateMaxHour = value;
        }

        public virtual ServiceLateDuration ServiceLateDuration1
        {
            set => serviceLateDuration1 = value;
        }

        public virtual ServiceLateDuration ServiceLateDuration2
        {
            set => serviceLateDuration2 = value;
        }
    }
}

/*
 * Holds asset records: Asset keeps three string values, and Assets wraps a list of them. Every
 * property here is set-only, so values are stored into private fields without a public getter.
 */
using System.Collections.Generic;

namespace InternalMobileMAUI.Models.PelreNorEservicesModels
{
    public class Asset
    {
        private string _itemCode;
        public string ItemCode
        {
            set
            {
                _itemCode = value;
            }
        }
        private string _assetno;
        public string AssetNo
        {
            set
            {
                _assetno = value;
            }
        }

        private string _locked;
        public string Locked
        {
            set
            {
                _locked = value;
            }
        }

    }
    public class Assets
    {
        /// <summary>
        /// Stays null until the Asset property is assigned.
        /// </summary>
        private List<Asset> _data;
        public Assets()
        {

        }
        public List<Asset> Asset
        {
            set
            {
                _data = value;
            }
        }
    }
}

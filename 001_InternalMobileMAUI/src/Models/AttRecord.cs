/*
 * Describes one attachment record, stored as a file in app data, with its bytes, its Base64 text
 * or its image. Most fields can only be set, which lets Json.NET fill them when a record is read
 * without writing them back out. The Record region gives several other names to those same fields,
 * each marked JsonIgnore. Getimage turns the stored file name into an ImageSource.
 */
using System.IO;
using System.Threading.Tasks;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Microsoft.Maui.Controls;

namespace InternalMobileMAUI.Models
{
    public class AttRecord
    {
        string id;
        bool status;
        string contentType;
        byte[] attachBits;
        Stream imageStream;
        /// <summary>
        /// Public field behind both Image and File, so assigning any of the three changes the same
        /// value.
        /// </summary>
        public ImageSource image;
        string content;
        string imageName;
        string fullPath;
        string appId;

        /// <summary>
        /// Setter-only: Json.NET can fill Id when reading a record, but never writes it out because
        /// there is no getter.
        /// </summary>
        public string Id { set { id = value; } }

        public bool CanDelete
        {
            get;
        }
        public bool CanView
        {
            get;
        }
        public bool Status { set { status = value; } }
        public string ContentType { set { contentType = value; } }

        public byte[] AttachBits { set { attachBits = value; } }
        public Stream ImageStream { set { imageStream = value; } }

        public ImageSource Image { get { return image; } set { image = value; } }

        public string Content { set { content = value; } }
        public string ImageName { set { imageName = value; } }
        public string FullPath { set { fullPath = value; } }
        public string appID { set { appId = value; } }

        #region Record
        /// <summary>
        /// Name, FileName and AttRecName are ImageName; Base64 and ImgBase64 the Content; FileType
        /// the ContentType; BinaryData the AttachBits; File the Image; AttRecDecription the
        /// Description.
        /// </summary>
        [JsonIgnore]
        public string Name { get => imageName; set => imageName = value; }
        [JsonIgnore]
        public string FileName { get => imageName; set => imageName = value; }
        [JsonIgnore]
        public string AttRecName { get => imageName; set => imageName = value; }
        [JsonIgnore]
        public string Base64 { get => content; set => content = value; }
        [JsonIgnore]
        public string ImgBase64 { get => content; set => content = value; }
        [JsonIgnore]
        public string FileType { get => contentType; set => contentType = value; }
        [JsonIgnore]
        public byte[] BinaryData { get => attachBits; set => attachBits = value; }
        [JsonIgnore]
        public ImageSource File { get => image; set => image = value; }
        /// <summary>
        /// Alias of the Description property rather than of a field, so Description itself stays
        /// serialized while this name is skipped.
        /// </summary>
        [JsonIgnore]
        public string AttRecDecription { get => Description; set => Description = value; }
        /// <summary>
        /// Plain auto-properties with getters, so Json.NET both reads and writes these.
        /// </summary>
        public string Description { get; set; }
        public string Extension { get; set; }
        public int RecId { get; set; }
        public int RecGroup { get; set; }
        public string RecGroupText { get; set; }
        public string DocNo { get; set; }
        public string RecordState { get; set; }
        public bool DeleteSource { get; set; }
        #endregion


        /// <summary>
        /// Builds a lazily opened image source for the file named by imageName in the app data
        /// folder.
        /// </summary>
        async  Task<Microsoft.Maui.Controls.ImageSource>  Getimage()
        {
            // For example, imageName "a.jpg" gives AppDataDirectory + "/a.jpg".
            string file = FileSystem.AppDataDirectory + "/" + this.imageName;

            // The stream factory runs each time the source is loaded, so a missing file fails
            // then, not when this method returns.
            return  ImageSource.FromStream(() => System.IO.File.Open(file, FileMode.Open));
        }
    }
}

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
        public ImageSource image;
        string content;
        string imageName;
        string fullPath;
        string appId;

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

        public ImageSource Image { get { return image; } }

        public string Content { set { content = value; } }
        public string ImageName { set { imageName = value; } }
        public string FullPath { set { fullPath = value; } }
        public string appID { set { appId = value; } }


        async  Task<Microsoft.Maui.Controls.ImageSource>  Getimage()
        {
            string file = FileSystem.AppDataDirectory + "/" + this.imageName;

            return  ImageSource.FromStream(() => System.IO.File.Open(file, FileMode.Open));
        }
    }
}

using System.ComponentModel;

namespace InternalMobileMAUI.Models
{
    public class ZentelinAttRecord : INotifyPropertyChanged
    {
        public string Id { get; set; } = null!;
        public string ContentType { get; set; } = null!;
        public byte[] AttachBits { get; set; } = null!;
        public Stream ImageStream { get; set; } = null!;
        public ImageSource Image { get; set; } = null!;
        public string Content { get; set; } = null!;
        public string ImageName { get; set; } = null!;
        public string FullPath { get; set; } = null!;

        public event PropertyChangedEventHandler? PropertyChanged;
        private void OnPropertyCahanged(string propertyName) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Saves the attachment under path with ImageName and returns an ImageSource for that file.
        /// A numeric Id is streamed through AttachmentProxy, and any other Id uses AttachBits.
        /// </summary>
        public async Task<ImageSource> GetImageSrcAsync(string path)
        {
            int attachmentID;
            Stream imgStream;

            // Build path
            string file = Path.Combine(path, ImageName);

            // CreateNew throws when the file already exists, and every exception here is
            // swallowed. An earlier cached copy is therefore kept and shown as it is.
            // A copy broken off midway is removed, so the next call fetches it again.
            bool cached = File.Exists(file);
            try
            {
                    // Get stream
                    if (int.TryParse(Id, out attachmentID))
                        imgStream = new AttachmentProxy(attachmentID);
                    else
                        imgStream = new MemoryStream(AttachBits);

                    // Save image to device for caching
                    using (FileStream stream = new FileStream(file, FileMode.CreateNew, FileAccess.Write))
                    {
                        await imgStream.CopyToAsync(stream);
                    }
            }
            catch (Exception ex)
            {
                if (!cached && File.Exists(file))
                    File.Delete(file);
            }

            // Create ImageSource from file
            return ImageSource.FromFile(file);
        }
    }
}

/*
 * Lists the attachments of the Zentelin passed under the "zentelin" navigation key and opens one
 * when tapped. Records turns its Attachement list into ZentelinAttRecord rows, and Initialize
 * splits their names by content type into image and PDF lists. Open fetches the content through
 * IZentelinService and either hands it to an image callback or writes it to the cache directory
 * and launches the platform viewer. Records and Open are internal static, so
 * ZentelinExplainPageViewModel uses them too.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;
using System.Collections.ObjectModel;

namespace InternalMobileMAUI.ViewModels
{
    /// <summary>
    /// Lists an achievement request's attachments. Images and PDFs are kept as strings in separate
    /// collections, apart from the ZentelinAttRecord list.
    /// </summary>
    public class ZentelinAttachementPageViewModel : ViewModelBase, IInitialize
    {
        private readonly IZentelinService zentelinService;
        private Zentelin _zentelinData;
        private ObservableCollection<string> _zentelinImages;
        private ObservableCollection<string> _zentelinPdfs;
        private ObservableCollection<ZentelinAttRecord> _attachmentList;
        private DelegateCommand<ZentelinAttRecord> _viewAttachmentCommand;

        public ZentelinAttachementPageViewModel()
        {
            ViewAttachmentCommand = new DelegateCommand<ZentelinAttRecord>(ViewAttachment);
        }

        public void Initialize(INavigationParameters parameters)
        {
            ZentelinData = parameters.GetValue<Zentelin>("zentelin");
            // Records gives an empty collection when the Zentelin or its attachment list is null,
            // so both filters below still have a collection to read.
            AttachmentList = Records(_zentelinData);
            Zentelin_Images = new(_attachmentList.Where(a => !IsPdf(a)).Select(a => a.ImageName));
            Zentelin_Pdfs = new(_attachmentList.Where(IsPdf).Select(a => a.ImageName));
        }

        /// <summary>
        /// Exact, case-sensitive match; any other content type, including a differently cased PDF
        /// type, is handled as an image here and gets a .png name in Records.
        /// </summary>
        private static bool IsPdf(ZentelinAttRecord item) => item.ContentType == "application/pdf";

        /// <summary>
        /// The document's attachments, named by id and type (9002.pdf).
        /// </summary>
        internal static ObservableCollection<ZentelinAttRecord> Records(Zentelin zentelin) => new(zentelin?.Attachement?.Select(a => new ZentelinAttRecord
        {
            Id = a.AttachmentID.ToString(),
            ContentType = a.ContentType,
            ImageName = a.AttachmentID + (a.ContentType == "application/pdf" ? ".pdf" : ".png"),
        }) ?? []);

        /// <summary>
        /// Fetches the attachment: an image is shown large, a PDF is opened as a file.
        /// </summary>
        internal static async Task Open(IZentelinService service, ZentelinAttRecord item, Action<string> showImage)
        {
            // The content arrives as a string and is passed to showImage unchanged for images.
            var content = await service.GetZentelinAttachment(item.Id);
            if (!IsPdf(item))
            {
                showImage(content);
                return;
            }
            // The file name is the record's ImageName, so opening the same attachment again writes
            // the same cache file; the path is kept on the record.
            item.FullPath = Path.Combine(FileSystem.CacheDirectory, item.ImageName);
            // PDF content is decoded from Base64 here; text that is not valid Base64 makes
            // Convert.FromBase64String throw a FormatException.
            await File.WriteAllBytesAsync(item.FullPath, Convert.FromBase64String(content));
            // ImageName serves as the request's title and the written cache file is handed to the
            // viewer.
            await Launcher.OpenAsync(new OpenFileRequest(item.ImageName, new ReadOnlyFile(item.FullPath)));
        }

        public Zentelin ZentelinData
        {
            get => _zentelinData;
            set => SetProperty(ref _zentelinData, value);
        }

        public ObservableCollection<string> Zentelin_Images
        {
            get => _zentelinImages;
            set => SetProperty(ref _zentelinImages, value);
        }

        public ObservableCollection<string> Zentelin_Pdfs
        {
            get => _zentelinPdfs;
            set => SetProperty(ref _zentelinPdfs, value);
        }

        public ObservableCollection<ZentelinAttRecord> AttachmentList
        {
            get => _attachmentList;
            set => SetProperty(ref _attachmentList, value);
        }
        
        /// <summary>
        /// Get-only, so it can be assigned only in a constructor. Its parameter is the
        /// ZentelinAttRecord to open.
        /// </summary>
        public DelegateCommand<ZentelinAttRecord> ViewAttachmentCommand { get; }

        private async void ViewAttachment(ZentelinAttRecord item)
        {
            // Passes ShowImage as the callback that receives an image's content.
            await Open(zentelinService, item, ShowImage);
        }
    }
}

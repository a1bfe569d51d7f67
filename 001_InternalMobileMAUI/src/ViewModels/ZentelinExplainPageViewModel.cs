/*
 * Shows the Zentelin passed under the "zentelin" navigation key with its attachments. It builds
 * the rows with ZentelinAttachementPageViewModel.Records and opens an image or PDF with that
 * class's Open. HasAttach tells the page whether there is any row. Unlike the attachment page,
 * Initialize here leaves the image and PDF name lists unfilled.
 */
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;
using System.Collections.ObjectModel;

namespace InternalMobileMAUI.ViewModels
{
    public class ZentelinExplainPageViewModel : ViewModelBase, IInitialize
    {
        private const string ERROR_ID = "";
        private readonly IZentelinService zentelinService;

        private Zentelin _zentelinData;
        private ObservableCollection<string> _zentelinImages;
        private ObservableCollection<string> _zentelinPdfs;
        private ObservableCollection<ZentelinAttRecord> _attachmentList;
        private bool _hasAttach;
        private DelegateCommand<ZentelinAttRecord> _viewAttachmentCommand;

        public async void Initialize(INavigationParameters parameters)
        {
            ZentelinData = parameters.GetValue<Zentelin>("zentelin");
            // Empty rather than null when the Zentelin or its attachments are missing, so the
            // Count below always has a collection to read.
            AttachmentList = ZentelinAttachementPageViewModel.Records(_zentelinData);
            // Two attachments give true; none, or a missing list, gives false.
            HasAttach = _attachmentList.Count > 0;
        }

        public ZentelinExplainPageViewModel()
        {
            ViewAttachmentCommand = new DelegateCommand<ZentelinAttRecord>(ViewAttachment);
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

        public bool HasAttach
        {
            get => _hasAttach;
            set => SetProperty(ref _hasAttach, value);
        }

        /// <summary>
        /// Get-only, so it can be assigned only in a constructor. It receives the ZentelinAttRecord to
        /// open.
        /// </summary>
        public DelegateCommand<ZentelinAttRecord> ViewAttachmentCommand { get; }

        private void ShowImages()
        {
        }

        private async void ViewAttachment(ZentelinAttRecord item)
        {
            // Same path as the attachment page: fetch through the service, then ShowImage for an
            // image or a cache file and the viewer for a PDF.
            await ZentelinAttachementPageViewModel.Open(zentelinService, item, ShowImage);
        }
    }
}

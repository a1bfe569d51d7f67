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

        /// <summary>
        /// This is not async, so everything here finishes before Prism continues the navigation.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
        }

        public Zentelin ZentelinData
        {
            set => SetProperty(ref _zentelinData, value);
        }

        public ObservableCollection<string> Zentelin_Images
        {
            set => SetProperty(ref _zentelinImages, value);
        }

        public ObservableCollection<string> Zentelin_Pdfs
        {
            set => SetProperty(ref _zentelinPdfs, value);
        }

        public ObservableCollection<ZentelinAttRecord> AttachmentList
        {
            set => SetProperty(ref _attachmentList, value);
        }
        
        /// <summary>
        /// Get-only, so it can be assigned only in a constructor. Its parameter is the
        /// ZentelinAttRecord to open.
        /// </summary>
        public DelegateCommand<ZentelinAttRecord> ViewAttachmentCommand { get; }

        private async void ViewAttachment(ZentelinAttRecord item)
        {
        }
    }
}

/*
 * Backs the salary certificate page. Initialize either loads an existing request (when ViewModel
 * is "Yes" and VariablesExchanger.DataObj1 holds a model) or builds the page from a certificate
 * parameter, deriving the language name, report address, text direction and alignment from the
 * code "1". Showing the report submits the request, builds PdfPath from a template once the server
 * replies "Success", downloads the PDF into the cache and puts it in a WebView. Saving reads the
 * PdfPath built by that step, downloads the file again and writes it to the app's data folder
 * under a free name.
 */
using System;
using InternalMobileMAUI.Constants;
using InternalMobileMAUI.Models;
using InternalMobileMAUI.Models.PelreNorEservicesModels;
using InternalMobileMAUI.Services;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Net.Http.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using Microsoft.Maui;

namespace InternalMobileMAUI.ViewModels.ServiceRequests.SalaryCertificate
{
	public class NewSalaryCertificationPageViewModel : ViewModelBase,IInitialize
	{
        #region CMD 
        /// <summary>
        /// The four commands are created in the constructor.
        /// </summary>
        private DelegateCommand cmdNewRequest;
        public DelegateCommand CmdNewRequest
        {
            get => cmdNewRequest;
            set { SetProperty(ref cmdNewRequest, value); }
        }

        private DelegateCommand cmdShowReport;
        public DelegateCommand CmdShowReport
        {
            get => cmdShowReport;
            set { SetProperty(ref cmdShowReport, value); }
        }

        private DelegateCommand savePdfCommand;
        public DelegateCommand SavePdfCommand
        {
            get => savePdfCommand;
            set { SetProperty(ref savePdfCommand, value); }
        }

        private DelegateCommand closePdfCommand;
        public DelegateCommand ClosePdfCommand
        {
            get => closePdfCommand;
            set { SetProperty(ref closePdfCommand, value); }
        }

        /// <summary>
        /// Replaced by a new WebView after each successful report download.
        /// </summary>
        private WebView _webView;

        public WebView Webview
        {
            get => _webView;
            set { SetProperty(ref _webView, value); }
        }
        private string _pdfPath; 

        public string PdfPath
        {
            get => _pdfPath;
            set { SetProperty(ref _pdfPath, value); }
        }
        private InternalMobileMAUI.Services.ISalaryCertificationService _salaryCertificationService;
        private readonly InternalMobileMAUI.Services.ISalaryCertificationService salaryCertificationService;


        private SalaryCertificationModel certifcate;
        public SalaryCertificationModel Certifcate
        {
            get => certifcate;
            set { SetProperty(ref certifcate, value); }
        }

        private bool showPdf;
        public bool ShowPdf
        {
            get => showPdf;
            set { SetProperty(ref showPdf, value); }
        }


        private string to;
        public string To
        {
            get => to;
            set { SetProperty(ref to, value); }
        }

        private string language;
        public string Language
        {
            get => language;
            set { SetProperty(ref language, value); }
        }


        private string reporturl;
        /// <summary>
        /// Each set also copies the ID into staticText.RequestIDForAttachment, so the newest value
        /// can be read outside this view model.
        /// </summary>
        public string RequestID
        {
            get => requestID;
            set 
            { 
                SetProperty(ref requestID, value);
                InternalMobileMAUI.Constants.staticText.RequestIDForAttachment = value;
            }
        }

        private string requestID;
        public string IDNo
        {
            get => idNo;
            set { SetProperty(ref idNo, value); }
        }

        private string idNo;
        public string ReportUrl
        {
            get => reporturl;
            set { SetProperty(ref reporturl, value); }
        }

        private bool isArabic;
        public bool IsArabic
        {
            get => isArabic;
            set { SetProperty(ref isArabic, value); }
        }

        /// <summary>
        /// True for every role except "User". IsVisible_Details below is its exact opposite.
        /// Neither raises a change, so they are only read when bound.
        /// </summary>
        public bool IsSubmitEnabled
        {
            get { return InternalMobileMAUI.Constants.staticValue.UserRole!="User"; }
        }


        public bool IsVisible_Details
        {
            get { return InternalMobileMAUI.Constants.staticValue.UserRole =="User"; }
        }


        private bool isVisible_NewRequest;
        public bool IsVisible_NewRequest
        {
            get => isVisible_NewRequest;
            set { SetProperty(ref isVisible_NewRequest, value); }
        }

        private FlowDirection flowDirection;
        /// <summary>
        /// Right to left for an Arabic certificate.
        /// </summary>
        public FlowDirection FlowDirection
        {
            get => flowDirection;
            set { SetProperty(ref flowDirection, value); }
        }

        private TextAlignment horizontalTextAligment;
        public TextAlignment HorizontalTextAligment
        {
            get => horizontalTextAligment;
            set { SetProperty(ref horizontalTextAligment, value); }
        }

		#endregion

        public NewSalaryCertificationPageViewModel()
        {
            CmdNewRequest = new DelegateCommand(CmdNewRequestExcute);
            CmdShowReport = new DelegateCommand(CmdShowReportExcute);
            SavePdfCommand = new DelegateCommand(SavePdfCommandExcute);
            ClosePdfCommand = new DelegateCommand(ClosePdfCommandExcute);
        }

		public void Initialize(INavigationParameters parameters)
		{
            // Does nothing more than show New Request when the ViewModel parameter is missing or
            // null.
            ExecuteWithLoader(async () =>
            {
                IsVisible_NewRequest = true;
                if (parameters.ContainsKey("ViewModel") && parameters["ViewModel"] != null)
                {
                    // A non-string value becomes null here and so takes the else branch, as does
                    // any string other than "Yes", such as "AddNew".
                    string ViewModelParameter = parameters["ViewModel"] as string;
                    if (ViewModelParameter == "Yes")
                    {
                        // If the shared object is not a SalaryCertificationModel, nothing is
                        // loaded.
                        if (VariablesExchanger.DataObj1 is SalaryCertificationModel)
                        {
                            SalaryCertificationModel pageValues = VariablesExchanger.DataObj1 as SalaryCertificationModel;

                            await GetDetails(pageValues.RequestID);

                        }

                    }

                    else
                    {
                        // Starts from an empty model when no certificate parameter is passed.
                        var pageValues = new SalaryCertificationModel();


						if (parameters.ContainsKey("certificate") && parameters["certificate"] is SalaryCertificationModel pageValuesFromParams)
						{
							pageValues = pageValuesFromParams;
						}

						IsVisible_NewRequest = true;
                        Certifcate = pageValues;
                        To = certifcate.To;
                        RequestID = certifcate.RequestID;
                        // Language holds the display name, while certifcate.Language keeps the
                        // code that the report and the PDF templates use.
                        Language = SetLanguage(certifcate.Language);
                        IDNo = certifcate.IDNo;

                        // Both report addresses get "EmpID=" plus the user name.
                        ReportUrl = (certifcate.Language == "1"
                        ? InternalMobileMAUI.Constants.staticText.ReportServerSalaryCertificationAR
                        : InternalMobileMAUI.Constants.staticText.ReportServerSalaryCertificationEN) + "EmpID=" + staticValue.UserName;


                        // Code "1" gives right-to-left text aligned to the end. Any other code
                        // gives left-to-right, centred text.
                        IsArabic = certifcate.Language == "1" ? true : false;
                        FlowDirection = isArabic ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
                        HorizontalTextAligment = isArabic ? TextAlignment.End : TextAlignment.Center;


                        ShowPdf = false;
                        // The report opens at once only when printPDF is a bool equal to true.
                        if (parameters.ContainsKey("printPDF") && parameters["printPDF"] is bool printPDF && printPDF == true)
                        {
                            ShowPdf = true;
                            CmdShowReportExcute();
                        }
                    }
                }
            });
        }


        #region New Request


        async void CmdShowReportExcute()
        {
            ExecuteWithLoader(async () =>
            {
                IsVisible_NewRequest = true;

                var SalaryIdentificationCertification = new SalaryIdentificationCertification()
                {
                    RequestID = certifcate.RequestID,
                    Email = staticValue.UserName,
                    To = certifcate.To,
                    IDNo = certifcate.IDNo,
                    Language = certifcate.Language,
                };

                // The user name is sent as the Email field.
                var result = await salaryCertificationService.NewRequest(new ServicesRequestMessage { Data = SalaryIdentificationCertification });
             

                // Only the exact message "Success" goes on to the PDF. Any other message shows a
                // dialog, and a null result or null message shows nothing.
                if (result != null && result.Message != null)
                {

                    if (result.Message != "Success")
                    {
                        await DisplayMessageResult(new ResultMessage<bool>
                        {
                            IsSuccess = false,
                            Message = result.Message
                        });
                        return;
                    }
                    else
                    {
						if (certifcate.Language == "1")
						{
							// Fills the RequestID, Language and Email placeholders of the template
							// for the chosen language.
							PdfPath = InternalMobileMAUI.Constants.staticText.ReportApiSalaryCertificationAR
								.Replace("####RequestID####", certifcate.RequestID)
								.Replace("####Language####", certifcate.Language.ToString())
								.Replace("####Email####", staticValue.UserName);
						}
						else
						{
							PdfPath = InternalMobileMAUI.Constants.staticText.ReportApiSalaryCertificationEN
								.Replace("####RequestID####", certifcate.RequestID)
								.Replace("####Language####", certifcate.Language.ToString())
								.Replace("####Email####", staticValue.UserName);
						}

						// Set before the download, so the PDF panel opens even when the download
						// returns null and no WebView is made.
						ShowPdf = true;


						byte[] pdfFile = await GetPdfFileFromReportServer(_pdfPath);
						if (pdfFile != null)
						{

							// The cache file is named after the request ID, so showing the same
							// request again writes over the previous file.
							var pdfUrl = await CreateTempPDFFile(pdfFile, certifcate.RequestID + "_SalaryCertificate.pdf");
							WebView view = new WebView
							{
								Source = new UrlWebViewSource { Url = pdfUrl }
							};


							// Android's WebView cannot show a PDF: there it goes through an online
							// viewer, while iOS shows the file itself.
							if (OperatingSystem.IsAndroid())
							{
								pdfUrl = "https://docs.google.com/gview?embedded=true&url=" + pdfUrl;
								view.Source = new UrlWebViewSource { Url = pdfUrl };
							}

							Webview = view;


						}
					}
                }
            
            });
        }

        async void  CmdNewRequestExcute()
        {
            ExecuteWithLoader(async () =>
            {
                IsVisible_NewRequest = true;

                NavigationParameters navigationParameters = new NavigationParameters();
                navigationParameters.Add("ViewModel", "AddNew");

                await NavigationService.NavigateAsync(nameof(Views.ServiceRequests.SalaryCertificate.SalaryCertification), navigationParameters);
            });
        }


		#endregion

		#region Permission 

		async void SavePdfCommandExcute()
        {
            // If permission is not granted, nothing is downloaded or saved and no message is
            // shown. Only Android asks for it.
            var status = OperatingSystem.IsAndroid() ? await Permissions.RequestAsync<Permissions.StorageWrite>() : PermissionStatus.Granted;
            if (status == PermissionStatus.Granted)
            {
                // Downloads the bytes again from _pdfPath instead of reusing the copy that was
                // shown. This happens before the loader starts.
                var PdfData = await GetPdfFileFromReportServer(_pdfPath);

                ExecuteWithLoader(async () =>
                {


                    string filename = certifcate.RequestID + "_SalaryCertificate";



                    await CreateSavePdfFile(PdfData, $"{filename}.pdf");

                    // Goes back before showing the saved message.
                    await NavigationService.GoBackAsync();

                    AlertSuccessMessage(InternalMobileMAUI.Constants.staticText.msg_SaveFile);
                });
            }
        }

        void ClosePdfCommandExcute()
        {
            // Only hides the panel. The WebView and PdfPath stay, so saving still works
            // afterwards.
            ShowPdf = false;
        }

        /// <summary>
        /// The name of a certificate language: "1" Arabic, else English.
        /// </summary>
        string SetLanguage(string language) => language == "1" ? "Arabic" : "English";

        /// <summary>
        /// Shows the certificate request with that number.
        /// </summary>
        async Task GetDetails(string requestID)
        {
            // On failure, the fields keep their earlier values. The report address, direction and
            // alignment are not set on this route.
            var result = await salaryCertificationService.GetDetails(requestID);
            if (result?.IsSuccess != true)
                return;
            // Copies only the four fields the page shows from the result into a new model.
            Certifcate = new SalaryCertificationModel { RequestID = result.Data.RequestID, To = result.Data.To, Language = result.Data.Language, IDNo = result.Data.IDNo };
            To = certifcate.To;
            RequestID = certifcate.RequestID;
            Language = SetLanguage(certifcate.Language);
            IDNo = certifcate.IDNo;
        }

        /// <summary>
        /// The report at that address of the report server (the gateway), as PDF bytes.
        /// </summary>
        async Task<byte[]> GetPdfFileFromReportServer(string url) => (await Helpers.RestClient<byte[]>.GetByte(url))?.Data;

        /// <summary>
        /// Writes the PDF to the cache for showing and returns its address.
        /// </summary>
        async Task<string> CreateTempPDFFile(byte[] pdf, string fileName)
        {
            var path = Path.Combine(FileSystem.CacheDirectory, fileName);
            await File.WriteAllBytesAsync(path, pdf);
            return path;
        }

        /// <summary>
        /// Saves the PDF in the device's folder of the app, as "name (2).pdf" and so on when the
        /// name is taken.
        /// </summary>
        async Task CreateSavePdfFile(byte[] pdf, string fileName)
        {
            var path = Path.Combine(FileSystem.AppDataDirectory, fileName);
            // The suffix starts at 2 and counts up until the path is free, and the extension is
            // always .pdf. For example, if "R1_SalaryCertificate.pdf" exists, the file is saved as
            // "R1_SalaryCertificate (2).pdf", then (3) if that exists too.
            for (var i = 2; File.Exists(path); i++)
                path = Path.Combine(FileSystem.AppDataDirectory, $"{Path.GetFileNameWithoutExtension(fileName)} ({i}).pdf");
            await File.WriteAllBytesAsync(path, pdf);
        }

		#endregion
	}
}

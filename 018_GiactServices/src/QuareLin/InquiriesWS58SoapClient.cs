using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;

namespace GiactServices.QuareLin
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    public class InquiriesWS58SoapClient : System.ServiceModel.ClientBase<InquiriesWS58Soap>, InquiriesWS58Soap
    {

        public InquiriesWS58SoapClient()
        {
        }

        public InquiriesWS58SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public InquiriesWS58SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public InquiriesWS58SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public InquiriesWS58SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetMobileConsentTextResponse InquiriesWS58Soap.GetMobileConsentText(GetMobileConsentTextRequest request)
        {
            return base.Channel.GetMobileConsentText(request);
        }

        public string GetMobileConsentText(AuthenticationHeader AuthenticationHeader)
        {
            GetMobileConsentTextRequest inValue = new GetMobileConsentTextRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            GetMobileConsentTextResponse retVal = ((InquiriesWS58Soap)(this)).GetMobileConsentText(inValue);
            return retVal.GetMobileConsentTextResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetMobileConsentTextResponse> InquiriesWS58Soap.GetMobileConsentTextAsync(GetMobileConsentTextRequest request)
        {
            return base.Channel.GetMobileConsentTextAsync(request);
        }

        public System.Threading.Tasks.Task<GetMobileConsentTextResponse> GetMobileConsentTextAsync(AuthenticationHeader AuthenticationHeader)
        {
            GetMobileConsentTextRequest inValue = new GetMobileConsentTextRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            return ((InquiriesWS58Soap)(this)).GetMobileConsentTextAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        RecordNewMobileConsentResponse InquiriesWS58Soap.RecordNewMobileConsent(RecordNewMobileConsentRequest request)
        {
            return base.Channel.RecordNewMobileConsent(request);
        }

        public MobileConsentResult RecordNewMobileConsent(AuthenticationHeader AuthenticationHeader, GiactMobileConsent NewConsent)
        {
            RecordNewMobileConsentRequest inValue = new RecordNewMobileConsentRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.NewConsent = NewConsent;
            RecordNewMobileConsentResponse retVal = ((InquiriesWS58Soap)(this)).RecordNewMobileConsent(inValue);
            return retVal.RecordNewMobileConsentResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<RecordNewMobileConsentResponse> InquiriesWS58Soap.RecordNewMobileConsentAsync(RecordNewMobileConsentRequest request)
        {
            return base.Channel.RecordNewMobileConsentAsync(request);
        }

        public System.Threading.Tasks.Task<RecordNewMobileConsentResponse> RecordNewMobileConsentAsync(AuthenticationHeader AuthenticationHeader, GiactMobileConsent NewConsent)
        {
            RecordNewMobileConsentRequest inValue = new RecordNewMobileConsentRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.NewConsent = NewConsent;
            return ((InquiriesWS58Soap)(this)).RecordNewMobileConsentAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        CheckForMobileConsentResponse InquiriesWS58Soap.CheckForMobileConsent(CheckForMobileConsentRequest request)
        {
            return base.Channel.CheckForMobileConsent(request);
        }

        public GiactMobileConsentRecord[] CheckForMobileConsent(AuthenticationHeader AuthenticationHeader, string MobileNumber)
        {
            CheckForMobileConsentRequest inValue = new CheckForMobileConsentRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.MobileNumber = MobileNumber;
            CheckForMobileConsentResponse retVal = ((InquiriesWS58Soap)(this)).CheckForMobileConsent(inValue);
            return retVal.CheckForMobileConsentResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<CheckForMobileConsentResponse> InquiriesWS58Soap.CheckForMobileConsentAsync(CheckForMobileConsentRequest request)
        {
            return base.Channel.CheckForMobileConsentAsync(request);
        }

        public System.Threading.Tasks.Task<CheckForMobileConsentResponse> CheckForMobileConsentAsync(AuthenticationHeader AuthenticationHeader, string MobileNumber)
        {
            CheckForMobileConsentRequest inValue = new CheckForMobileConsentRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.MobileNumber = MobileNumber;
            return ((InquiriesWS58Soap)(this)).CheckForMobileConsentAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        RevokeMobileConsentResponse InquiriesWS58Soap.RevokeMobileConsent(RevokeMobileConsentRequest request)
        {
            return base.Channel.RevokeMobileConsent(request);
        }

        public bool RevokeMobileConsent(AuthenticationHeader AuthenticationHeader, string MobileNumber)
        {
            RevokeMobileConsentRequest inValue = new RevokeMobileConsentRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.MobileNumber = MobileNumber;
            RevokeMobileConsentResponse retVal = ((InquiriesWS58Soap)(this)).RevokeMobileConsent(inValue);
            return retVal.RevokeMobileConsentResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<RevokeMobileConsentResponse> InquiriesWS58Soap.RevokeMobileConsentAsync(RevokeMobileConsentRequest request)
        {
            return base.Channel.RevokeMobileConsentAsync(request);
        }

        public System.Threading.Tasks.Task<RevokeMobileConsentResponse> RevokeMobileConsentAsync(AuthenticationHeader AuthenticationHeader, string MobileNumber)
        {
            RevokeMobileConsentRequest inValue = new RevokeMobileConsentRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.MobileNumber = MobileNumber;
            return ((InquiriesWS58Soap)(this)).RevokeMobileConsentAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PostInquiryResponse InquiriesWS58Soap.PostInquiry(PostInquiryRequest request)
        {
            return base.Channel.PostInquiry(request);
        }

        public GiactResult_5_8 PostInquiry(AuthenticationHeader AuthenticationHeader, GiactInquiry_5_8 Inquiry)
        {
            PostInquiryRequest inValue = new PostInquiryRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Inquiry = Inquiry;
            PostInquiryResponse retVal = ((InquiriesWS58Soap)(this)).PostInquiry(inValue);
            return retVal.PostInquiryResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<PostInquiryResponse> InquiriesWS58Soap.PostInquiryAsync(PostInquiryRequest request)
        {
            return base.Channel.PostInquiryAsync(request);
        }

        public System.Threading.Tasks.Task<PostInquiryResponse> PostInquiryAsync(AuthenticationHeader AuthenticationHeader, GiactInquiry_5_8 Inquiry)
        {
            PostInquiryRequest inValue = new PostInquiryRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Inquiry = Inquiry;
            return ((InquiriesWS58Soap)(this)).PostInquiryAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetByItemReferenceIdResponse InquiriesWS58Soap.GetByItemReferenceId(GetByItemReferenceIdRequest request)
        {
            return base.Channel.GetByItemReferenceId(request);
        }

        public GiactSearchResult_5_8 GetByItemReferenceId(AuthenticationHeader AuthenticationHeader, long ItemReferenceId)
        {
            GetByItemReferenceIdRequest inValue = new GetByItemReferenceIdRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ItemReferenceId = ItemReferenceId;
            GetByItemReferenceIdResponse retVal = ((InquiriesWS58Soap)(this)).GetByItemReferenceId(inValue);
            return retVal.GetByItemReferenceIdResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetByItemReferenceIdResponse> InquiriesWS58Soap.GetByItemReferenceIdAsync(GetByItemReferenceIdRequest request)
        {
            return base.Channel.GetByItemReferenceIdAsync(request);
        }

        public System.Threading.Tasks.Task<GetByItemReferenceIdResponse> GetByItemReferenceIdAsync(AuthenticationHeader AuthenticationHeader, long ItemReferenceId)
        {
            GetByItemReferenceIdRequest inValue = new GetByItemReferenceIdRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ItemReferenceId = ItemReferenceId;
            return ((InquiriesWS58Soap)(this)).GetByItemReferenceIdAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetTop10DescendingResponse InquiriesWS58Soap.GetTop10Descending(GetTop10DescendingRequest request)
        {
            return base.Channel.GetTop10Descending(request);
        }

        public GiactSearchResult_5_8[] GetTop10Descending(AuthenticationHeader AuthenticationHeader)
        {
            GetTop10DescendingRequest inValue = new GetTop10DescendingRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            GetTop10DescendingResponse retVal = ((InquiriesWS58Soap)(this)).GetTop10Descending(inValue);
            return retVal.GetTop10DescendingResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetTop10DescendingResponse> InquiriesWS58Soap.GetTop10DescendingAsync(GetTop10DescendingRequest request)
        {
            return base.Channel.GetTop10DescendingAsync(request);
        }

        public System.Threading.Tasks.Task<GetTop10DescendingResponse> GetTop10DescendingAsync(AuthenticationHeader AuthenticationHeader)
        {
            GetTop10DescendingRequest inValue = new GetTop10DescendingRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            return ((InquiriesWS58Soap)(this)).GetTop10DescendingAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SearchByDateTimeRangeResponse InquiriesWS58Soap.SearchByDateTimeRange(SearchByDateTimeRangeRequest request)
        {
            return base.Channel.SearchByDateTimeRange(request);
        }

        public GiactSearchResult_5_8[] SearchByDateTimeRange(AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End)
        {
            SearchByDateTimeRangeRequest inValue = new SearchByDateTimeRangeRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Start = Start;
            inValue.End = End;
            SearchByDateTimeRangeResponse retVal = ((InquiriesWS58Soap)(this)).SearchByDateTimeRange(inValue);
            return retVal.SearchByDateTimeRangeResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SearchByDateTimeRangeResponse> InquiriesWS58Soap.SearchByDateTimeRangeAsync(SearchByDateTimeRangeRequest request)
        {
            return base.Channel.SearchByDateTimeRangeAsync(request);
        }

        public System.Threading.Tasks.Task<SearchByDateTimeRangeResponse> SearchByDateTimeRangeAsync(AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End)
        {
            SearchByDateTimeRangeRequest inValue = new SearchByDateTimeRangeRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Start = Start;
            inValue.End = End;
            return ((InquiriesWS58Soap)(this)).SearchByDateTimeRangeAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SearchAllInquiriesResponse InquiriesWS58Soap.SearchAllInquiries(SearchAllInquiriesRequest request)
        {
            return base.Channel.SearchAllInquiries(request);
        }

        public GiactSearchResult_5_8[] SearchAllInquiries(AuthenticationHeader AuthenticationHeader, string UniqueId, CheckInformation_5_8 Check, CustomerInformation_5_8 Customer, System.Nullable<System.DateTime> Start, System.Nullable<System.DateTime> End)
        {
            SearchAllInquiriesRequest inValue = new SearchAllInquiriesRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.UniqueId = UniqueId;
            inValue.Check = Check;
            inValue.Customer = Customer;
            inValue.Start = Start;
            inValue.End = End;
            SearchAllInquiriesResponse retVal = ((InquiriesWS58Soap)(this)).SearchAllInquiries(inValue);
            return retVal.SearchAllInquiriesResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SearchAllInquiriesResponse> InquiriesWS58Soap.SearchAllInquiriesAsync(SearchAllInquiriesRequest request)
        {
            return base.Channel.SearchAllInquiriesAsync(request);
        }

        public System.Threading.Tasks.Task<SearchAllInquiriesResponse> SearchAllInquiriesAsync(AuthenticationHeader AuthenticationHeader, string UniqueId, CheckInformation_5_8 Check, CustomerInformation_5_8 Customer, System.Nullable<System.DateTime> Start, System.Nullable<System.DateTime> End)
        {
            SearchAllInquiriesRequest inValue = new SearchAllInquiriesRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.UniqueId = UniqueId;
            inValue.Check = Check;
            inValue.Customer = Customer;
            inValue.Start = Start;
            inValue.End = End;
            return ((InquiriesWS58Soap)(this)).SearchAllInquiriesAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SearchByWebsiteUsernameResponse InquiriesWS58Soap.SearchByWebsiteUsername(SearchByWebsiteUsernameRequest request)
        {
            return base.Channel.SearchByWebsiteUsername(request);
        }

        public GiactSearchResult_5_8[] SearchByWebsiteUsername(AuthenticationHeader AuthenticationHeader, string WebsiteUsername, System.DateTime Start, System.DateTime End)
        {
            SearchByWebsiteUsernameRequest inValue = new SearchByWebsiteUsernameRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.WebsiteUsername = WebsiteUsername;
            inValue.Start = Start;
            inValue.End = End;
            SearchByWebsiteUsernameResponse retVal = ((InquiriesWS58Soap)(this)).SearchByWebsiteUsername(inValue);
            return retVal.SearchByWebsiteUsernameResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SearchByWebsiteUsernameResponse> InquiriesWS58Soap.SearchByWebsiteUsernameAsync(SearchByWebsiteUsernameRequest request)
        {
            return base.Channel.SearchByWebsiteUsernameAsync(request);
        }

        public System.Threading.Tasks.Task<SearchByWebsiteUsernameResponse> SearchByWebsiteUsernameAsync(AuthenticationHeader AuthenticationHeader, string WebsiteUsername, System.DateTime Start, System.DateTime End)
        {
            SearchByWebsiteUsernameRequest inValue = new SearchByWebsiteUsernameRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.WebsiteUsername = WebsiteUsername;
            inValue.Start = Start;
            inValue.End = End;
            return ((InquiriesWS58Soap)(this)).SearchByWebsiteUsernameAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetActivityReportResponse InquiriesWS58Soap.GetActivityReport(GetActivityReportRequest request)
        {
            return base.Channel.GetActivityReport(request);
        }

        public GiactActivityReport_5_8 GetActivityReport(AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End)
        {
            GetActivityReportRequest inValue = new GetActivityReportRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Start = Start;
            inValue.End = End;
            GetActivityReportResponse retVal = ((InquiriesWS58Soap)(this)).GetActivityReport(inValue);
            return retVal.GetActivityReportResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetActivityReportResponse> InquiriesWS58Soap.GetActivityReportAsync(GetActivityReportRequest request)
        {
            return base.Channel.GetActivityReportAsync(request);
        }

        public System.Threading.Tasks.Task<GetActivityReportResponse> GetActivityReportAsync(AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End)
        {
            GetActivityReportRequest inValue = new GetActivityReportRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Start = Start;
            inValue.End = End;
            return ((InquiriesWS58Soap)(this)).GetActivityReportAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetErrorLogItemsResponse InquiriesWS58Soap.GetErrorLogItems(GetErrorLogItemsRequest request)
        {
            return base.Channel.GetErrorLogItems(request);
        }

        public ErrorLogItem[] GetErrorLogItems(AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End)
        {
            GetErrorLogItemsRequest inValue = new GetErrorLogItemsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Start = Start;
            inValue.End = End;
            GetErrorLogItemsResponse retVal = ((InquiriesWS58Soap)(this)).GetErrorLogItems(inValue);
            return retVal.GetErrorLogItemsResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetErrorLogItemsResponse> InquiriesWS58Soap.GetErrorLogItemsAsync(GetErrorLogItemsRequest request)
        {
            return base.Channel.GetErrorLogItemsAsync(request);
        }

        public System.Threading.Tasks.Task<GetErrorLogItemsResponse> GetErrorLogItemsAsync(AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End)
        {
            GetErrorLogItemsRequest inValue = new GetErrorLogItemsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Start = Start;
            inValue.End = End;
            return ((InquiriesWS58Soap)(this)).GetErrorLogItemsAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetErrorLogItemResponse InquiriesWS58Soap.GetErrorLogItem(GetErrorLogItemRequest request)
        {
            return base.Channel.GetErrorLogItem(request);
        }

        public ErrorLogItem GetErrorLogItem(AuthenticationHeader AuthenticationHeader, long errorLogItemId)
        {
            GetErrorLogItemRequest inValue = new GetErrorLogItemRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.errorLogItemId = errorLogItemId;
            GetErrorLogItemResponse retVal = ((InquiriesWS58Soap)(this)).GetErrorLogItem(inValue);
            return retVal.GetErrorLogItemResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetErrorLogItemResponse> InquiriesWS58Soap.GetErrorLogItemAsync(GetErrorLogItemRequest request)
        {
            return base.Channel.GetErrorLogItemAsync(request);
        }

        public System.Threading.Tasks.Task<GetErrorLogItemResponse> GetErrorLogItemAsync(AuthenticationHeader AuthenticationHeader, long errorLogItemId)
        {
            GetErrorLogItemRequest inValue = new GetErrorLogItemRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.errorLogItemId = errorLogItemId;
            return ((InquiriesWS58Soap)(this)).GetErrorLogItemAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetFundsConfirmationResultsResponse InquiriesWS58Soap.GetFundsConfirmationResults(GetFundsConfirmationResultsRequest request)
        {
            return base.Channel.GetFundsConfirmationResults(request);
        }

        public GiactSearchResult_5_8[] GetFundsConfirmationResults(AuthenticationHeader AuthenticationHeader, System.DateTime ResultsDate)
        {
            GetFundsConfirmationResultsRequest inValue = new GetFundsConfirmationResultsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ResultsDate = ResultsDate;
            GetFundsConfirmationResultsResponse retVal = ((InquiriesWS58Soap)(this)).GetFundsConfirmationResults(inValue);
            return retVal.GetFundsConfirmationResultsResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetFundsConfirmationResultsResponse> InquiriesWS58Soap.GetFundsConfirmationResultsAsync(GetFundsConfirmationResultsRequest request)
        {
            return base.Channel.GetFundsConfirmationResultsAsync(request);
        }

        public System.Threading.Tasks.Task<GetFundsConfirmationResultsResponse> GetFundsConfirmationResultsAsync(AuthenticationHeader AuthenticationHeader, System.DateTime ResultsDate)
        {
            GetFundsConfirmationResultsRequest inValue = new GetFundsConfirmationResultsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ResultsDate = ResultsDate;
            return ((InquiriesWS58Soap)(this)).GetFundsConfirmationResultsAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetRtxFileResultsResponse InquiriesWS58Soap.GetRtxFileResults(GetRtxFileResultsRequest request)
        {
            return base.Channel.GetRtxFileResults(request);
        }

        public GiactSearchResult_5_8[] GetRtxFileResults(AuthenticationHeader AuthenticationHeader, System.DateTime ResultsDate)
        {
            GetRtxFileResultsRequest inValue = new GetRtxFileResultsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ResultsDate = ResultsDate;
            GetRtxFileResultsResponse retVal = ((InquiriesWS58Soap)(this)).GetRtxFileResults(inValue);
            return retVal.GetRtxFileResultsResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetRtxFileResultsResponse> InquiriesWS58Soap.GetRtxFileResultsAsync(GetRtxFileResultsRequest request)
        {
            return base.Channel.GetRtxFileResultsAsync(request);
        }

        public System.Threading.Tasks.Task<GetRtxFileResultsResponse> GetRtxFileResultsAsync(AuthenticationHeader AuthenticationHeader, System.DateTime ResultsDate)
        {
            GetRtxFileResultsRequest inValue = new GetRtxFileResultsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ResultsDate = ResultsDate;
            return ((InquiriesWS58Soap)(this)).GetRtxFileResultsAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        AddPrivateBadChecksItemResponse InquiriesWS58Soap.AddPrivateBadChecksItem(AddPrivateBadChecksItemRequest request)
        {
            return base.Channel.AddPrivateBadChecksItem(request);
        }

        public bool AddPrivateBadChecksItem(AuthenticationHeader AuthenticationHeader, PrivateBadCheck NewPrivateBadCheck)
        {
            AddPrivateBadChecksItemRequest inValue = new AddPrivateBadChecksItemRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.NewPrivateBadCheck = NewPrivateBadCheck;
            AddPrivateBadChecksItemResponse retVal = ((InquiriesWS58Soap)(this)).AddPrivateBadChecksItem(inValue);
            return retVal.AddPrivateBadChecksItemResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<AddPrivateBadChecksItemResponse> InquiriesWS58Soap.AddPrivateBadChecksItemAsync(AddPrivateBadChecksItemRequest request)
        {
            return base.Channel.AddPrivateBadChecksItemAsync(request);
        }

        public System.Threading.Tasks.Task<AddPrivateBadChecksItemResponse> AddPrivateBadChecksItemAsync(AuthenticationHeader AuthenticationHeader, PrivateBadCheck NewPrivateBadCheck)
        {
            AddPrivateBadChecksItemRequest inValue = new AddPrivateBadChecksItemRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.NewPrivateBadCheck = NewPrivateBadCheck;
            return ((InquiriesWS58Soap)(this)).AddPrivateBadChecksItemAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPrivateBadChecksItemResponse InquiriesWS58Soap.GetPrivateBadChecksItem(GetPrivateBadChecksItemRequest request)
        {
            return base.Channel.GetPrivateBadChecksItem(request);
        }

        public PrivateBadCheck GetPrivateBadChecksItem(AuthenticationHeader AuthenticationHeader, long BadCheckId)
        {
            GetPrivateBadChecksItemRequest inValue = new GetPrivateBadChecksItemRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.BadCheckId = BadCheckId;
            GetPrivateBadChecksItemResponse retVal = ((InquiriesWS58Soap)(this)).GetPrivateBadChecksItem(inValue);
            return retVal.GetPrivateBadChecksItemResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPrivateBadChecksItemResponse> InquiriesWS58Soap.GetPrivateBadChecksItemAsync(GetPrivateBadChecksItemRequest request)
        {
            return base.Channel.GetPrivateBadChecksItemAsync(request);
        }

        public System.Threading.Tasks.Task<GetPrivateBadChecksItemResponse> GetPrivateBadChecksItemAsync(AuthenticationHeader AuthenticationHeader, long BadCheckId)
        {
            GetPrivateBadChecksItemRequest inValue = new GetPrivateBadChecksItemRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.BadCheckId = BadCheckId;
            return ((InquiriesWS58Soap)(this)).GetPrivateBadChecksItemAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPrivateBadChecksItemsResponse InquiriesWS58Soap.GetPrivateBadChecksItems(GetPrivateBadChecksItemsRequest request)
        {
            return base.Channel.GetPrivateBadChecksItems(request);
        }

        public PrivateBadCheck[] GetPrivateBadChecksItems(AuthenticationHeader AuthenticationHeader, System.Nullable<bool> Active)
        {
            GetPrivateBadChecksItemsRequest inValue = new GetPrivateBadChecksItemsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Active = Active;
            GetPrivateBadChecksItemsResponse retVal = ((InquiriesWS58Soap)(this)).GetPrivateBadChecksItems(inValue);
            return retVal.GetPrivateBadChecksItemsResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPrivateBadChecksItemsResponse> InquiriesWS58Soap.GetPrivateBadChecksItemsAsync(GetPrivateBadChecksItemsRequest request)
        {
            return base.Channel.GetPrivateBadChecksItemsAsync(request);
        }

        public System.Threading.Tasks.Task<GetPrivateBadChecksItemsResponse> GetPrivateBadChecksItemsAsync(AuthenticationHeader AuthenticationHeader, System.Nullable<bool> Active)
        {
            GetPrivateBadChecksItemsRequest inValue = new GetPrivateBadChecksItemsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Active = Active;
            return ((InquiriesWS58Soap)(this)).GetPrivateBadChecksItemsAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SearchPrivateBadChecksResponse InquiriesWS58Soap.SearchPrivateBadChecks(SearchPrivateBadChecksRequest request)
        {
            return base.Channel.SearchPrivateBadChecks(request);
        }

        public PrivateBadCheck[] SearchPrivateBadChecks(AuthenticationHeader AuthenticationHeader, string RoutingNumber, string AccountNumber)
        {
            SearchPrivateBadChecksRequest inValue = new SearchPrivateBadChecksRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.RoutingNumber = RoutingNumber;
            inValue.AccountNumber = AccountNumber;
            SearchPrivateBadChecksResponse retVal = ((InquiriesWS58Soap)(this)).SearchPrivateBadChecks(inValue);
            return retVal.SearchPrivateBadChecksResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SearchPrivateBadChecksResponse> InquiriesWS58Soap.SearchPrivateBadChecksAsync(SearchPrivateBadChecksRequest request)
        {
            return base.Channel.SearchPrivateBadChecksAsync(request);
        }

        public System.Threading.Tasks.Task<SearchPrivateBadChecksResponse> SearchPrivateBadChecksAsync(AuthenticationHeader AuthenticationHeader, string RoutingNumber, string AccountNumber)
        {
            SearchPrivateBadChecksRequest inValue = new SearchPrivateBadChecksRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.RoutingNumber = RoutingNumber;
            inValue.AccountNumber = AccountNumber;
            return ((InquiriesWS58Soap)(this)).SearchPrivateBadChecksAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SetPrivateBadCheckStatusResponse InquiriesWS58Soap.SetPrivateBadCheckStatus(SetPrivateBadCheckStatusRequest request)
        {
            return base.Channel.SetPrivateBadCheckStatus(request);
        }

        public bool SetPrivateBadCheckStatus(AuthenticationHeader AuthenticationHeader, long BadCheckId, bool Active)
        {
            SetPrivateBadCheckStatusRequest inValue = new SetPrivateBadCheckStatusRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.BadCheckId = BadCheckId;
            inValue.Active = Active;
            SetPrivateBadCheckStatusResponse retVal = ((InquiriesWS58Soap)(this)).SetPrivateBadCheckStatus(inValue);
            return retVal.SetPrivateBadCheckStatusResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SetPrivateBadCheckStatusResponse> InquiriesWS58Soap.SetPrivateBadCheckStatusAsync(SetPrivateBadCheckStatusRequest request)
        {
            return base.Channel.SetPrivateBadCheckStatusAsync(request);
        }

        public System.Threading.Tasks.Task<SetPrivateBadCheckStatusResponse> SetPrivateBadCheckStatusAsync(AuthenticationHeader AuthenticationHeader, long BadCheckId, bool Active)
        {
            SetPrivateBadCheckStatusRequest inValue = new SetPrivateBadCheckStatusRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.BadCheckId = BadCheckId;
            inValue.Active = Active;
            return ((InquiriesWS58Soap)(this)).SetPrivateBadCheckStatusAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        UpdatePrivateBadCheckRejectReasonResponse InquiriesWS58Soap.UpdatePrivateBadCheckRejectReason(UpdatePrivateBadCheckRejectReasonRequest request)
        {
            return base.Channel.UpdatePrivateBadCheckRejectReason(request);
        }

        public bool UpdatePrivateBadCheckRejectReason(AuthenticationHeader AuthenticationHeader, long BadCheckId, string CheckRejectReason)
        {
            UpdatePrivateBadCheckRejectReasonRequest inValue = new UpdatePrivateBadCheckRejectReasonRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.BadCheckId = BadCheckId;
            inValue.CheckRejectReason = CheckRejectReason;
            UpdatePrivateBadCheckRejectReasonResponse retVal = ((InquiriesWS58Soap)(this)).UpdatePrivateBadCheckRejectReason(inValue);
            return retVal.UpdatePrivateBadCheckRejectReasonResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<UpdatePrivateBadCheckRejectReasonResponse> InquiriesWS58Soap.UpdatePrivateBadCheckRejectReasonAsync(UpdatePrivateBadCheckRejectReasonRequest request)
        {
            return base.Channel.UpdatePrivateBadCheckRejectReasonAsync(request);
        }

        public System.Threading.Tasks.Task<UpdatePrivateBadCheckRejectReasonResponse> UpdatePrivateBadCheckRejectReasonAsync(AuthenticationHeader AuthenticationHeader, long BadCheckId, string CheckRejectReason)
        {
            UpdatePrivateBadCheckRejectReasonRequest inValue = new UpdatePrivateBadCheckRejectReasonRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.BadCheckId = BadCheckId;
            inValue.CheckRejectReason = CheckRejectReason;
            return ((InquiriesWS58Soap)(this)).UpdatePrivateBadCheckRejectReasonAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SecureLink_Confirmation_SendRequestViaSmsResponse InquiriesWS58Soap.SecureLink_Confirmation_SendRequestViaSms(SecureLink_Confirmation_SendRequestViaSmsRequest request)
        {
            return base.Channel.SecureLink_Confirmation_SendRequestViaSms(request);
        }

        public SecureLinkRequestResult SecureLink_Confirmation_SendRequestViaSms(AuthenticationHeader AuthenticationHeader, string PhoneNumber, string ConfirmationQuestion)
        {
            SecureLink_Confirmation_SendRequestViaSmsRequest inValue = new SecureLink_Confirmation_SendRequestViaSmsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.PhoneNumber = PhoneNumber;
            inValue.ConfirmationQuestion = ConfirmationQuestion;
            SecureLink_Confirmation_SendRequestViaSmsResponse retVal = ((InquiriesWS58Soap)(this)).SecureLink_Confirmation_SendRequestViaSms(inValue);
            return retVal.SecureLink_Confirmation_SendRequestViaSmsResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SecureLink_Confirmation_SendRequestViaSmsResponse> InquiriesWS58Soap.SecureLink_Confirmation_SendRequestViaSmsAsync(SecureLink_Confirmation_SendRequestViaSmsRequest request)
        {
            return base.Channel.SecureLink_Confirmation_SendRequestViaSmsAsync(request);
        }

        public System.Threading.Tasks.Task<SecureLink_Confirmation_SendRequestViaSmsResponse> SecureLink_Confirmation_SendRequestViaSmsAsync(AuthenticationHeader AuthenticationHeader, string PhoneNumber, string ConfirmationQuestion)
        {
            SecureLink_Confirmation_SendRequestViaSmsRequest inValue = new SecureLink_Confirmation_SendRequestViaSmsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.PhoneNumber = PhoneNumber;
            inValue.ConfirmationQuestion = ConfirmationQuestion;
            return ((InquiriesWS58Soap)(this)).SecureLink_Confirmation_SendRequestViaSmsAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SecureLink_Confirmation_SendRequestViaIvrResponse InquiriesWS58Soap.SecureLink_Confirmation_SendRequestViaIvr(SecureLink_Confirmation_SendRequestViaIvrRequest request)
        {
            return base.Channel.SecureLink_Confirmation_SendRequestViaIvr(request);
        }

        public SecureLinkRequestResult SecureLink_Confirmation_SendRequestViaIvr(AuthenticationHeader AuthenticationHeader, string PhoneNumber, string ConfirmationQuestion)
        {
            SecureLink_Confirmation_SendRequestViaIvrRequest inValue = new SecureLink_Confirmation_SendRequestViaIvrRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.PhoneNumber = PhoneNumber;
            inValue.ConfirmationQuestion = ConfirmationQuestion;
            SecureLink_Confirmation_SendRequestViaIvrResponse retVal = ((InquiriesWS58Soap)(this)).SecureLink_Confirmation_SendRequestViaIvr(inValue);
            return retVal.SecureLink_Confirmation_SendRequestViaIvrResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SecureLink_Confirmation_SendRequestViaIvrResponse> InquiriesWS58Soap.SecureLink_Confirmation_SendRequestViaIvrAsync(SecureLink_Confirmation_SendRequestViaIvrRequest request)
        {
            return base.Channel.SecureLink_Confirmation_SendRequestViaIvrAsync(request);
        }

        public System.Threading.Tasks.Task<SecureLink_Confirmation_SendRequestViaIvrResponse> SecureLink_Confirmation_SendRequestViaIvrAsync(AuthenticationHeader AuthenticationHeader, string PhoneNumber, string ConfirmationQuestion)
        {
            SecureLink_Confirmation_SendRequestViaIvrRequest inValue = new SecureLink_Confirmation_SendRequestViaIvrRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.PhoneNumber = PhoneNumber;
            inValue.ConfirmationQuestion = ConfirmationQuestion;
            return ((InquiriesWS58Soap)(this)).SecureLink_Confirmation_SendRequestViaIvrAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SecureLink_Confirmation_GetResultResponse InquiriesWS58Soap.SecureLink_Confirmation_GetResult(SecureLink_Confirmation_GetResultRequest request)
        {
            return base.Channel.SecureLink_Confirmation_GetResult(request);
        }

        public SecureLinkConfirmationResult SecureLink_Confirmation_GetResult(AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            SecureLink_Confirmation_GetResultRequest inValue = new SecureLink_Confirmation_GetResultRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.RequestId = RequestId;
            SecureLink_Confirmation_GetResultResponse retVal = ((InquiriesWS58Soap)(this)).SecureLink_Confirmation_GetResult(inValue);
            return retVal.SecureLink_Confirmation_GetResultResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SecureLink_Confirmation_GetResultResponse> InquiriesWS58Soap.SecureLink_Confirmation_GetResultAsync(SecureLink_Confirmation_GetResultRequest request)
        {
            return base.Channel.SecureLink_Confirmation_GetResultAsync(request);
        }

        public System.Threading.Tasks.Task<SecureLink_Confirmation_GetResultResponse> SecureLink_Confirmation_GetResultAsync(AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            SecureLink_Confirmation_GetResultRequest inValue = new SecureLink_Confirmation_GetResultRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.RequestId = RequestId;
            return ((InquiriesWS58Soap)(this)).SecureLink_Confirmation_GetResultAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SecureLink_SecurityCode_SendViaSmsResponse InquiriesWS58Soap.SecureLink_SecurityCode_SendViaSms(SecureLink_SecurityCode_SendViaSmsRequest request)
        {
            return base.Channel.SecureLink_SecurityCode_SendViaSms(request);
        }

        public SecureLinkRequestResult SecureLink_SecurityCode_SendViaSms(AuthenticationHeader AuthenticationHeader, string PhoneNumber)
        {
            SecureLink_SecurityCode_SendViaSmsRequest inValue = new SecureLink_SecurityCode_SendViaSmsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.PhoneNumber = PhoneNumber;
            SecureLink_SecurityCode_SendViaSmsResponse retVal = ((InquiriesWS58Soap)(this)).SecureLink_SecurityCode_SendViaSms(inValue);
            return retVal.SecureLink_SecurityCode_SendViaSmsResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SecureLink_SecurityCode_SendViaSmsResponse> InquiriesWS58Soap.SecureLink_SecurityCode_SendViaSmsAsync(SecureLink_SecurityCode_SendViaSmsRequest request)
        {
            return base.Channel.SecureLink_SecurityCode_SendViaSmsAsync(request);
        }

        public System.Threading.Tasks.Task<SecureLink_SecurityCode_SendViaSmsResponse> SecureLink_SecurityCode_SendViaSmsAsync(AuthenticationHeader AuthenticationHeader, string PhoneNumber)
        {
            SecureLink_SecurityCode_SendViaSmsRequest inValue = new SecureLink_SecurityCode_SendViaSmsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.PhoneNumber = PhoneNumber;
            return ((InquiriesWS58Soap)(this)).SecureLink_SecurityCode_SendViaSmsAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SecureLink_SecurityCode_SendViaEmailResponse InquiriesWS58Soap.SecureLink_SecurityCode_SendViaEmail(SecureLink_SecurityCode_SendViaEmailRequest request)
        {
            return base.Channel.SecureLink_SecurityCode_SendViaEmail(request);
        }

        public SecureLinkRequestResult SecureLink_SecurityCode_SendViaEmail(AuthenticationHeader AuthenticationHeader, string EmailAddress)
        {
            SecureLink_SecurityCode_SendViaEmailRequest inValue = new SecureLink_SecurityCode_SendViaEmailRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EmailAddress = EmailAddress;
            SecureLink_SecurityCode_SendViaEmailResponse retVal = ((InquiriesWS58Soap)(this)).SecureLink_SecurityCode_SendViaEmail(inValue);
            return retVal.SecureLink_SecurityCode_SendViaEmailResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SecureLink_SecurityCode_SendViaEmailResponse> InquiriesWS58Soap.SecureLink_SecurityCode_SendViaEmailAsync(SecureLink_SecurityCode_SendViaEmailRequest request)
        {
            return base.Channel.SecureLink_SecurityCode_SendViaEmailAsync(request);
        }

        public System.Threading.Tasks.Task<SecureLink_SecurityCode_SendViaEmailResponse> SecureLink_SecurityCode_SendViaEmailAsync(AuthenticationHeader AuthenticationHeader, string EmailAddress)
        {
            SecureLink_SecurityCode_SendViaEmailRequest inValue = new SecureLink_SecurityCode_SendViaEmailRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.EmailAddress = EmailAddress;
            return ((InquiriesWS58Soap)(this)).SecureLink_SecurityCode_SendViaEmailAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SecureLink_SecurityCode_VerifyCodeResponse InquiriesWS58Soap.SecureLink_SecurityCode_VerifyCode(SecureLink_SecurityCode_VerifyCodeRequest request)
        {
            return base.Channel.SecureLink_SecurityCode_VerifyCode(request);
        }

        public SecureLinkCodeVerificationResult SecureLink_SecurityCode_VerifyCode(AuthenticationHeader AuthenticationHeader, long RequestId, string SecurityCode)
        {
            SecureLink_SecurityCode_VerifyCodeRequest inValue = new SecureLink_SecurityCode_VerifyCodeRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.RequestId = RequestId;
            inValue.SecurityCode = SecurityCode;
            SecureLink_SecurityCode_VerifyCodeResponse retVal = ((InquiriesWS58Soap)(this)).SecureLink_SecurityCode_VerifyCode(inValue);
            return retVal.SecureLink_SecurityCode_VerifyCodeResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SecureLink_SecurityCode_VerifyCodeResponse> InquiriesWS58Soap.SecureLink_SecurityCode_VerifyCodeAsync(SecureLink_SecurityCode_VerifyCodeRequest request)
        {
            return base.Channel.SecureLink_SecurityCode_VerifyCodeAsync(request);
        }

        public System.Threading.Tasks.Task<SecureLink_SecurityCode_VerifyCodeResponse> SecureLink_SecurityCode_VerifyCodeAsync(AuthenticationHeader AuthenticationHeader, long RequestId, string SecurityCode)
        {
            SecureLink_SecurityCode_VerifyCodeRequest inValue = new SecureLink_SecurityCode_VerifyCodeRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.RequestId = RequestId;
            inValue.SecurityCode = SecurityCode;
            return ((InquiriesWS58Soap)(this)).SecureLink_SecurityCode_VerifyCodeAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SecureLink_SecurityCode_HasBeenVerifiedResponse InquiriesWS58Soap.SecureLink_SecurityCode_HasBeenVerified(SecureLink_SecurityCode_HasBeenVerifiedRequest request)
        {
            return base.Channel.SecureLink_SecurityCode_HasBeenVerified(request);
        }

        public SecureLinkCodeVerificationResult SecureLink_SecurityCode_HasBeenVerified(AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            SecureLink_SecurityCode_HasBeenVerifiedRequest inValue = new SecureLink_SecurityCode_HasBeenVerifiedRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.RequestId = RequestId;
            SecureLink_SecurityCode_HasBeenVerifiedResponse retVal = ((InquiriesWS58Soap)(this)).SecureLink_SecurityCode_HasBeenVerified(inValue);
            return retVal.SecureLink_SecurityCode_HasBeenVerifiedResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SecureLink_SecurityCode_HasBeenVerifiedResponse> InquiriesWS58Soap.SecureLink_SecurityCode_HasBeenVerifiedAsync(SecureLink_SecurityCode_HasBeenVerifiedRequest request)
        {
            return base.Channel.SecureLink_SecurityCode_HasBeenVerifiedAsync(request);
        }

        public System.Threading.Tasks.Task<SecureLink_SecurityCode_HasBeenVerifiedResponse> SecureLink_SecurityCode_HasBeenVerifiedAsync(AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            SecureLink_SecurityCode_HasBeenVerifiedRequest inValue = new SecureLink_SecurityCode_HasBeenVerifiedRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.RequestId = RequestId;
            return ((InquiriesWS58Soap)(this)).SecureLink_SecurityCode_HasBeenVerifiedAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SecureLink_MobileLocation_SendRequestResponse InquiriesWS58Soap.SecureLink_MobileLocation_SendRequest(SecureLink_MobileLocation_SendRequestRequest request)
        {
            return base.Channel.SecureLink_MobileLocation_SendRequest(request);
        }

        public SecureLinkRequestResult SecureLink_MobileLocation_SendRequest(AuthenticationHeader AuthenticationHeader, string PhoneNumber)
        {
            SecureLink_MobileLocation_SendRequestRequest inValue = new SecureLink_MobileLocation_SendRequestRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.PhoneNumber = PhoneNumber;
            SecureLink_MobileLocation_SendRequestResponse retVal = ((InquiriesWS58Soap)(this)).SecureLink_MobileLocation_SendRequest(inValue);
            return retVal.SecureLink_MobileLocation_SendRequestResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SecureLink_MobileLocation_SendRequestResponse> InquiriesWS58Soap.SecureLink_MobileLocation_SendRequestAsync(SecureLink_MobileLocation_SendRequestRequest request)
        {
            return base.Channel.SecureLink_MobileLocation_SendRequestAsync(request);
        }

        public System.Threading.Tasks.Task<SecureLink_MobileLocation_SendRequestResponse> SecureLink_MobileLocation_SendRequestAsync(AuthenticationHeader AuthenticationHeader, string PhoneNumber)
        {
            SecureLink_MobileLocation_SendRequestRequest inValue = new SecureLink_MobileLocation_SendRequestRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.PhoneNumber = PhoneNumber;
            return ((InquiriesWS58Soap)(this)).SecureLink_MobileLocation_SendRequestAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SecureLink_MobileLocation_GetResultResponse InquiriesWS58Soap.SecureLink_MobileLocation_GetResult(SecureLink_MobileLocation_GetResultRequest request)
        {
            return base.Channel.SecureLink_MobileLocation_GetResult(request);
        }

        public SecureLinkLocationResult SecureLink_MobileLocation_GetResult(AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            SecureLink_MobileLocation_GetResultRequest inValue = new SecureLink_MobileLocation_GetResultRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.RequestId = RequestId;
            SecureLink_MobileLocation_GetResultResponse retVal = ((InquiriesWS58Soap)(this)).SecureLink_MobileLocation_GetResult(inValue);
            return retVal.SecureLink_MobileLocation_GetResultResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SecureLink_MobileLocation_GetResultResponse> InquiriesWS58Soap.SecureLink_MobileLocation_GetResultAsync(SecureLink_MobileLocation_GetResultRequest request)
        {
            return base.Channel.SecureLink_MobileLocation_GetResultAsync(request);
        }

        public System.Threading.Tasks.Task<SecureLink_MobileLocation_GetResultResponse> SecureLink_MobileLocation_GetResultAsync(AuthenticationHeader AuthenticationHeader, long RequestId)
        {
            SecureLink_MobileLocation_GetResultRequest inValue = new SecureLink_MobileLocation_GetResultRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.RequestId = RequestId;
            return ((InquiriesWS58Soap)(this)).SecureLink_MobileLocation_GetResultAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GScanPostImagesResponse InquiriesWS58Soap.GScanPostImages(GScanPostImagesRequest request)
        {
            return base.Channel.GScanPostImages(request);
        }

        public GScanResult_5_8 GScanPostImages(AuthenticationHeader AuthenticationHeader, GScanRequest_5_8 gScanRequest)
        {
            GScanPostImagesRequest inValue = new GScanPostImagesRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.gScanRequest = gScanRequest;
            GScanPostImagesResponse retVal = ((InquiriesWS58Soap)(this)).GScanPostImages(inValue);
            return retVal.GScanPostImagesResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GScanPostImagesResponse> InquiriesWS58Soap.GScanPostImagesAsync(GScanPostImagesRequest request)
        {
            return base.Channel.GScanPostImagesAsync(request);
        }

        public System.Threading.Tasks.Task<GScanPostImagesResponse> GScanPostImagesAsync(AuthenticationHeader AuthenticationHeader, GScanRequest_5_8 gScanRequest)
        {
            GScanPostImagesRequest inValue = new GScanPostImagesRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.gScanRequest = gScanRequest;
            return ((InquiriesWS58Soap)(this)).GScanPostImagesAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GScanGetResultResponse InquiriesWS58Soap.GScanGetResult(GScanGetResultRequest request)
        {
            return base.Channel.GScanGetResult(request);
        }

        public GScanResult_5_8 GScanGetResult(AuthenticationHeader AuthenticationHeader, long GScanItemId)
        {
            GScanGetResultRequest inValue = new GScanGetResultRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.GScanItemId = GScanItemId;
            GScanGetResultResponse retVal = ((InquiriesWS58Soap)(this)).GScanGetResult(inValue);
            return retVal.GScanGetResultResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GScanGetResultResponse> InquiriesWS58Soap.GScanGetResultAsync(GScanGetResultRequest request)
        {
            return base.Channel.GScanGetResultAsync(request);
        }

        public System.Threading.Tasks.Task<GScanGetResultResponse> GScanGetResultAsync(AuthenticationHeader AuthenticationHeader, long GScanItemId)
        {
            GScanGetResultRequest inValue = new GScanGetResultRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.GScanItemId = GScanItemId;
            return ((InquiriesWS58Soap)(this)).GScanGetResultAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetIdentityMonitorListResponse InquiriesWS58Soap.GetIdentityMonitorList(GetIdentityMonitorListRequest request)
        {
            return base.Channel.GetIdentityMonitorList(request);
        }

        public IdMonitorListResponse GetIdentityMonitorList(AuthenticationHeader AuthenticationHeader)
        {
            GetIdentityMonitorListRequest inValue = new GetIdentityMonitorListRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            GetIdentityMonitorListResponse retVal = ((InquiriesWS58Soap)(this)).GetIdentityMonitorList(inValue);
            return retVal.GetIdentityMonitorListResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetIdentityMonitorListResponse> InquiriesWS58Soap.GetIdentityMonitorListAsync(GetIdentityMonitorListRequest request)
        {
            return base.Channel.GetIdentityMonitorListAsync(request);
        }

        public System.Threading.Tasks.Task<GetIdentityMonitorListResponse> GetIdentityMonitorListAsync(AuthenticationHeader AuthenticationHeader)
        {
            GetIdentityMonitorListRequest inValue = new GetIdentityMonitorListRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            return ((InquiriesWS58Soap)(this)).GetIdentityMonitorListAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetActiveIdentityMonitorAlertsResponse InquiriesWS58Soap.GetActiveIdentityMonitorAlerts(GetActiveIdentityMonitorAlertsRequest request)
        {
            return base.Channel.GetActiveIdentityMonitorAlerts(request);
        }

        public IdAlertResponse GetActiveIdentityMonitorAlerts(AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End)
        {
            GetActiveIdentityMonitorAlertsRequest inValue = new GetActiveIdentityMonitorAlertsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Start = Start;
            inValue.End = End;
            GetActiveIdentityMonitorAlertsResponse retVal = ((InquiriesWS58Soap)(this)).GetActiveIdentityMonitorAlerts(inValue);
            return retVal.GetActiveIdentityMonitorAlertsResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetActiveIdentityMonitorAlertsResponse> InquiriesWS58Soap.GetActiveIdentityMonitorAlertsAsync(GetActiveIdentityMonitorAlertsRequest request)
        {
            return base.Channel.GetActiveIdentityMonitorAlertsAsync(request);
        }

        public System.Threading.Tasks.Task<GetActiveIdentityMonitorAlertsResponse> GetActiveIdentityMonitorAlertsAsync(AuthenticationHeader AuthenticationHeader, System.DateTime Start, System.DateTime End)
        {
            GetActiveIdentityMonitorAlertsRequest inValue = new GetActiveIdentityMonitorAlertsRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Start = Start;
            inValue.End = End;
            return ((InquiriesWS58Soap)(this)).GetActiveIdentityMonitorAlertsAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        IgnoreAllAlertsForMonitoredEntityResponse InquiriesWS58Soap.IgnoreAllAlertsForMonitoredEntity(IgnoreAllAlertsForMonitoredEntityRequest request)
        {
            return base.Channel.IgnoreAllAlertsForMonitoredEntity(request);
        }

        public bool IgnoreAllAlertsForMonitoredEntity(AuthenticationHeader AuthenticationHeader, string UniqueId)
        {
            IgnoreAllAlertsForMonitoredEntityRequest inValue = new IgnoreAllAlertsForMonitoredEntityRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.UniqueId = UniqueId;
            IgnoreAllAlertsForMonitoredEntityResponse retVal = ((InquiriesWS58Soap)(this)).IgnoreAllAlertsForMonitoredEntity(inValue);
            return retVal.IgnoreAllAlertsForMonitoredEntityResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<IgnoreAllAlertsForMonitoredEntityResponse> InquiriesWS58Soap.IgnoreAllAlertsForMonitoredEntityAsync(IgnoreAllAlertsForMonitoredEntityRequest request)
        {
            return base.Channel.IgnoreAllAlertsForMonitoredEntityAsync(request);
        }

        public System.Threading.Tasks.Task<IgnoreAllAlertsForMonitoredEntityResponse> IgnoreAllAlertsForMonitoredEntityAsync(AuthenticationHeader AuthenticationHeader, string UniqueId)
        {
            IgnoreAllAlertsForMonitoredEntityRequest inValue = new IgnoreAllAlertsForMonitoredEntityRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.UniqueId = UniqueId;
            return ((InquiriesWS58Soap)(this)).IgnoreAllAlertsForMonitoredEntityAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GIdentifyForIdentityMonitorAlertResponse InquiriesWS58Soap.GIdentifyForIdentityMonitorAlert(GIdentifyForIdentityMonitorAlertRequest request)
        {
            return base.Channel.GIdentifyForIdentityMonitorAlert(request);
        }

        public GiactResult_5_8 GIdentifyForIdentityMonitorAlert(AuthenticationHeader AuthenticationHeader, string UniqueId)
        {
            GIdentifyForIdentityMonitorAlertRequest inValue = new GIdentifyForIdentityMonitorAlertRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.UniqueId = UniqueId;
            GIdentifyForIdentityMonitorAlertResponse retVal = ((InquiriesWS58Soap)(this)).GIdentifyForIdentityMonitorAlert(inValue);
            return retVal.GIdentifyForIdentityMonitorAlertResult;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GIdentifyForIdentityMonitorAlertResponse> InquiriesWS58Soap.GIdentifyForIdentityMonitorAlertAsync(GIdentifyForIdentityMonitorAlertRequest request)
        {
            return base.Channel.GIdentifyForIdentityMonitorAlertAsync(request);
        }

        public System.Threading.Tasks.Task<GIdentifyForIdentityMonitorAlertResponse> GIdentifyForIdentityMonitorAlertAsync(AuthenticationHeader AuthenticationHeader, string UniqueId)
        {
            GIdentifyForIdentityMonitorAlertRequest inValue = new GIdentifyForIdentityMonitorAlertRequest();
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.UniqueId = UniqueId;
            return ((InquiriesWS58Soap)(this)).GIdentifyForIdentityMonitorAlertAsync(inValue);
        }
    }
}

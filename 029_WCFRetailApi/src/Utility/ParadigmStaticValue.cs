namespace WCFRetailApi.Utility
{
    public static class ParadigmStaticValue
    {
        /// <summary>
        ///  this function is to get the authenticationerror from string
        /// </summary>
        public const string authenticationerror = "authenticationerror";

        /// <summary>
        ///  this function is to get the unknownserviceid from string
        /// </summary>
        public const string unknownserviceid = "unknownserviceid";

        /// <summary>
        ///  this function is to get the wrongsessioncontext from string
        /// </summary>
        public const string wrongsessioncontext = "wrongsessioncontext";

        /// <summary>
        ///  this function is to get the accessdenied from string
        /// </summary>
        public const string accessdenied = "accessdenied";

        /// <summary>
        ///  this function is to get the failed from string
        /// </summary>
        public const string failed = "failed";

        /// <summary>
        ///  this function is to get the retry from string
        /// </summary>
        public const string retry = "retry";

        /// <summary>
        ///  this function is to get the  timemout from string
        /// </summary>
        public const string timemout = "timemout";

        /// <summary>
        ///  this function is to get the xmlerror from string
        /// </summary>
        public const string xmlerror = "xmlerror";

        /// <summary>
        ///  this function is to get the othererror from string
        /// </summary>
        public const string othererror = "othererror";

        /// <summary>
        ///  this function is to get the ZeroZeroEight from string
        /// </summary>
        public const string zerozeroeight = "008";

        /// <summary>
        ///  this function is to get the twozerozero from string
        /// </summary>
        public const string twozerozero = "200";

        /// <summary>
        ///  this function is to get the twozeroone from string
        /// </summary>
        public const string twozeroone = "201";

        /// <summary>
        ///  this function is to get the twozerotwo from string
        /// </summary>
        public const string twozerotwo = "202";

        /// <summary>
        ///  this function is to get the twozerothree from string
        /// </summary>
        public const string twozerothree = "203";

        /// <summary>
        ///  this function is to get the twozerofour from string
        /// </summary>
        public const string twozerofour = "204";

        /// <summary>
        ///  this function is to get the twozerofive from string
        /// </summary>
        public const string twozerofive = "205";

        /// <summary>
        ///  this function is to get the twozerosix from string
        /// </summary>
        public const string twozerosix = "206";

        /// <summary>
        ///  this function is to get the fourzerofive from string
        /// </summary>
        public const string fourzerofive = "405";

        /// <summary>
        ///  this function is to get the fivezerofive from string
        /// </summary>
        public const string fivezerofive = "505";


        /// <summary>
        ///  this function is to get the error from string
        /// </summary>
        public const string ERROR = "ERROR";

        /// <summary>
        ///  this function is to get the info from string
        /// </summary>
        public const string INFO = "INFO";

        /// <summary>
        ///  this function is to get the debug from string
        /// </summary>
        public const string DEBUG = "DEBUG";

        public const int CashFunctionCode = 102;
        public const int CreditSaleFunctionCode = 102;
        public const int DebitSaleFunctionCode = 102;
        public const int CreditRefundFunctionCode = 102;
        public const int DebitRefundFunctionCode = 102;
        public const int CreditReversalFunctionCode = 102;
        public const int DebitReversalFunctionCode = 102;
        public const int CreditCashBackFunctionCode = 102;
        public const int DebitCashBackFunctionCode = 102;

       
        /// <summary>
        /// this function is to get the ResponseCode from string
        /// </summary>
        public const string ResponseCode = "00";

        /// <summary>
        /// this function is to get the SubscriptionApprovedMessage from string
        /// </summary>
        public const string SubscriptionApprovedMessage = "Scheduled Successfully.";

        /// <summary>
        /// this function is to get the SubscriptionDeclinedMessage from string
        /// </summary>
        public const string SubscriptionDeclinedMessage = "Transaction Declined by Gateway.";

        /// <summary>
        /// this function is to get the TranactionApprovedMessage from string
        /// </summary>
        public const string TranactionApprovedMessage = "Transaction Apporved.";

        /// <summary>
        /// this function is to get the TranactionDeclinedMessage from string
        /// </summary>
        public const string TranactionDeclinedMessage = "Transaction Declined by Gateway.";


        /// <summary>
        /// this function is to get the ValidSubscriptionIDMessage from string
        /// </summary>
        public const string ValidSubscriptionIDMessage = "Please provide valid subscription id";

        /// <summary>
        /// this function is to get the SubscriptionStopedApprovedMessage from string
        /// </summary>
        public const string SubscriptionStopedApprovedMessage = "Subscription stoped successfully.";

        /// <summary>
        /// this function is to get the SubscriptionDeclinedStoped from string
        /// </summary>
        public const string SubscriptionDeclinedStoped = "";


        /// <summary>
        /// this function is to get the ValidDateMessage from string
        /// </summary>
        public const string ValidDateMessage = "Please provide valid date list.";

        /// <summary>
        /// this function is to get the ValidDaysMessage from string
        /// </summary>
        public const string ValidDaysMessage = "Please provide valid days list.";

        /// <summary>
        /// this function is to get the ValidWeekMessage from string
        /// </summary>
        public const string ValidWeekMessage = "Please provide valid week list";

        /// <summary>
        /// this function is to get the ValidMonthMessage from string
        /// </summary>
        public const string ValidMonthMessage = "Please provide valid Month list";

        /// <summary>
        /// this function is to get the ValidRecurrigInterval from string
        /// </summary>
        public const string ValidRecurrigInterval = "Please provide valid recurring interval";

        /// <summary>
        /// this function is to get the StartDateMessage from string
        /// </summary>
        public const string StartDateMessage = " Please provide recurring start date.";

        /// <summary>
        /// this function is to get the EndDateMessage from string
        /// </summary>
        public const string EndDateMessage = "Please provide recurring end date.";

        /// <summary>
        /// this function is to get the InvoiceIdMessage from string
        /// </summary>
        public const string InvoiceIdMessage = "Please provide invoice id";

        /// <summary>
        /// this function is to get the EmailMessage from string
        /// </summary>
        public const string EmailMessage = "Please provide valid email id.";

        /// <summary>
        /// this function is to get the ValidUserIDMessage from string
        /// </summary>
        public const string ValidUserIDMessage = "Please provide user id";


        /// <summary>
        /// this function is to get the ValidStartDateMessage from string
        /// </summary>
        public const string ValidStartDateMessage = "Subscription Start Date should be greater than current date.";


        /// <summary>
        /// this function is to get the ValidStartDateNotEmptyMessage from string
        /// </summary>
        public const string ValidStartDateNotEmptyMessage = "Please enter Subscription Start Date.";

        /// <summary>
        /// this function is to get the ValidEndDateMessage from string
        /// </summary>
        public const string ValidEndDateMessage = "Subscription End Date should be greater than Subscription Start Date.";

        /// <summary>
        /// this function is to get the ValidFrequency from string
        /// </summary>
        public const string ValidFrequency = "Please enter valid frequency number.";

        /// <summary>
        /// this function is to get the ValidCardNumber from string
        /// </summary>
        public const string ValidCardNumber = "Please enter valid card number.";

        /// <summary>
        /// this function is to get the ValidCardExpiryDate from string
        /// </summary>
        public const string ValidCardExpiryDate = "Please enter valid card expiry date with MMYY format.";


        /// <summary>
        /// this function is to get the ValidEndAfterTime from string
        /// </summary>
        public const string ValidEndAfterTime = "Please provide valid input on EndAfterTime.";


        /// <summary>
        /// this function is to get the ValidTransactionAmount from string
        /// </summary>
        public const string ValidTransactionAmount = "Please enter valid transaction amount";

        /// <summary>
        /// this function is to get the MonthlyValidationMsg from string
        /// </summary>
        public const string MonthlyValidationMsg = "If the frequency is monthly then custom month list field does not required.";


        /// <summary>
        /// this function is to get the WeeklyValidationMsg from string
        /// </summary>
        public const string WeeklyValidationMsg = "If the frequency is weekly then custom week list field does not required.";

        /// <summary>
        /// this function is to get the ValidIntervalMsg from string
        /// </summary>
        public const string ValidIntervalMsg = "Please provide valid input of After Every.";

        

        /// <summary>
        /// this function is to get the &amp; of character from string
        /// </summary>
        public static char splitand = '&';

        /// <summary>
        /// this function is to get the = of character from string
        /// </summary>
        public static char split_equals = '=';

        /// <summary>
        /// this function is to get the item from string
        /// </summary>
        public static string itemTagXML = "item";

        /// <summary>
        /// this function is to get the key from string
        /// </summary>
        public static string keyAttributeXML = "key";

        /// <summary>
        /// this function is to get the value from string
        /// </summary>
        public static string valueAttributeXML = "value";

        /// <summary>
        /// this function is to get the FD_ from string
        /// </summary>
        public static string FD_initial = "FD_";

        /// <summary>
        /// this function is to get the R00= from string
        /// </summary>
        public static string ResponseTag0 = "R00=";

        /// <summary>
        /// this function is to get the R01= from string
        /// </summary>
        public static string ResponseTag1 = "R01=";

        /// <summary>
        /// this function is to get the R02= from string
        /// </summary>
        public static string ResponseTag2 = "R02=";

        /// <summary>
        /// this function is to get the R03= from string
        /// </summary>
        public static string ResponseTag3 = "R03=";

        /// <summary>
        /// this function is to get the R04= from string
        /// </summary>
        public static string ResponseTag4 = "R04=";

        /// <summary>
        /// this function is to get the R05= from string
        /// </summary>
        public static string ResponseTag5 = "R05=";

        /// <summary>
        /// this function is to get the R06= from string
        /// </summary>
        public static string ResponseTag6 = "R06=";

        /// <summary>
        /// this function is to get the R07= from string
        /// </summary>
        public static string ResponseTag7 = "R07=";

        /// <summary>
        /// this function is to get the R08= from string
        /// </summary>
        public static string ResponseTag8 = "R08=";

        /// <summary>
        /// this function is to get the R09= from string
        /// </summary>
        public static string ResponseTag9 = "R09=";

        /// <summary>
        /// this function is to get the R10= from string
        /// </summary>
        public static string ResponseTag10 = "R10=";

        /// <summary>
        /// this function is to get the R11= from string
        /// </summary>
        public static string ResponseTag11 = "R11=";

        /// <summary>
        /// this function is to get the R12= from string
        /// </summary>
        public static string ResponseTag12 = "R12=";

        /// <summary>
        /// this function is to get the R13= from string
        /// </summary>
        public static string ResponseTag13 = "R13=";

        /// <summary>
        /// this function is to get the R14= from string
        /// </summary>
        public static string ResponseTag14 = "R14=";

        /// <summary>
        /// this function is to get the R15= from string
        /// </summary>
        public static string ResponseTag15 = "R15=";

        /// <summary>
        /// this function is to get the R16= from string
        /// </summary>
        public static string ResponseTag16 = "R16=";

        /// <summary>
        /// this function is to get the R17= from string
        /// </summary>
        public static string ResponseTag17 = "R17=";

        /// <summary>
        /// this function is to get the R18= from string
        /// </summary>
        public static string ResponseTag18 = "R18=";

        /// <summary>
        /// this function is to get the R19= from string
        /// </summary>
        public static string ResponseTag19 = "R19=";

        /// <summary>
        /// this function is to get the R20= from string
        /// </summary>
        public static string ResponseTag20 = "R20=";

        /// <summary>
        /// this function is to get the R21= from string
        /// </summary>
        public static string ResponseTag21 = "R21=";

        /// <summary>
        /// this function is to get the R22= from string
        /// </summary>
        public static string ResponseTag22 = "R22=";

        /// <summary>
        /// this function is to get the R23= from string
        /// </summary>
        public static string ResponseTag23 = "R23=";

        /// <summary>
        /// this function is to get the R24= from string
        /// </summary>
        public static string ResponseTag24 = "R24=";

        /// <summary>
        /// this function is to get the S00= from string
        /// </summary>
        public static string RequestTag0 = "S00=";

        /// <summary>
        /// this function is to get the S01= from string
        /// </summary>
        public static string RequestTag1 = "S01=";

        /// <summary>
        /// this function is to get the S02= from string
        /// </summary>
        public static string RequestTag2 = "S02=";

        /// <summary>
        /// this function is to get the S03= from string
        /// </summary>
        public static string RequestTag3 = "S03=";

        /// <summary>
        /// this function is to get the S04= from string
        /// </summary>
        public static string RequestTag4 = "S04=";

        /// <summary>
        /// this function is to get the S05= from string
        /// </summary>
        public static string RequestTag5 = "S05=";

        /// <summary>
        /// this function is to get the S06= from string
        /// </summary>
        public static string RequestTag6 = "S06=";

        /// <summary>
        /// this function is to get the S07= from string
        /// </summary>
        public static string RequestTag7 = "S07=";

        /// <summary>
        /// this function is to get the S08= from string
        /// </summary>
        public static string RequestTag8 = "S08=";

        /// <summary>
        /// this function is to get the S09= from string
        /// </summary>
        public static string RequestTag9 = "S09=";

        /// <summary>
        /// this function is to get the S10= from string
        /// </summary>
        public static string RequestTag10 = "S10=";

        /// <summary>
        /// this function is to get the S11= from string
        /// </summary>
        public static string RequestTag11 = "S11=";

        /// <summary>
        /// this function is to get the S12= from string
        /// </summary>
        public static string RequestTag12 = "S12=";

        /// <summary>
        /// this function is to get the S13= from string
        /// </summary>
        public static string RequestTag13 = "S13=";

        /// <summary>
        /// this function is to get the S14= from string
        /// </summary>
        public static string RequestTag14 = "S14=";

        /// <summary>
        /// this function is to get the S15= from string
        /// </summary>
        public static string RequestTag15 = "S15=";

        /// <summary>
        /// this function is to get the S16= from string
        /// </summary>
        public static string RequestTag16 = "S16=";

        /// <summary>
        /// this function is to get the S17= from string
        /// </summary>
        public static string RequestTag17 = "S17=";

        /// <summary>
        /// this function is to get the S18= from string
        /// </summary>
        public static string RequestTag18 = "S18=";

        /// <summary>
        /// this function is to get the S19= from string
        /// </summary>
        public static string RequestTag19 = "S19=";

        /// <summary>
        /// this function is to get the S20= from string
        /// </summary>
        public static string RequestTag20 = "S20=";

        /// <summary>
        /// this function is to get the S21= from string
        /// </summary>
        public static string RequestTag21 = "S21=";

        /// <summary>
        /// this function is to get the S22= from string
        /// </summary>
        public static string RequestTag22 = "S22=";

        /// <summary>
        /// this function is to get the S23= from string
        /// </summary>
        public static string RequestTag23 = "S23=";

        /// <summary>
        /// this function is to get the S24= from string
        /// </summary>
        public static string RequestTag24 = "S24=";

        /// <summary>
        /// this function is to get the S25= from string
        /// </summary>
        public static string RequestTag25 = "S25=";

        /// <summary>
        /// this function is to get the S26= from string
        /// </summary>
        public static string RequestTag26 = "S26=";

        /// <summary>
        /// this function is to get the S27= from string
        /// </summary>
        public static string RequestTag27 = "S27=";

        /// <summary>
        /// this function is to get the S28= from string
        /// </summary>
        public static string RequestTag28 = "S28=";

        /// <summary>
        /// this function is to get the S29= from string
        /// </summary>
        public static string RequestTag29 = "S29=";

        /// <summary>
        /// this function is to get the S30= from string
        /// </summary>
        public static string RequestTag30 = "S30=";

        /// <summary>
        /// this function is to get the S31= from string
        /// </summary>
        public static string RequestTag31 = "S31=";
        
        /// <summary>
        /// this function is to get the S32= from string
        /// </summary>
        public static string RequestTag32 = "S32=";

        /// <summary>
        /// this function is to get the S33= from string
        /// </summary>
        public static string RequestTag33 = "S33=";

        /// <summary>
        /// this function is to get the S34= from string
        /// </summary>
        public static string RequestTag34 = "S34=";

        /// <summary>
        /// this function is to get the S35= from string
        /// </summary>
        public static string RequestTag35 = "S35=";

        /// <summary>
        /// this function is to get the S36= from string
        /// </summary>
        public static string RequestTag36 = "S36=";

        /// <summary>
        /// this function is to get the S37= from string
        /// </summary>
        public static string RequestTag37 = "S37=";

        /// <summary>
        /// this function is to get the S38= from string
        /// </summary>
        public static string RequestTag38 = "S38=";

        /// <summary>
        /// this function is to get the S39= from string
        /// </summary>
        public static string RequestTag39 = "S39=";

        /// <summary>
        /// this function is to get the S40= from string
        /// </summary>
        public static string RequestTag40 = "S40=";

        /// <summary>
        /// this function is to get the S41= from string
        /// </summary>
        public static string RequestTag41 = "S41=";

        /// <summary>
        /// this function is to get the S42= from string
        /// </summary>
        public static string RequestTag42 = "S42=";

        /// <summary>
        /// this function is to get the S43= from string
        /// </summary>
        public static string RequestTag43 = "S43=";

        /// <summary>
        /// this function is to get the S44= from string
        /// </summary>
        public static string RequestTag44 = "S44=";

        /// <summary>
        /// this function is to get the S45= from string
        /// </summary>
        public static string RequestTag45 = "S45=";

        /// <summary>
        /// this function is to get the S46= from string
        /// </summary>
        public static string RequestTag46 = "S46=";

    }

}

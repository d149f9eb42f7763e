/*
 * Defines plain data holders that the mobile app exchanges with a server: request objects it fills
 * in and response objects that come back. Most response classes share one envelope of Status,
 * StatusCode and Message plus a typed ResponseData payload, and differ only in that payload's
 * type. The envelope strings are backed by private fields that start as String.Empty, and their
 * setters swap null for String.Empty, so reading them never gives null. ResponseData and every
 * other auto-property have no initializer and stay null, zero or false until assigned. No type
 * here holds logic beyond these accessors, and none depends on any call order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
namespace MobileApp.Model
{
    #region Generate New Token
    /// <summary>
    /// Response envelope whose payload is a GenerateNewTokenResponseData. Callers can compare or
    /// print the three strings without null checks, but must still check ResponseData before
    /// dereferencing it.
    /// </summary>
    public class GenerateTokenDetailResponse
    {
        /// <summary>
        /// The getter only returns the backing field. That field starts empty and the setter never
        /// stores null, so Status has no null state. For example, assigning null and then reading
        /// Status.Length gives 0 instead of throwing.
        /// </summary>
        public string Status
        {
            get
            {
                return _Status;
            }

            // Null is turned into String.Empty here, so a payload that sends an explicit null
            // leaves the same value as one that leaves the field out. Any other string, including
            // whitespace, is stored unchanged.
            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }

            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }

            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }

        /// <summary>
        /// Auto-property with no initializer, so it is null until something assigns it, even when
        /// the three status strings are set.
        /// </summary>
        public GenerateNewTokenResponseData ResponseData { get; set; }

        /// <summary>
        /// These initializers give each string property its empty default before any setter runs.
        /// Removing them would let the getters return null on a freshly built object.
        /// </summary>
        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;


    }
    #endregion


    #region GenerateTokenResponse
    /// <summary>
    /// Same envelope as GenerateTokenDetailResponse, but the payload is GenerateTokenResponseData,
    /// whose only member is Token.
    /// </summary>
    public class GenerateTokenResponse
    {
        public string Status
        {
            get
            {
                return _Status;
            }

            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }

            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }

            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }

        /// <summary>
        /// Null until assigned. Read Token only after checking that this object exists.
        /// </summary>
        public GenerateTokenResponseData ResponseData { get; set; }

        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;


    }
    #endregion


    #region GenerateTokenResponseData
    /// <summary>
    /// Carries one token string with the same null-to-empty rule as the envelope fields. An absent
    /// token therefore reads as String.Empty rather than null.
    /// </summary>
    public class GenerateTokenResponseData
    {
        /// <summary>
        /// Callers can test string.IsNullOrEmpty(Token) or just Token.Length == 0, because null is
        /// never stored.
        /// </summary>
        public string Token
        {
            get
            {
                return _Token;
            }

            set
            {
                if (value == null)
                {
                    _Token = String.Empty;
                }
                else
                {
                    _Token = value;
                }
            }
        }
        /// <summary>
        /// Starts as String.Empty, so a newly built instance already satisfies the no-null rule of
        /// Token.
        /// </summary>
        string _Token = string.Empty;
    }
    #endregion


    #region GetATHMovilDetail
    /// <summary>
    /// Flat record with no defaults or null handling. Strings stay null and numbers stay 0 unless
    /// they are set, so IsActive is false on a new instance.
    /// </summary>
    public class GetATHMovilDetail
    {
        public int ATHMovilId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// The two token strings are plain auto-properties. Unlike the envelope fields, either one
        /// can be null.
        /// </summary>
        public string PublicToken { get; set; }
        public string PrivateToken { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Both dates are kept as strings, not DateTime, so parsing or formatting them is left to
        /// whoever reads them.
        /// </summary>
        public string CreatedDate { get; set; }
        public string ModifiedDate { get; set; }

        public string MerchantId { get; set; }

    }
    #endregion





    #region GetTenderTypeRequest
    /// <summary>
    /// Request pair of MerchantId and TerminalId. Neither has a default, so an unset value stays
    /// null.
    /// </summary>
    public class GetTenderTypeRequest
    {
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }
    #endregion


    #region GetTenderTypeResponse
    /// <summary>
    /// Envelope for the tender-type query. Its payload echoes MerchantId and TerminalId back next
    /// to the list of tender types.
    /// </summary>
    public class GetTenderTypeResponse
    {
        public string Status
        {
            get
            {
                return _Status;
            }

            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }

            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }

            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }

        /// <summary>
        /// Null until assigned, separate from the always-non-null status strings above it.
        /// </summary>
        public GetTenderTypeResponseData ResponseData { get; set; }

        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;

    }
    #endregion


    #region GetTenderTypeResponseData
    /// <summary>
    /// Payload that returns the merchant and terminal identifiers along with the tender list. None
    /// of the three members is initialized.
    /// </summary>
    public class GetTenderTypeResponseData
    {

        public string MerchantId { get; set; }

        public string TerminalId { get; set; }

        /// <summary>
        /// Typed list of TenderType. It is null, not empty, when nothing assigns it, so check it
        /// before iterating.
        /// </summary>
        public List<TenderType> TenderType { get; set; }
    }
    #endregion


    #region GetTenderTypes
    /// <summary>
    /// Single entry pairing a tender name with an active flag. Here TenderTypes is one string,
    /// unlike the List&lt;TenderType&gt; in GetTenderTypeResponseData.
    /// </summary>
    public class GetTenderTypes
    {
        /// <summary>
        /// Plain string with no null coercion, so it can be null.
        /// </summary>
        public string TenderTypes { get; set; }
        public bool IsActive { get; set; }
    }
    #endregion


    #region GenerateOTPResponse
    /// <summary>
    /// Same Status/StatusCode/Message envelope, here wrapping a GenerateOTPResponseData payload.
    /// </summary>
    public class GenerateOTPResponse
    {
        public string Status
        {
            get
            {
                return _Status;
            }

            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }

            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }

            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }
        /// <summary>
        /// Null until assigned, like every ResponseData in this file.
        /// </summary>
        public GenerateOTPResponseData ResponseData { get; set; }

        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;


    }

    #endregion


    #region Enable flag  for  feedback modal 
    /// <summary>
    /// Same envelope, carrying an EnableFeedbackResponseData payload.
    /// </summary>
    public class EnableFeedbackResponse
    {
        public string Status
        {
            get
            {
                return _Status;
            }

            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }

            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }

            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }

        /// <summary>
        /// Null until assigned. Code that reads the feedback flag has to check this first.
        /// </summary>
        public EnableFeedbackResponseData ResponseData { get; set; }

        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;

    }

    #endregion


    /// <summary>
    /// Flat record with no defaults: ints 0, bools false and strings null until set. AssignedToFrom
    /// is a string here, while the AssignedTo in GetTableDetailsResponseData is an int?.
    /// </summary>
    public class FromTableDetails
    {
        public int TableIdFrom { get; set; }

        public string TableNameFrom { get; set; }

        public int ParentUserIdFrom { get; set; }

        public bool IsTableAssignedFrom { get; set; }

        public bool IsTableOrderFrom { get; set; }

        public string AssignedToFrom { get; set; }



    }


    #region  Request Model For Inventory Item
    /// <summary>
    /// Search request for inventory items. Only the pagination members have initializers; the rest
    /// keep the language defaults.
    /// </summary>
    public class GetInventoryItemRequest
    {

        public string LoggedInUserName { get; set; }
        public string StartDateTime { get; set; }

        public string UPCCode { get; set; }

        public string ProductCode { get; set; }

        public string ItemName { get; set; }

        /// <summary>
        /// Non-nullable int, so "not set" and 0 cannot be told apart in this field.
        /// </summary>
        public int CategoryID { get; set; }

        public bool IsRetail { get; set; }

        public int ParentUserId { get; set; }

        public bool IsPageSetUp { get; set; }


        /// <summary>
        /// RowCount and PacketCount have no initializer and default to 0.
        /// </summary>
        public int RowCount { get; set; }



        public int PacketCount { get; set; }


        //for pagination
        public int DisplayLength { get; set; } = 0;

        /// <summary>
        /// With these initializers, a request built without touching pagination sends 0 for every
        /// number and "" for both strings, never null.
        /// </summary>
        public int DisplayStart { get; set; } = 0;

        public int SortCol { get; set; } = 0;

        /// <summary>
        /// Empty string by default. No value is checked here, so any text can be assigned.
        /// </summary>
        public string SortDir { get; set; } = "";

        public string Search { get; set; } = "";



    }
    #endregion


    #region GetStatusResponse
    /// <summary>
    /// Envelope whose payload is ShowStatu, a single bool.
    /// </summary>
    public class GetstatusResponse
    {
        public string Status
        {
            get
            {
                return _Status;
            }

            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }

            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }

            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }

        /// <summary>
        /// Null until assigned. If it is null, reading ResponseData.Status throws, so check the
        /// object first.
        /// </summary>
        public ShowStatu ResponseData { get; set; }

        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;
    }
    #endregion

    #region ShowStatu
    /// <summary>
    /// Holds one bool. Status here is a bool, unlike the string Status on the envelope that wraps
    /// it.
    /// </summary>
    public class ShowStatu
    {
        public bool Status { get; set; }
    }
    #endregion

    #region GetStatusResponseData
    /// <summary>
    /// One bool property whose name begins with an underscore. It defaults to false.
    /// </summary>
    public class GetStatusResponseData
    {
        public bool _ObjStatus { get; set; }
    }
    #endregion





    #region GetRolePermisionResponse
    /// <summary>
    /// Envelope whose payload is a list of RolePermisionResponse, with an added Language string.
    /// </summary>
    public class GetRolePermisionResponse
    {
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }
            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }
        /// <summary>
        /// Plain auto-property outside the null-to-empty pattern, so Language can be null while the
        /// other three strings cannot.
        /// </summary>
        public string Language { get; set; }


        /// <summary>
        /// A list payload that stays null, not empty, until assigned.
        /// </summary>
        public List<RolePermisionResponse> ResponseData { get; set; }

        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;


       
    }
    #endregion

    #region  RelatedTransactionResponse Start
    /// <summary>
    /// Same three coerced strings, declared with StatusCode first. The order of members has no
    /// effect on how they behave.
    /// </summary>
    public class GetRelatedTransactionResponse
    {
        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }
            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }
        /// <summary>
        /// List payload, null until assigned.
        /// </summary>
        public List<RemainItemsResponseData> ResponseData { get; set; }
        /// <summary>
        /// Bool flag alongside the envelope. It defaults to false whenever nothing sets it.
        /// </summary>
        public bool IsUserVerfied { get; set; }
        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;

    }
    #endregion

    #region GetClaimUnclameTableListResponse
    /// <summary>
    /// Envelope whose payload is a list of GetClaimUnclameTableListResponseData, one entry per
    /// user.
    /// </summary>
    public class GetClaimUnclameTableListResponse
    {
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }
            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }


        /// <summary>
        /// Null until assigned. An empty list and a missing list are therefore different states.
        /// </summary>
        public List<GetClaimUnclameTableListResponseData> ResponseData { get; set; }

        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;

        
    }
    #endregion


    #region GetClaimUnclameTableListResponseData
    /// <summary>
    /// Per-user record. Every string member uses the null-to-empty setter, so reading names,
    /// address, email, phone or dates never gives null; UserId, IsActive, IsSubUser, IsAssigned and
    /// TableData do not follow this rule.
    /// </summary>
    public class GetClaimUnclameTableListResponseData
    {
        public int UserId { get; set; }
        /// <summary>
        /// Same pattern as the envelope strings: the backing field starts empty and the setter
        /// replaces null with String.Empty.
        /// </summary>
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                if (value == null)
                {
                    _UserName = String.Empty;
                }
                else
                {
                    _UserName = value;
                }
            }
        }
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                if (value == null)
                {
                    _FirstName = String.Empty;
                }
                else
                {
                    _FirstName = value;
                }
            }
        }
        public string MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                if (value == null)
                {
                    _MiddleName = String.Empty;
                }
                else
                {
                    _MiddleName = value;
                }
            }
        }
        public string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                if (value == null)
                {
                    _LastName = String.Empty;
                }
                else
                {
                    _LastName = value;
                }
            }
        }
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                if (value == null)
                {
                    _Address = String.Empty;
                }
                else
                {
                    _Address = value;
                }
            }
        }
        public string EmailId
        {
            get
            {
                return _EmailId;
            }
            set
            {
                if (value == null)
                {
                    _EmailId = String.Empty;
                }
                else
                {
                    _EmailId = value;
                }
            }
        }
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                if (value == null)
                {
                    _CreatedBy = String.Empty;
                }
                else
                {
                    _CreatedBy = value;
                }
            }
        }
        /// <summary>
        /// Plain bool auto-property that defaults to false.
        /// </summary>
        public bool IsActive { get; set; }
        public string CountryCode
        {
            get
            {
                return _CountryCode;
            }
            set
            {
                if (value == null)
                {
                    _CountryCode = String.Empty;
                }
                else
                {
                    _CountryCode = value;
                }
            }
        }
        public string PhoneNumber
        {
            get
            {
                return _PhoneNumber;
            }
            set
            {
                if (value == null)
                {
                    _PhoneNumber = String.Empty;
                }
                else
                {
                    _PhoneNumber = value;
                }
            }
        }
        /// <summary>
        /// Both branches end up storing the value passed in, so this works as an ordinary bool that
        /// starts as false through its backing field.
        /// </summary>
        public bool IsAdmin
        {
            get
            {
                return _IsAdmin;
            }
            set
            {
                if (value == false)
                {
                    _IsAdmin = false;
                }
                else
                {
                    _IsAdmin = value;
                }
            }
        }
        /// <summary>
        /// Works the same way as IsAdmin: false is stored as false, true is stored as true, and the
        /// starting value is false.
        /// </summary>
        public bool IsOwner
        {
            get
            {
                return _IsOwner;
            }
            set
            {
                if (value == false)
                {
                    _IsOwner = false;
                }
                else
                {
                    _IsOwner = value;
                }
            }
        }
        public string CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                if (value == null)
                {
                    _CreatedOn = String.Empty;
                }
                else
                {
                    _CreatedOn = value;
                }
            }
        }
        public string ModifiedOn
        {
            get
            {
                return _ModifiedOn;
            }
            set
            {
                if (value == null)
                {
                    _ModifiedOn = String.Empty;
                }
                else
                {
                    _ModifiedOn = value;
                }
            }
        }

        public bool IsSubUser { get; set; }

        /// <summary>
        /// Typed as int here, while GetTableDetailsResponseData.IsAssigned is a bool. Code that
        /// copies between the two has to convert.
        /// </summary>
        public int IsAssigned { get; set; }

        /// <summary>
        /// List of TableSeatingGroupData. It is null until assigned.
        /// </summary>
        public List<TableSeatingGroupData> TableData { get; set; }

        /// <summary>
        /// Each string backing field starts as String.Empty so that its property never reads as
        /// null, even when its setter is never called.
        /// </summary>
        string _UserName = string.Empty;
        string _FirstName = string.Empty;
        string _MiddleName = string.Empty;
        string _LastName = string.Empty;
        string _Address = string.Empty;
        string _EmailId = string.Empty;
        string _CreatedOn = string.Empty;
        string _ModifiedOn = string.Empty;
        string _CreatedBy = string.Empty;
        string _CountryCode = string.Empty;
        string _PhoneNumber = string.Empty;
        bool _IsAdmin = false;
        bool _IsOwner = false;
    }
    #endregion




    #region GetTableDetails
    /// <summary>
    /// Envelope whose payload is a list of GetTableDetailsResponseData, one per table.
    /// </summary>
    public class GetTableDetailsResponse
    {
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }
            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }


        /// <summary>
        /// Null until assigned. Callers that iterate it must check for null.
        /// </summary>
        public List<GetTableDetailsResponseData> ResponseData { get; set; }

        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;
    }

    /// <summary>
    /// Per-table record made only of auto-properties, with no null coercion. Strings may be null
    /// and the nullable ints may be null.
    /// </summary>
    public class GetTableDetailsResponseData
    {
        public string LoggedInUserName { get; set; }

        public string MerchantId { get; set; }

        public int ParentUserId { get; set; }

        public string TableNumber { get; set; }

        /// <summary>
        /// Capacity and Id are strings here, while ResponseData below types them as int. Values
        /// moved between the two need parsing.
        /// </summary>
        public string Capacity { get; set; }

        public string Id { get; set; }

        public string CreatedBy { get; set; }
        public string CreatedDate { get; set; }

        public string ModifiedDate { get; set; }

        public bool IsActive { get; set; }

        public bool IsAssigned { get; set; }

        public bool IsSubUser { get; set; }

        /// <summary>
        /// Nullable so that a table with no seating group can hold null instead of 0.
        /// </summary>
        public int? SeatingGroupId { get; set; }

        public string SeatingName { get; set; }

        /// <summary>
        /// List of UserTableData that may be null. ResponseData keeps the same name as a string
        /// instead.
        /// </summary>
        public List<UserTableData> Usertabledata { get; set; }

        public bool IsGuestData { get; set; }

        /// <summary>
        /// A plain int with default 0, so an unset color code reads as 0.
        /// </summary>
        public int Colorcode { get; set; }

        /// <summary>
        /// Nullable int, so null means no assignee and is distinct from 0.
        /// </summary>
        public int? AssignedTo { get; set; }

        public bool IsItemExist { get; set; }

        public bool IsAlreadyClaimedOnce { get; set; }
    }
    #endregion



    #region GetTableOrderDetailsRequest API  Model

    /// <summary>
    /// Request for one table's order. All members keep their language defaults until set: null, 0
    /// or false.
    /// </summary>
    public class GetTableOrderDetailRequest
    {
        public string LoggedInUserName { get; set; }

        public int ParentUserId { get; set; }

        public int TableId { get; set; }

        public bool IsTable { get; set; }

        /// <summary>
        /// Starts in lower case unlike its siblings. It is a plain int that defaults to 0.
        /// </summary>
        public int getInvoiceId { get; set; }
    }
    #endregion


    #region GetTableOrderDetailsResponse API  Model
    /// <summary>
    /// Envelope whose single payload is GetTableOrderDetailsResponseData.
    /// </summary>
    public class GetTableOrderDetailsResponse
    {
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (value == null)
                {
                    _Status = String.Empty;
                }
                else
                {
                    _Status = value;
                }
            }
        }

        public string StatusCode
        {
            get
            {
                return _StatusCode;
            }
            set
            {
                if (value == null)
                {
                    _StatusCode = String.Empty;
                }
                else
                {
                    _StatusCode = value;
                }
            }
        }

        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                if (value == null)
                {
                    _Message = String.Empty;
                }
                else
                {
                    _Message = value;
                }
            }
        }

        public GetTableOrderDetailsResponseData ResponseData { get; set; }

        string _Status = string.Empty;
        string _StatusCode = string.Empty;
        string _Message = string.Empty;
    }
    #endregion



    #region  GetTableOrderDetailsResponse API Model for Response Data


    /// <summary>
    /// Order view of a table. It repeats the table fields of GetTableDetailsResponseData and adds
    /// invoice, discount, guest and payment members, all as auto-properties without defaults.
    /// </summary>
    public class GetTableOrderDetailsResponseData
    {

        public string InvoiceNumber { get; set; }

        /// <summary>
        /// InvoiceNumber is a string and Invoiceid is an int. They are two separate fields that
        /// nothing here keeps in step.
        /// </summary>
        public int Invoiceid { get; set; }

        public string LoggedInUserName { get; set; }

        public string MerchantId { get; set; }

        public int ParentUserId { get; set; }

        public string TableNumber { get; set; }

        public string Capacity { get; set; }

        public string Id { get; set; }

        public string CreatedBy { get; set; }
        public string CreatedDate { get; set; }

        public string ModifiedDate { get; set; }

        public bool IsActive { get; set; }

        public bool IsAssigned { get; set; }

        public bool IsSubUser { get; set; }

        public int? SeatingGroupId { get; set; }

        public string SeatingName { get; set; }

        public bool Status { get; set; }

        /// <summary>
        /// The list members OrderDiscounts, Usertabledata and GuestResponseData are each null until
        /// assigned. Check them before use.
        /// </summary>
        public List<OrderDiscount> OrderDiscounts { get; set; }

        public List<UserTableData> Usertabledata { get; set; }

        /// <summary>
        /// A single InvoiceDetailResponseData object, not a list, despite the plural name. It is
        /// null until assigned.
        /// </summary>
        public InvoiceDetailResponseData InvoiceDetailResponses { get; set; }

        public List<GuestData> GuestResponseData { get; set; }


        public bool IsFullPaid { get; set; }

        /// <summary>
        /// A free-form string next to the bool IsFullPaid and the int PaymentType. Nothing here
        /// enforces that they agree.
        /// </summary>
        public string PaymentStatus { get; set; }

        public bool IsReleaseTable { get; set; }
        public bool IsPaymentStart { get; set; }

        public int PaymentType { get; set; }

        public bool IsAlreadyClaimedOnce { get; set; }
    }
    #endregion


    #region ResponseData
    /// <summary>
    /// Loosely typed table record used by GetTableDetailsModel. Compared with
    /// GetTableDetailsResponseData it uses int for Capacity and Id, DateTime? for dates and string
    /// for Usertabledata and GuestResponseData.
    /// </summary>
    public class ResponseData
    {
        /// <summary>
        /// Non-nullable ints, so a missing Capacity or Id reads as 0.
        /// </summary>
        public int Capacity { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// Nullable DateTime, so an absent date is null rather than DateTime.MinValue. The string
        /// dates on the other table classes have no such typing.
        /// </summary>
        public DateTime? CreatedDate { get; set; }
        public string GuestResponseData { get; set; }
        public int Id { get; set; }
        public bool IsActive { get; set; }
        public bool IsAssigned { get; set; }
        public bool IsGuestData { get; set; }
        public bool IsSubUser { get; set; }
        public string LoggedInUserName { get; set; }
        public string MerchantId { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int ParentUserId { get; set; }
        public int? SeatingGroupId { get; set; }
        public string SeatingName { get; set; }
        public bool Status { get; set; }
        public string TableNumber { get; set; }
        /// <summary>
        /// Stored as a raw string, unlike the List&lt;UserTableData&gt; with the same name
        /// elsewhere, so any structure inside it is not parsed here.
        /// </summary>
        public string Usertabledata { get; set; }
        public string ResponseResult { get; set; }
        /// <summary>
        /// A nested RemainItemsResponseDataBody that is null until assigned, shown next to the
        /// plain ResponseResult string.
        /// </summary>
        public RemainItemsResponseDataBody ResponseBody { get; set; }
    }
    #endregion




    #region GetTableDetails
    /// <summary>
    /// Plain auto-property envelope with a list of ResponseData. Unlike GetTableDetailsResponse,
    /// its Status, StatusCode and Message have no backing fields or null coercion, so each can be
    /// null.
    /// </summary>
    public class GetTableDetailsModel
    {
        public string Message { get; set; }
        public List<ResponseData> ResponseData { get; set; }
        /// <summary>
        /// Can be null on this class, so string comparisons on Status here need a null check that
        /// the other envelopes do not.
        /// </summary>
        public string Status { get; set; }
        public string StatusCode { get; set; }
    }
    #endregion
}

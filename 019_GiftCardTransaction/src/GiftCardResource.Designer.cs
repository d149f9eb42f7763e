namespace GiftCardTransaction {
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;

#if (!NETSTANDARD1_1 && !NETSTANDARD1_3 && !NETSTANDARD1_4 && !NETSTANDARD1_5 && !NETSTANDARD1_6 && !NETSTANDARD2_0)
	/// <summary>
	///   Strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public  class GiftCardResource {
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal GiftCardResource() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if ((resourceMan == null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GiftCardTransaction.GiftCardResource", typeof(GiftCardResource).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		public static string AccountNotFound {
			get {
				return ResourceManager.GetString("AccountNotFound", resourceCulture);
			}
		}
		
		public static string CardNotActiveMsg {
			get {
				return ResourceManager.GetString("CardNotActiveMsg", resourceCulture);
			}
		}
		
		public static string CardRejectedMsg {
			get {
				return ResourceManager.GetString("CardRejectedMsg", resourceCulture);
			}
		}
		
		public static string CardResetMessage {
			get {
				return ResourceManager.GetString("CardResetMessage", resourceCulture);
			}
		}
		
		public static string EmptyAmount {
			get {
				return ResourceManager.GetString("EmptyAmount", resourceCulture);
			}
		}
		
		public static string EnterGiftcardMethodMsg {
			get {
				return ResourceManager.GetString("EnterGiftcardMethodMsg", resourceCulture);
			}
		}
		
		public static string ErrorResponseMsg {
			get {
				return ResourceManager.GetString("ErrorResponseMsg", resourceCulture);
			}
		}
		
		public static string InsufficientBalanceAvailable {
			get {
				return ResourceManager.GetString("InsufficientBalanceAvailable", resourceCulture);
			}
		}
		
		public static string InvalidCardDetails {
			get {
				return ResourceManager.GetString("InvalidCardDetails", resourceCulture);
			}
		}
		
		public static string InvalidFunctionCode {
			get {
				return ResourceManager.GetString("InvalidFunctionCode", resourceCulture);
			}
		}
		
		public static string InvalidGiftCard {
			get {
				return ResourceManager.GetString("InvalidGiftCard", resourceCulture);
			}
		}
		
		public static string InvalidUser {
			get {
				return ResourceManager.GetString("InvalidUser", resourceCulture);
			}
		}
		
		public static string IsUsedCard {
			get {
				return ResourceManager.GetString("IsUsedCard", resourceCulture);
			}
		}
		
		public static string NoOffer {
			get {
				return ResourceManager.GetString("NoOffer", resourceCulture);
			}
		}
		
		public static string NotAssociatedMerchant {
			get {
				return ResourceManager.GetString("NotAssociatedMerchant", resourceCulture);
			}
		}
		
		public static string OfferAvailable {
			get {
				return ResourceManager.GetString("OfferAvailable", resourceCulture);
			}
		}
		
		public static string PassedToGiftcardMethodMsg {
			get {
				return ResourceManager.GetString("PassedToGiftcardMethodMsg", resourceCulture);
			}
		}
		
		public static string PassedToOfferBalanceEnquiryMethod {
			get {
				return ResourceManager.GetString("PassedToOfferBalanceEnquiryMethod", resourceCulture);
			}
		}
		
		public static string PassedToOfferRedeemGiftcardMethod {
			get {
				return ResourceManager.GetString("PassedToOfferRedeemGiftcardMethod", resourceCulture);
			}
		}
		
		public static string promotion {
			get {
				return ResourceManager.GetString("promotion", resourceCulture);
			}
		}
		
		public static string RecordNotAvailableMsg {
			get {
				return ResourceManager.GetString("RecordNotAvailableMsg", resourceCulture);
			}
		}
		
		public static string TapUseInStoreCreditMessage {
			get {
				return ResourceManager.GetString("TapUseInStoreCreditMessage", resourceCulture);
			}
		}
		
		public static string TapUseInStoreRefundMessage {
			get {
				return ResourceManager.GetString("TapUseInStoreRefundMessage", resourceCulture);
			}
		}
		
		public static string TapUsePromotionalGiftCardMessage {
			get {
				return ResourceManager.GetString("TapUsePromotionalGiftCardMessage", resourceCulture);
			}
		}
		
		public static string TerminalIdNotFound {
			get {
				return ResourceManager.GetString("TerminalIdNotFound", resourceCulture);
			}
		}
		
		public static string UnauthorizeUser {
			get {
				return ResourceManager.GetString("UnauthorizeUser", resourceCulture);
			}
		}
		
		public static string UseInStoreCreditMessage {
			get {
				return ResourceManager.GetString("UseInStoreCreditMessage", resourceCulture);
			}
		}
		
		public static string UseInStoreRefundMessage {
			get {
				return ResourceManager.GetString("UseInStoreRefundMessage", resourceCulture);
			}
		}
		
		public static string UseInStoreRequestTypeMessage {
			get {
				return ResourceManager.GetString("UseInStoreRequestTypeMessage", resourceCulture);
			}
		}
		
		public static string UsePromotionalGiftCardMessage {
			get {
				return ResourceManager.GetString("UsePromotionalGiftCardMessage", resourceCulture);
			}
		}
		
		public static string UseRequestTypeMessage {
			get {
				return ResourceManager.GetString("UseRequestTypeMessage", resourceCulture);
			}
		}
		
		public static string WrongAmount {
			get {
				return ResourceManager.GetString("WrongAmount", resourceCulture);
			}
		}
	}
#endif
}

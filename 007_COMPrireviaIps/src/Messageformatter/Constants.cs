/*
 * Defines the enumerations that name the codes used in payment messages: card indicators, reason,
 * processing, function and message type codes, merchant business codes, country and currency
 * numbers, and the point-of-service subfields. It also provides static helpers that convert some
 * of those subfield enums to and from their one-character codes. For those enums the codes are
 * held in Description attributes, not in the numeric values. A code string taken from a message
 * goes to the Get overload that takes a string, which scans the enum's fields by reflection and
 * returns the matching member or Error; the overload that takes the enum reads the same attribute
 * back. AlphaRegionCode builds a fresh country-to-region DataTable on every call, and none of the
 * helpers keeps state between calls, so they can be called in any order.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Data;

namespace Com.Prirevia.Ips.Messageformatter
{
	/// <summary>
	/// Class Constants.
	/// </summary>
	public abstract partial class Constants
	{
		/// <summary>
		/// Gets the card indicator.
		/// </summary>
		/// <value>The card indicator.</value>
		public enum cardIndicator
		{
			/// <summary>
			/// Numbered from 0 to 6 with no gaps and no Description attributes, so a member's int
			/// value is the only code it carries.
			/// </summary>
			prireVia = 0,
			visa = 1,
			masterCard = 2,
			dinnerClub = 3,
			jcb = 4,
			oilCompanyIndustry = 5,
			aggregators = 6
		}


		/// <summary>
		/// Gets the message reason code.
		/// </summary>
		/// <value>The message reason code.</value>
		public enum messageReasonCode
		{
			/// <summary>
			/// Each value is the four-digit code itself and the name repeats it, so
			/// (int)messageReasonCode_1400 is 1400 and no padding is ever needed.
			/// </summary>
			messageReasonCode_1900 = 1900,
			messageReasonCode_1400 = 1400,
			messageReasonCode_8700 = 8700
		}

		/// <summary>
		/// Gets the electronic commerce indicator.
		/// </summary>
		/// <value>The electronic commerce indicator.</value>
		public enum electronicCommerceIndicator
		{

            /// <summary>
            /// The values are not contiguous: 5, 6 and 7 sit together and token data jumps to 20.
            /// Code that loops over or range-checks these numbers must allow for the gap.
            /// </summary>
            authenticated_with_AEVV = 5,
            attempted_with_AEVV = 6,
            not_Authenticated = 7,
            Payment_Token_data_present = 20
		}

		#region "enums public"
		/// <summary>
		/// Enum BusinessCode
		/// </summary>
		public enum BusinessCode //Source Bitmaps Document - 11
		{
			/// <summary>
			/// Each value is a business code held as an int. Codes below 1000, such as 742 here,
			/// lose their leading zero, so printing them with four digits gives back '0742'.
			/// </summary>
			VeterinaryServices = 742,
			WineProducers = 743,
			ChampagneProducers = 744,
			AgriculturalCooperatives = 763,
			LandscapingandHorticulturalServices = 780,
			GeneralContractorsResidentialandCommercial = 1520,
			HeatingPlumbingandAirConditioningContractors = 1711,
			ElectricalContractors = 1731,
			MasonryStoneworkTileSettingPlasteringandInsulationContractors = 1740,
			CarpentryContractors = 1750,
			RoofingSidingandSheetMetalWorkContractors = 1761,
			ConcreteWorkContractors = 1771,
			SpecialTradeContractorsNotElsewhereClassified = 1799,
			MiscellaneousPublishingandPrintingServices = 2741,
			TypesettingPlateMakingandRelatedServices = 2791,
			SpecialtyCleaningPolishingandSanitationPreparations = 2842,
			Railroads = 4011,
			LocalandSuburbanCommuterPassengerTransportationincludingFerries = 4111,
			PassengerRailways = 4112,
			AmbulanceServices = 4119,
			TaxicabsandLimousines = 4121,
			BusLines = 4131,
			MotorFreightCarriersandTruckingLocalandLongDistanceMovingandStorageCompaniesandLocalDelivery = 4214,
			CourierServicesAirandGroundandFreightForwarders = 4215,
			PublicWarehousingandStorageFarmProductsRefrigeratedGoodsandHouseholdGoods = 4225,
			SteamshipandCruiseLines = 4411,
			BoatRentalsandLeasing = 4457,
			MarinasMarineServiceandSupplies = 4468,
			AirlinesandAirCarriers = 4511,
			AirportsFlyingFieldsandAirportTerminals = 4582,
			TravelAgenciesandTourOperators = 4722,
			TollsandBridgeFees = 4784,
			TransportationServicesNotElsewhereClassified = 4789,
			TelecommunicationEquipmentandTelephoneSales = 4812,
			TelecommunicationsServicesincludingLocalandLongDistanceCallsCreditCardCallsCallsthroughuseofMagneticStripeReadingTelephonesandFaxServices = 4814,
			MonthlySummaryTelephoneCharges = 4815,
			CompNetworkInformationServices = 4816,
			TelegraphServices = 4821,
			WireTransfersandMoneyOrders = 4829,
			CableandOtherPayTelevisionServices = 4899,
			UtilitiesElectricGasWaterandSanitary = 4900,
			MotorVehicleSuppliesandNewParts = 5013,
			OfficeandCommercialFurniture = 5021,
			ConstructionMaterialsNotElsewhereClassified = 5039,
			OfficePhotographicPhotocopyandMicrofilmEquipment = 5044,
			ComputersComputerPeripheralEquipmentandSoftware = 5045,
			CommercialEquipmentNotElsewhereClassified = 5046,
			DentalLaboratoryMedicalOphthalmicHospitalEquipmentandSupplies = 5047,
			MetalServiceCentersandoffices = 5051,
			ElectricalPartsandEquipment = 5065,
			HardwareEquipmentandSupplies = 5072,
			PlumbingandHeatingEquipmentandSupplies = 5074,
			IndustrialSuppliesNotElsewhereClassified = 5085,
			PreciousStonesandMetalsWatchesandJewelry = 5094,
			DurableGoodsNotElsewhereClassified = 5099,
			StationeryofficeSuppliesPrintingandWritingPaper = 5111,
			DrugsDrugProprietorsandDruggistsSundries = 5122,
			PieceGoodsNotionsandOtherDryGoods = 5131,
			MensWomensandChildrensUniformsandCommercialClothing = 5137,
			CommercialFootwear = 5139,
			ChemicalsandAlliedProductsNotElsewhereClassified = 5169,
			PetroleumandPetroleumProducts = 5172,
			BooksPeriodicalsandNewspapers = 5192,
			FloristsSuppliesNurseryStockandFlowers = 5193,
			PaintsVarnishesandSupplies = 5198,
			NonDurableGoodsNotElsewhereClassified = 5199,
			HomeSupplyWarehouseStores = 5200,
			LumberandBuildingMaterialsStores = 5211,
			GlassPaintandWallpaperStores = 5231,
			HardwareStores = 5251,
			LawnandGardenSupplyStoresincludingNurseries = 5261,
			MobileHomeDealers = 5271,
			WholesaleClubs = 5300,
			DutyFreeStores = 5309,
			DiscountStores = 5310,
			DepartmentStores = 5311,
			VarietyStores = 5331,
			MiscellaneousGeneralMerchandise = 5399,
			GroceryStoresandSupermarkets = 5411,
			FreezerandLockerMeatProvisioners = 5422,
			CandyNutandConfectioneryStores = 5441,
			DairyProductsStores = 5451,
			Bakeries = 5462,
			MiscellaneousFoodStoresConvenienceStoresandSpecialtyMarkets = 5499,
			CarandTruckDealersNewandUsedSalesServiceRepairsPartsandLeasing = 5511,
			CarandTruckDealersUsedOnlySalesServiceRepairsPartsandLeasing = 5521,
			AutoandHomeSupplyStores = 5531,
			AutomotiveTireStores = 5532,
			AutoPartsandAccessoriesStores = 5533,
			ServiceStationswithorwithoutAncillaryServices = 5541,
			AutomatedFuelDispensers = 5542,
			BoatDealers = 5551,
			CamperRecreationalandUtilityTrailerDealers = 5561,
			MotorcycleShopsandDealers = 5571,
			MotorHomeDealers = 5592,
			SnowmobileDealers = 5598,
			MiscellaneousAutomotiveAircraftandFarmEquipmentDealersNotElsewhereClassified = 5599,
			MensandBoysClothingandAccessoryStores = 5611,
			WomensReadyToWearStores = 5621,
			WomensAccessoryandSpecialtyStores = 5631,
			ChildrensandInfantsWearStores = 5641,
			FamilyClothingStores = 5651,
			SportsandRidingApparelStores = 5655,
			ShoeStores = 5661,
			FurriersandFurShops = 5681,
			MensandWomensClothingStores = 5691,
			TailorsSeamstressesMendingandAlterations = 5697,
			WigandToupeeStores = 5698,
			MiscellaneousApparelandAccessoryStores = 5699,
			FurnitureHomeFurnishingsandEquipmentStoresandManufacturersexceptAppliances = 5712,
			FloorCoveringStores = 5713,
			DraperyWindowCoveringandUpholsteryStores = 5714,
			AlcoholicBeverageWholesalers = 5715,
			FireplacesFireplaceScreensandAccessoriesStores = 5718,
			MiscellaneousHomeFurnishingsSpecialtyStores = 5719,
			HouseholdApplianceStores = 5722,
			ElectronicsStores = 5732,
			MusicStoresMusicalInstrumentsPianosandSheetMusic = 5733,
			ComputerSoftwareStores = 5734,
			RecordStores = 5735,
			Caterers = 5811,
			EatingPlacesandRestaurants = 5812,
			DrinkingPlacesAlcoholicBeveragesBarsTavernsNightclubsCocktailLoungesandDiscotheques = 5813,
			FastFoodRestaurants = 5814,
			DigitalGoodsMedia = 5815,
			DigitalGoodsGames = 5816,
			DigitalGoodsApps = 5817,
			LargeDigitalGoodsmerchant = 5818,
			DrugStoresandPharmacies = 5912,
			PackageStoresBeerWineandLiquor = 5921,
			UsedMerchandiseandSecondhandStores = 5931,
			AntiqueShopsSalesRepairsandRestorationServices = 5932,
			PawnShops = 5933,
			WreckingandSalvageYards = 5935,
			AntiqueReproductionStores = 5937,
			BicycleShopsSalesandService = 5940,
			SportingGoodsStores = 5941,
			BookStores = 5942,
			StationeryofficeandSchoolSupplyStores = 5943,
			JewelryWatchClockandSilverwareStores = 5944,
			HobbyToyandGameStores = 5945,
			CameraandPhotographicSupplyStores = 5946,
			GiftCardNoveltyandSouvenirStores = 5947,
			LuggageandLeatherGoodsStores = 5948,
			SewingNeedleworkFabricandPieceGoodsStores = 5949,
			GlasswareandCrystalStores = 5950,
			DirectMarketingInsuranceServices = 5960,
			TelemarketingTravelRelatedArrangementServices = 5962,
			DoortoDoorSales = 5963,
			DirectMarketingCatalogMerchants = 5964,
			DirectMarketingCombinationCatalogandRetailMerchants = 5965,
			DirectMarketingOutboundTelemarketingMerchants = 5966,
			DirectMarketingInboundTelemarketingMerchants = 5967,
			DirectMarketingContinuitySubscriptionMerchants = 5968,
			DirectMarketingDirectMarketersNotElsewhereClassified = 5969,
			ArtistSupplyandCraftStores = 5970,
			ArtDealersandGalleries = 5971,
			StampandCoinStores = 5972,
			ReligiousGoodsStores = 5973,
			HearingAidsSalesServiceandSupplies = 5975,
			OrthopedicGoodsandProstheticDevices = 5976,
			CosmeticStores = 5977,
			TypewriterStoresSalesServiceandRentals = 5978,
			FuelDealersFuelOilWoodCoalandLiquefiedPetroleum = 5983,
			Florists = 5992,
			CigarStoresandStands = 5993,
			NewsDealersandNewsstands = 5994,
			PetShopsPetFoodandSupplies = 5995,
			SwimmingPoolsSalesSuppliesandServices = 5996,
			ElectricRazorStoresSalesandService = 5997,
			TentandAwningStores = 5998,
			MiscellaneousandSpecialtyRetail = 5999,
			FinancialInstitutionsManualCashDisbursements = 6010,
			FinancialInstitutionsAutomatedCashDisbursements = 6011,
			FinancialInstitutionsMerchandiseandServices = 6012,
			/// <summary>
			/// This name and the next one share 6051. Either name converts to the same value, and
			/// ToString on 6051 yields only one of the two names.
			/// </summary>
			NonFinancialInstitutionsForeignCurrencyMoneyOrdersnotWireTransferScripandTravelersCheques = 6051,
			MoneyOrdersnotWireTransferScripandTravelersCheques = 6051,
			SecuritiesBrokersandDealers = 6211,
			InsuranceSalesUnderwritingandPremiums = 6300,
			LodgingHotelsMotelsandResorts = 7011,
			Timeshares = 7012,
			SportingandRecreationalCamps = 7032,
			TrailerParksandCampgrounds = 7033,
			LaundryCleaningandGarmentServices = 7210,
			LaundryServicesFamilyandCommercial = 7211,
			DryCleaners = 7216,
			CarpetandUpholsteryCleaning = 7217,
			PhotographicStudios = 7221,
			BeautyandBarberShops = 7230,
			ShoeRepairShopsShoeShineParlorsandHatCleaningShops = 7251,
			FuneralServicesandCrematories = 7261,
			DatingandEscortServices = 7273,
			TaxPreparationServices = 7276,
			CounselingServicesDebtMarriageandPersonal = 7277,
			BuyingandShoppingServicesandClubs = 7278,
			ClothingRentalCostumesUniformsandFormalWear = 7296,
			MassageParlors = 7297,
			HealthandBeautySpas = 7298,
			MiscellaneousPersonalServicesNotElsewhereClassified = 7299,
			AdvertisingServices = 7311,
			ConsumerCreditReportingAgencies = 7321,
			DebtCollectionAgencies = 7322,
			CommercialPhotographyArtandGraphics = 7333,
			QuickCopyReproductionandBlueprintingServices = 7338,
			StenographicandSecretarialSupportServices = 7339,
			ExterminatingandDisinfectingServices = 7342,
			CleaningMaintenanceandJanitorialServices = 7349,
			EmploymentAgenciesandTemporaryHelpServices = 7361,
			ComputerProgrammingDataProcessingandIntegratedSystemsDesignServices = 7372,
			InformationRetrievalServices = 7375,
			ComputerMaintenanceandRepairServicesNotElsewhereClassified = 7379,
			ManagementConsultingandPublicRelationsServices = 7392,
			DetectiveAgenciesProtectiveAgenciesandSecurityServicesincludingArmoredCarsandGuardDogs = 7393,
			EquipmentToolFurnitureandApplianceRentalandLeasing = 7394,
			PhotoFinishingLaboratoriesandPhotoDeveloping = 7395,
			BusinessServicesNotElsewhereClassified = 7399,
			AutomobileRentalAgency = 7512,
			TruckandUtilityTrailerRentals = 7513,
			MotorHomeandRecreationalVehicleRentals = 7519,
			ParkingLotsandGarages = 7523,
			AutomotiveBodyRepairShops = 7531,
			TireReTreadingandRepairShops = 7534,
			AutomotivePaintShops = 7535,
			AutomotiveServiceShopsNonDealer = 7538,
			CarWashes = 7542,
			TowingServices = 7549,
			ElectronicsRepairShops = 7622,
			AirConditioningandRefrigerationRepairShops = 7623,
			ElectricalandSmallApplianceRepairs = 7629,
			WatchClockandJewelryRepairShops = 7631,
			FurnitureReUpholsteryRepairandRefinishing = 7641,
			WeldingServices = 7692,
			MiscellaneousRepairShopsandRelatedServices = 7699,
			MotionPictureandVideoTapeProductionandDistribution = 7829,
			MotionPictureTheaters = 7832,
			VideoTapeRentalStores = 7841,
			DanceHallsStudiosandSchools = 7911,
			TheatricalProducersexceptMotionPicturesandTicketAgencies = 7922,
			BandsOrchestrasandMiscellaneousEntertainersNotElsewhereClassified = 7929,
			BilliardandPoolEstablishments = 7932,
			BowlingAlleys = 7933,
			CommercialSportsProfessionalSportsClubsAthleticFieldsandSportsPromoters = 7941,
			TouristAttractionsandExhibits = 7991,
			PublicGolfCourses = 7992,
			VideoAmusementGameSupplies = 7993,
			VideoGameArcadesandEstablishments = 7994,
			BettingincludingLotteryTicketsCasinoGamingChipsOffTrackBettingandWagersatRaceTracks = 7995,
			AmusementParksCircusesCarnivalsandFortuneTellers = 7996,
			MembershipClubsSportsRecreationAthleticCountryClubsandPrivateGolfCourses = 7997,
			AquariumsSeaquariumsandDolphinariums = 7998,
			RecreationServicesNotElsewhereClassified = 7999,
			DoctorsandPhysiciansNotElsewhereClassified = 8011,
			DentistsandOrthodontists = 8021,
			Osteopaths = 8031,
			Chiropractors = 8041,
			OptometristsandOphthalmologists = 8042,
			OpticiansOpticalGoodsandEyeglasses = 8043,
			PodiatristsandChiropodists = 8049,
			NursingandPersonalCareFacilities = 8050,
			Hospitals = 8062,
			MedicalandDentalLaboratories = 8071,
			MedicalServicesandHealthPractitionersNotElsewhereClassified = 8099,
			LegalServicesandAttorneys = 8111,
			ElementaryandSecondarySchools = 8211,
			CollegesUniversitiesProfessionalSchoolsandJuniorColleges = 8220,
			CorrespondenceSchools = 8241,
			BusinessandSecretarialSchools = 8244,
			TradeandVocationalSchools = 8249,
			SchoolsandEducationalServicesNotElsewhereClassified = 8299,
			ChildCareServices = 8351,
			CharitableandSocialServiceOrganizations = 8398,
			CivicSocialandFraternalAssociations = 8641,
			PoliticalOrganizations = 8651,
			ReligiousOrganizations = 8661,
			AutomobileAssociations = 8675,
			MembershipOrganizationsNotElsewhereClassified = 8699,
			TestingLaboratoriesNonMedical = 8734,
			ArchitecturalEngineeringandSurveyingServices = 8911,
			AccountingAuditingandBookkeepingServices = 8931,
			ProfessionalServicesNotElsewhereClassified = 8999,
			CourtCostsincludingAlimonyandChildSupport = 9211,
			Fines = 9222,
			BailandBondPayments = 9223,
			TaxPayments = 9311,
			GovernmentServicesNotElsewhereClassified = 9399,
			PostalServicesGovernmentOnly = 9402,
			/// <summary>
			/// These three values are listed after 9402 and out of numeric order. Declaration order
			/// has no effect on enum values or comparisons.
			/// </summary>
			AffiliatedAutoRentalAllVehicleRental = 3351,
			RealEstateAgentsandManagersRentals = 6513,
			PrepaidandStoredValueCards = 6530
		};
		/// <summary>
		/// Enum CardCaptureCapability
		/// </summary>
		public enum CardCaptureCapability //Terminal_Has since this field is available with the Terminal_Has
		{
			/// <summary>
			/// Error = -1 marks a value that could not be mapped. No Description is attached, so no
			/// string helper below covers this enum and its int value is its only code.
			/// </summary>
			Error = -1,
			None_or_unknown = 0,
			Capture = 1
		};
		/// <summary>
		/// Enum OperatingEnvironment
		/// </summary>
		public enum OperatingEnvironment
		{
			/// <summary>
			/// The Description holds the one-character code, which differs from the int value from
			/// 10 upward. For example, Electronic_delivery_of_product is 10 but its code is 'S', so
			/// the code must come from GetOperatingEnvironment, not from an int cast.
			/// </summary>
			[Description("-1")]
			Error = -1,
			[Description("0")]
			No_terminal_used_or_unknown = 0,
			[Description("1")]
			On_premises_of_card_acceptor_attended = 1,
			[Description("2")]
			On_premises_of_card_acceptor_unattended = 2,
			[Description("3")]
			Off_premises_of_card_acceptor_attended = 3,
			[Description("4")]
			Off_premises_of_card_acceptor = 4,
			[Description("5")]
			On_premises_of_Cardmember_unattended = 5,
			[Description("9")]
			Delivery_mode_unknown = 9,
			/// <summary>
			/// Values 10, 11 and 12 pair with the letters 'S', 'T' and 'Z'. The letters are what
			/// the reverse helper returns and what the string helper expects.
			/// </summary>
			[Description("S")]
			Electronic_delivery_of_product = 10,
			[Description("T")]
			Physical_delivery_of_product = 11,
			[Description("Z")]
			Pos_Expresspay_at_transist_terminal = 12
		};
		/// <summary>
		/// Enum CardholderPresent
		/// </summary>
		public enum CardholderPresent
		{
			/// <summary>
			/// Codes '0' to '4' and '9' equal their numbers. The electronic case is numbered 10 but
			/// carries 'S', so only the helpers below link that number to that letter.
			/// </summary>
			[Description("-1")]
			Error = -1,
			[Description("0")]
			Cardmember_present = 0,
			[Description("1")]
			Cardmember_not_present_unspecified_unkown = 1,
			[Description("2")]
			Cardmember_not_present_mail_order = 2,
			[Description("3")]
			Cardmember_not_present_telephone = 3,
			[Description("4")]
			Cardmember_not_present_standing_authorization = 4,
			[Description("9")]
			Cardmember_not_present_recurrent_billing = 9,
			[Description("S")]
			Cardmember_not_present_electronic_transaction = 10
		};
		/// <summary>
		/// Enum CardPresent
		/// </summary>
		public enum CardPresent
		{
			/// <summary>
			/// From Transponder_RFID_token onward, numbers 2 to 5 pair with the letters 'W' to 'Z'.
			/// Casting Digital_Wallet to int gives 5, while its code is 'Z'.
			/// </summary>
			[Description("-1")]
			Error = -1,
			[Description("0")]
			Card_not_present = 0,
			[Description("1")]
			Card_present = 1,
			[Description("W")]
			Transponder_RFID_token = 2,
			[Description("X")]
			Contactless_transactions_including_PrireVia_Expresspay = 3,
			[Description("Y")]
			Pos_Mobile_Proximity_Device = 4,
			[Description("Z")]
			Digital_Wallet = 5
		};
		/// <summary>
		/// Enum CardDataInputMode
		/// </summary>
		public enum CardDataInputMode
		{
			/// <summary>
			/// Unlike the other subfield enums, the last two members use the letter's own code
			/// point as their value. (int)'S' is 83 and (int)'W' is 87, so casting either value to
			/// char gives back its letter, which also matches its Description.
			/// </summary>
			[Description("-1")]
			Error = -1,
			[Description("0")]
			Unspecified_unknown_track_data_present_but_incomplete_or_truncated = 0,
			[Description("1")]
			Manual_no_terminal = 1,
			[Description("2")]
			Magnetic_stripe_read = 2,
			[Description("3")]
			Bar_code = 3,
			[Description("5")]
			Integrated_Circuit_Card_ICC = 5,
			[Description("6")]
			Key_entered = 6,
			[Description("9")]
			Technical_fallback = 9,
			[Description("S")]
			Manually_entered_or_keyed_transaction_with_keyed_CID_4DBC_4CSC = (int)'S',
			[Description("W")]
			Swiped_transaction_with_keyed_CID_4DBC_4CSC_Data_Field_53 = (int)'W'
		};
		/// <summary>
		/// Enum CardmemberAuthenticationMethod
		/// </summary>
		public enum CardmemberAuthenticationMethod
		{
			/// <summary>
			/// Numbers 2, 3 and 4 have no member. Electronic_Ticket_Environment is numbered 7 but
			/// its code is 'S', so the string '7' does not map to it.
			/// </summary>
			[Description("-1")]
			Error = -1,
			[Description("0")]
			Not_authenticated_unknown = 0,
			[Description("1")]
			PIN = 1,
			[Description("5")]
			Manual_signature_verification = 5,
			[Description("6")]
			Other_manual_verification = 6,
			[Description("S")]
			Electronic_Ticket_Environment = 7
		};
		/// <summary>
		/// Enum CardmemberAuthenticationEntity
		/// </summary>
		public enum CardmemberAuthenticationEntity
		{
			/// <summary>
			/// This enum carries no Description attributes, so there is no string helper for it
			/// here. The value 3 has no member, so Enum.IsDefined is false for 3.
			/// </summary>
			Error = -1,
			Not_authenticated_unknown = 0,
			Integrated_Circuit_Card_ICC = 1,
			Card_Acceptor_Device_CAD = 2,
			By_merchant = 4,
			Other = 5
		};
		/// <summary>
		/// Enum PINCaptureCapability
		/// </summary>
		public enum PINCaptureCapability
		{
			/// <summary>
			/// Four to nine characters use their own digit as the code. Ten to twelve use 'A', 'B'
			/// and 'C', so every code except Error's '-1' is one character long. Values 2 and 3
			/// have no member.
			/// </summary>
			[Description("-1")]
			Error = -1,
			[Description("0")]
			No_PIN_capture_capability = 0,
			[Description("1")]
			Device_PIN_capture_capability_unknown = 1,
			[Description("4")]
			Four_characters = 4,
			[Description("5")]
			Five_characters = 5,
			[Description("6")]
			Six_characters = 6,
			[Description("7")]
			Seven_characters = 7,
			[Description("8")]
			Eight_characters = 8,
			[Description("9")]
			Nine_characters = 9,
			[Description("A")]
			Ten_characters = 10,
			[Description("B")]
			Eleven_characters = 11,
			[Description("C")]
			Twelve_characters = 12

		}

		/// <summary>
		/// Enum CardholderAuthenticationCapability
		/// </summary>
		public enum CardholderAuthenticationCapability
		{
			/// <summary>
			/// Values jump from 1 to 6, and without Description attributes the int value is the
			/// only code.
			/// </summary>
			Error = -1,
			No_electronic_authentication_or_unknown = 0,
			PIN = 1,
			Other = 6
		};
		/// <summary>
		/// Enum CardDataInputCapability
		/// </summary>
		public enum CardDataInputCapability
		{
			/// <summary>
			/// Every Description here is the member's number written as text; for example,
			/// Integrated_Circuit_Card_ICC is 5 and '5'. Value 4 has no member, so the string '4'
			/// maps to Error.
			/// </summary>
			[Description("-1")]
			Error = -1,
			[Description("0")]
			Unknown = 0,
			[Description("1")]
			Manual_no_terminal = 1,
			[Description("2")]
			Magnetic_stripe_read = 2,
			[Description("3")]
			Bar_code = 3,
            [Description("5")]
			Integrated_Circuit_Card_ICC = 5,
			[Description("6")]
			Key_entered = 6
		};
		/// <summary>
		/// Enum CardDataOutputCapability
		/// </summary>
		public enum CardDataOutputCapability
		{
			/// <summary>
			/// Value 2 has no member. Integrated_Cirucuit_Card is 3, and no Description is
			/// attached.
			/// </summary>
			Error = -1,
			Unknown = 0,
			None = 1,
			Integrated_Cirucuit_Card = 3
		};
		/// <summary>
		/// Enum Terminal_Output_Capability
		/// </summary>
		public enum Terminal_Output_Capability
		{
			/// <summary>
			/// Contiguous from -1 to 4 with no Description attributes, so the int value is the
			/// code.
			/// </summary>
			Error = -1,
			Unknown = 0,
			None = 1,
			Printing = 2,
			Display = 3,
			Printing_and_display = 4
		};
		/// <summary>
		/// Enum ProxyType
		/// </summary>
		public enum ProxyType
		{
			/// <summary>
			/// Numbering starts at 1, so default(ProxyType), which is 0, is not a named member.
			/// </summary>
			Basic = 1,
			NTLM = 2,
			Digest = 3
		};
		#endregion
		/// <summary>
		/// Gets the card data input capability.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>Constants.CardDataInputCapability.</returns>
		public static Constants.CardDataInputCapability GetCardDataInputCapability(string val)
		{
			// flag records whether any Description matched. The starting value Unknown is also a
			// real result, so the value alone could not show a miss.
			bool flag = false;
			// Placeholder only: a miss returns Error, never this Unknown.
			Constants.CardDataInputCapability _CardDataInputCapability = Constants.CardDataInputCapability.Unknown;

			// GetFields() returns the public fields, which for an enum include one static field
			// per member. Fields without a Description are passed over by the length check below.
			System.Reflection.FieldInfo[] fields = typeof(Constants.CardDataInputCapability).GetFields();

			foreach (System.Reflection.FieldInfo field in fields)
			{
				// inherit is false. Only the first Description found on a field is read later.
				System.ComponentModel.DescriptionAttribute[] attribs = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

				// Skipping fields with no attribute keeps attribs[0] from being read on an empty
				// array, which would throw.
				if (attribs.Length > 0)
				{
					// The comparison is ordinal and case-sensitive. '5' finds
					// Integrated_Circuit_Card_ICC, while ' 5', '05', an empty string or null match
					// nothing and end in Error.
					if (val == attribs[0].Description)
					{
						// GetValue(null) reads the static member field and returns the boxed enum
						// value, which the cast unboxes.
						_CardDataInputCapability = (Constants.CardDataInputCapability)field.GetValue(null);
						flag = true;
						// The loop stops at the first match. The descriptions in this enum are
						// distinct, so at most one field can match.
						break;
					}
				}
			}
			// A matched '-1' also yields Error, so callers see no difference between that input
			// and an unknown code.
			if (flag == true)
			{
				return _CardDataInputCapability;
			}
			else
			{
				return Constants.CardDataInputCapability.Error;
			}

		}

		/// <summary>
		/// Gets the card data input capability.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>System.String.</returns>
		public static string GetCardDataInputCapability(Constants.CardDataInputCapability val)
		{
			// Reverse lookup: the member name from ToString locates the field whose Description is
			// returned. For example, Key_entered gives '6'.
			Constants.CardDataInputCapability _CardDataInputCapability = val;
			string strValue = _CardDataInputCapability.ToString();
			// val must be a named member. For an unnamed number such as
			// (CardDataInputCapability)4, ToString gives '4', GetField returns null, and the next
			// line throws NullReferenceException.
			FieldInfo fieldInfo = _CardDataInputCapability.GetType().GetField(strValue);
			DescriptionAttribute[] attribs = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
			// Every member of this enum has a Description, so index 0 exists for any named value.
			return attribs[0].Description;

		}

		/// <summary>
		/// Gets the operating environment.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>Constants.OperatingEnvironment.</returns>
		public static Constants.OperatingEnvironment GetOperatingEnvironment(string val)
		{
			// This uses the same scan as the CardDataInputCapability helper, but the codes include
			// letters. 'T' returns Physical_delivery_of_product, whose number is 11, while 't'
			// returns Error because the match is case-sensitive.
			bool flag = false;
			// Initial value only; when nothing matches, Error is returned instead.
			Constants.OperatingEnvironment _OperatingEnvironment = Constants.OperatingEnvironment.No_terminal_used_or_unknown;

			System.Reflection.FieldInfo[] fields = typeof(Constants.OperatingEnvironment).GetFields();

			foreach (System.Reflection.FieldInfo field in fields)
			{
				System.ComponentModel.DescriptionAttribute[] attribs = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
				if (attribs.Length > 0)
				{
					// Trace for '9': this test succeeds on Delivery_mode_unknown, flag becomes
					// true, and value 9 is returned.
					if (val == attribs[0].Description)
					{
						_OperatingEnvironment = (Constants.OperatingEnvironment)field.GetValue(null);
						flag = true;
						break;
					}
				}
			}
			// The eleven descriptions are distinct, so every named member survives a round trip
			// through the reverse helper and back to this one unchanged.
			if (flag == true)
			{
				return _OperatingEnvironment;
			}
			else
			{
				return Constants.OperatingEnvironment.Error;
			}

		}

		/// <summary>
		/// Gets the operating environment.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>System.String.</returns>
		public static string GetOperatingEnvironment(Constants.OperatingEnvironment val)
		{
			// Maps a member back to its code. Pos_Expresspay_at_transist_terminal gives 'Z' and
			// On_premises_of_card_acceptor_attended gives '1'.
			Constants.OperatingEnvironment _OperatingEnvironment = val;
			string strValue = _OperatingEnvironment.ToString();
			// For a number with no member, such as (OperatingEnvironment)6, the name lookup
			// returns null and the next line throws.
			FieldInfo fieldInfo = _OperatingEnvironment.GetType().GetField(strValue);
			DescriptionAttribute[] attribs = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attribs[0].Description;

		}

		/// <summary>
		/// Gets the cardholder present.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>Constants.CardholderPresent.</returns>
		public static Constants.CardholderPresent GetCardholderPresent(string val)
		{

			// This scans CardholderPresent the same way. 'S' returns
			// Cardmember_not_present_electronic_transaction, whose number is 10, and '2' returns
			// Cardmember_not_present_mail_order.
			bool flag = false;
			// Cardmember_present is only the starting value; a miss returns Error, so a failed
			// lookup is never read as cardmember present.
			Constants.CardholderPresent _CardholderPresent = Constants.CardholderPresent.Cardmember_present;
			System.Reflection.FieldInfo[] fields = typeof(Constants.CardholderPresent).GetFields();
			foreach (System.Reflection.FieldInfo field in fields)
			{
				System.ComponentModel.DescriptionAttribute[] attribs = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

				if (attribs.Length > 0)
				{
					if (val == attribs[0].Description)
					{
						_CardholderPresent = (Constants.CardholderPresent)field.GetValue(null);
						flag = true;
						break;
					}
				}
			}
			// An empty or unknown string matches no Description and falls through to Error, which
			// is -1.
			if (flag == true)
			{
				return _CardholderPresent;
			}
			else
			{
				return Constants.CardholderPresent.Error;
			}

		}

		/// <summary>
		/// Gets the cardholder present.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>System.String.</returns>
		public static string GetCardholderPresent(Constants.CardholderPresent val)
		{
			// Cardmember_not_present_recurrent_billing gives '9', the same as its number. Only the
			// electronic member's code differs from its number.
			Constants.CardholderPresent _CardholderPresent = val;
			string strValue = _CardholderPresent.ToString();
			// An unnamed value such as (CardholderPresent)5 makes GetField return null, and the
			// attribute lookup then throws.
			FieldInfo fieldInfo = _CardholderPresent.GetType().GetField(strValue);
			DescriptionAttribute[] attribs = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attribs[0].Description;

		}

		/// <summary>
		/// Gets the card present.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>Constants.CardPresent.</returns>
		public static Constants.CardPresent GetCardPresent(string val)
		{
			// 'X' matches Contactless_transactions_including_PrireVia_Expresspay and returns value
			// 3, a number unrelated to the letter. 'V' matches nothing and returns Error.
			bool flag = false;
			// Card_not_present is a placeholder. Because a miss returns Error, an unknown code is
			// not reported as card not present.
			Constants.CardPresent _CardPresent = Constants.CardPresent.Card_not_present;

			System.Reflection.FieldInfo[] fields = typeof(Constants.CardPresent).GetFields();
			foreach (System.Reflection.FieldInfo field in fields)
			{
				System.ComponentModel.DescriptionAttribute[] attribs = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

				if (attribs.Length > 0)
				{
					if (val == attribs[0].Description)
					{
						_CardPresent = (Constants.CardPresent)field.GetValue(null);
						flag = true;
						break;
					}
				}
			}
			// flag is set only inside the match branch, so reaching Error means no field with a
			// Description equal to val exists.
			if (flag == true)
			{
				return _CardPresent;
			}
			else
			{
				return Constants.CardPresent.Error;
			}

		}

		/// <summary>
		/// Gets the card present.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>System.String.</returns>
		public static string GetCardPresent(Constants.CardPresent val)
		{
			// Digital_Wallet, numbered 5, yields 'Z', and Card_present, numbered 1, yields '1'.
			Constants.CardPresent _CardPresent = val;
			string strValue = _CardPresent.ToString();
			// The enum's own type comes from GetType, and the member name comes from ToString;
			// both are needed to find the field that holds the attribute.
			FieldInfo fieldInfo = _CardPresent.GetType().GetField(strValue);
			DescriptionAttribute[] attribs = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attribs[0].Description;

		}

		/// <summary>
		/// Gets the card data input mode.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>Constants.CardDataInputMode.</returns>
		public static Constants.CardDataInputMode GetCardDataInputMode(string val)
		{
			// 'S' returns the member whose value is 83 and 'W' the one whose value is 87. Other
			// letters, and digits with no member such as '4', return Error.
			bool flag = false;
			// The long-named member with value 0 is only a placeholder; it is returned only when
			// val is exactly '0'.
			Constants.CardDataInputMode _CardDataInputMode = Constants.CardDataInputMode.Unspecified_unknown_track_data_present_but_incomplete_or_truncated;

			System.Reflection.FieldInfo[] fields = typeof(Constants.CardDataInputMode).GetFields();
			foreach (System.Reflection.FieldInfo field in fields)
			{
				System.ComponentModel.DescriptionAttribute[] attribs = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

				if (attribs.Length > 0)
				{
					if (val == attribs[0].Description)
					{
						_CardDataInputMode = (Constants.CardDataInputMode)field.GetValue(null);
						flag = true;
						break;
					}
				}
			}
			if (flag == true)
			{
				return _CardDataInputMode;
			}
			else
			{
				// Error is -1, which differs from every digit value and code point used by the
				// other members.
				return Constants.CardDataInputMode.Error;
			}
		}

		/// <summary>
		/// Gets the card data input mode.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>System.String.</returns>
		public static string GetCardDataInputMode(Constants.CardDataInputMode val)
		{
			// For Swiped_transaction_with_keyed_CID_4DBC_4CSC_Data_Field_53 the result is 'W', the
			// same character as (char)87.
			Constants.CardDataInputMode _CardDataInputMode = val;
			string strValue = _CardDataInputMode.ToString();
			// As in the other reverse helpers, an unnamed value gives a null field here, and the
			// next line throws.
			FieldInfo fieldInfo = _CardDataInputMode.GetType().GetField(strValue);
			DescriptionAttribute[] attribs = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attribs[0].Description;

		}

		/// <summary>
		/// Gets the cardmember authentication method.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>Constants.CardmemberAuthenticationMethod.</returns>
		public static Constants.CardmemberAuthenticationMethod GetCardmemberAuthenticationMethod(string val)
		{
			// 'S' returns Electronic_Ticket_Environment, numbered 7. '7' returns Error because no
			// Description is '7'.
			bool flag = false;
			// Not_authenticated_unknown is returned only when val is '0'; any failed lookup yields
			// Error.
			Constants.CardmemberAuthenticationMethod _CardmemberAuthenticationMethod = Constants.CardmemberAuthenticationMethod.Not_authenticated_unknown;
			System.Reflection.FieldInfo[] fields = typeof(Constants.CardmemberAuthenticationMethod).GetFields();
			foreach (System.Reflection.FieldInfo field in fields)
			{
				System.ComponentModel.DescriptionAttribute[] attribs = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
				if (attribs.Length > 0)
				{
					if (val == attribs[0].Description)
					{
						_CardmemberAuthenticationMethod = (Constants.CardmemberAuthenticationMethod)field.GetValue(null);
						flag = true;
						break;
					}
				}
			}
			// A matched '-1' and an unmatched string both lead to Error, as in the other string
			// helpers.
			if (flag == true)
			{
				return _CardmemberAuthenticationMethod;

			}
			else
			{
				return Constants.CardmemberAuthenticationMethod.Error;
			}

		}

		/// <summary>
		/// Gets the cardmember authentication method.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>System.String.</returns>
		public static string GetCardmemberAuthenticationMethod(Constants.CardmemberAuthenticationMethod val)
		{
			// PIN yields '1' and Electronic_Ticket_Environment yields 'S'.
			Constants.CardmemberAuthenticationMethod _CardmemberAuthenticationMethod = val;
			string strValue = _CardmemberAuthenticationMethod.ToString();
			FieldInfo fieldInfo = _CardmemberAuthenticationMethod.GetType().GetField(strValue);
			DescriptionAttribute[] attribs = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attribs[0].Description;

		}

		/// <summary>
		/// Gets the pin capture capability.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>Constants.PINCaptureCapability.</returns>
		public static Constants.PINCaptureCapability GetPINCaptureCapability(string val)
		{
			// 'A' returns Ten_characters, numbered 10. The string '10' returns Error because every
			// Description except '-1' is a single character.
			bool flag = false;
			// No_PIN_capture_capability is only the starting value and is returned only when val
			// is '0'.
			Constants.PINCaptureCapability _PINCaptureCapability = Constants.PINCaptureCapability.No_PIN_capture_capability;

			System.Reflection.FieldInfo[] fields = typeof(Constants.PINCaptureCapability).GetFields();
			foreach (System.Reflection.FieldInfo field in fields)
			{
				System.ComponentModel.DescriptionAttribute[] attribs = (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
				if (attribs.Length > 0)
				{
					if (val == attribs[0].Description)
					{
						_PINCaptureCapability = (Constants.PINCaptureCapability)field.GetValue(null);
						flag = true;
						break;
					}
				}
			}
			// Trace for 'C': the scan matches Twelve_characters, flag becomes true, and value 12
			// is returned.
			if (flag == true)
			{
				return _PINCaptureCapability;
			}
			else
			{
				return Constants.PINCaptureCapability.Error;
			}

		}

		/// <summary>
		/// Gets the pin capture capability.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <returns>System.String.</returns>
		public static string GetPINCaptureCapability(Constants.PINCaptureCapability val)
		{
			// Twelve_characters yields 'C' and Four_characters yields '4'.
			Constants.PINCaptureCapability _PINCaptureCapability = val;
			string strValue = _PINCaptureCapability.ToString();
			// (PINCaptureCapability)2 has no name, so GetField returns null here and the following
			// call throws.
			FieldInfo fieldInfo = _PINCaptureCapability.GetType().GetField(strValue);
			DescriptionAttribute[] attribs = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attribs[0].Description;
		}

		/// <summary>
		/// Builds the table that maps numeric country codes to their regions.
		/// </summary>
		/// <returns>System.Data.DataTable.</returns>
		public static DataTable AlphaRegionCode()
		{
			// A new table is built on each call, so a caller may change or filter its rows without
			// affecting later calls. The cost is rebuilding all 246 rows every time.
			DataTable regionTable = new DataTable();
			// A column added by name alone gets the string type. Rows.Add fills columns by
			// position, so the region comes first and the country second.
			regionTable.Columns.Add("Region_Code");
			regionTable.Columns.Add("Country_Code");

			// Country codes are three-character strings that keep their leading zeros. A numeric
			// code such as CountryCodes.AFG, which is 4, must be matched as '004'.
			regionTable.Rows.Add("EMEA", "004");
			// Rows are not in code order (248 follows 004), so any code that needs order must
			// sort, for example through a DataView.
			regionTable.Rows.Add("EMEA", "248");
			regionTable.Rows.Add("EMEA", "008");
			regionTable.Rows.Add("EMEA", "012");
			regionTable.Rows.Add("USA", "016");
			regionTable.Rows.Add("EMEA", "020");
			regionTable.Rows.Add("EMEA", "024");
			regionTable.Rows.Add("LAC", "660");
			regionTable.Rows.Add("LAC", "010");
			regionTable.Rows.Add("LAC", "028");
			regionTable.Rows.Add("LAC", "032");
			regionTable.Rows.Add("EMEA", "051");
			regionTable.Rows.Add("LAC", "533");
			regionTable.Rows.Add("JAPA", "036");
			regionTable.Rows.Add("EMEA", "040");
			regionTable.Rows.Add("EMEA", "031");
			regionTable.Rows.Add("LAC", "044");
			regionTable.Rows.Add("EMEA", "048");
			regionTable.Rows.Add("JAPA", "050");
			regionTable.Rows.Add("LAC", "052");
			regionTable.Rows.Add("EMEA", "112");
			regionTable.Rows.Add("EMEA", "056");
			regionTable.Rows.Add("LAC", "084");
			regionTable.Rows.Add("EMEA", "204");
			regionTable.Rows.Add("LAC", "060");
			regionTable.Rows.Add("JAPA", "064");
			regionTable.Rows.Add("LAC", "068");
			regionTable.Rows.Add("LAC", "535");
			regionTable.Rows.Add("EMEA", "070");
			regionTable.Rows.Add("EMEA", "072");
			regionTable.Rows.Add("EMEA", "074");
			regionTable.Rows.Add("LAC", "076");
			regionTable.Rows.Add("EMEA", "086");
			regionTable.Rows.Add("JAPA", "096");
			regionTable.Rows.Add("EMEA", "100");
			regionTable.Rows.Add("EMEA", "854");
			regionTable.Rows.Add("EMEA", "108");
			regionTable.Rows.Add("JAPA", "116");
			regionTable.Rows.Add("EMEA", "120");
			// The region is stored as 'CAN ' with a trailing space, so an exact string comparison
			// must include the space.
			regionTable.Rows.Add("CAN ", "124");
			regionTable.Rows.Add("EMEA", "132");
			regionTable.Rows.Add("LAC", "136");
			regionTable.Rows.Add("EMEA", "140");
			regionTable.Rows.Add("EMEA", "148");
			regionTable.Rows.Add("LAC", "152");
			regionTable.Rows.Add("JAPA", "156");
			regionTable.Rows.Add("JAPA", "162");
			regionTable.Rows.Add("JAPA", "166");
			regionTable.Rows.Add("LAC", "170");
			regionTable.Rows.Add("EMEA", "174");
			regionTable.Rows.Add("EMEA", "178");
			regionTable.Rows.Add("EMEA", "180");
			regionTable.Rows.Add("JAPA", "184");
			regionTable.Rows.Add("LAC", "188");
			regionTable.Rows.Add("EMEA", "384");
			regionTable.Rows.Add("EMEA", "191");
			regionTable.Rows.Add("LAC", "531");
			regionTable.Rows.Add("EMEA", "196");
			regionTable.Rows.Add("EMEA", "203");
			regionTable.Rows.Add("EMEA", "208");
			regionTable.Rows.Add("EMEA", "262");
			regionTable.Rows.Add("LAC", "212");
			regionTable.Rows.Add("LAC", "214");
			regionTable.Rows.Add("LAC", "218");
			regionTable.Rows.Add("EMEA", "818");
			regionTable.Rows.Add("LAC", "222");
			regionTable.Rows.Add("EMEA", "226");
			regionTable.Rows.Add("EMEA", "232");
			regionTable.Rows.Add("EMEA", "233");
			regionTable.Rows.Add("EMEA", "231");
			regionTable.Rows.Add("EMEA", "238");
			regionTable.Rows.Add("EMEA", "234");
			regionTable.Rows.Add("JAPA", "242");
			regionTable.Rows.Add("EMEA", "246");
			regionTable.Rows.Add("EMEA", "250");
			regionTable.Rows.Add("EMEA", "254");
			regionTable.Rows.Add("JAPA", "258");
			regionTable.Rows.Add("EMEA", "260");
			regionTable.Rows.Add("EMEA", "266");
			regionTable.Rows.Add("EMEA", "270");
			regionTable.Rows.Add("EMEA", "268");
			regionTable.Rows.Add("EMEA", "276");
			regionTable.Rows.Add("EMEA", "288");
			regionTable.Rows.Add("EMEA", "292");
			regionTable.Rows.Add("EMEA", "300");
			regionTable.Rows.Add("EMEA", "304");
			regionTable.Rows.Add("LAC", "308");
			regionTable.Rows.Add("LAC", "312");
			regionTable.Rows.Add("USA", "316");
			regionTable.Rows.Add("LAC", "320");
			regionTable.Rows.Add("LAC", "831");
			regionTable.Rows.Add("EMEA", "324");
			regionTable.Rows.Add("EMEA", "624");
			regionTable.Rows.Add("LAC", "328");
			regionTable.Rows.Add("LAC", "332");
			regionTable.Rows.Add("JAPA", "334");
			regionTable.Rows.Add("LAC", "340");
			regionTable.Rows.Add("JAPA", "344");
			regionTable.Rows.Add("EMEA", "348");
			regionTable.Rows.Add("EMEA", "352");
			regionTable.Rows.Add("JAPA", "356");
			regionTable.Rows.Add("JAPA", "360");
			regionTable.Rows.Add("EMEA", "368");
			regionTable.Rows.Add("EMEA", "372");
			regionTable.Rows.Add("EMEA", "833");
			regionTable.Rows.Add("EMEA", "376");
			regionTable.Rows.Add("EMEA", "380");
			regionTable.Rows.Add("LAC", "388");
			regionTable.Rows.Add("JAPA", "392");
			regionTable.Rows.Add("LAC", "832");
			regionTable.Rows.Add("EMEA", "400");
			regionTable.Rows.Add("EMEA", "398");
			regionTable.Rows.Add("EMEA", "404");
			regionTable.Rows.Add("JAPA", "296");
			regionTable.Rows.Add("JAPA", "408");
			regionTable.Rows.Add("JAPA", "410");
			regionTable.Rows.Add("EMEA", "414");
			regionTable.Rows.Add("EMEA", "417");
			regionTable.Rows.Add("JAPA", "418");
			regionTable.Rows.Add("EMEA", "428");
			regionTable.Rows.Add("EMEA", "422");
			regionTable.Rows.Add("EMEA", "426");
			regionTable.Rows.Add("EMEA", "430");
			regionTable.Rows.Add("EMEA", "434");
			regionTable.Rows.Add("EMEA", "438");
			regionTable.Rows.Add("EMEA", "440");
			regionTable.Rows.Add("EMEA", "442");
			regionTable.Rows.Add("JAPA", "446");
			regionTable.Rows.Add("EMEA", "807");
			regionTable.Rows.Add("EMEA", "450");
			regionTable.Rows.Add("EMEA", "454");
			regionTable.Rows.Add("JAPA", "458");
			regionTable.Rows.Add("JAPA", "462");
			regionTable.Rows.Add("EMEA", "466");
			regionTable.Rows.Add("EMEA", "470");
			regionTable.Rows.Add("USA", "584");
			regionTable.Rows.Add("EMEA", "474");
			regionTable.Rows.Add("EMEA", "478");
			regionTable.Rows.Add("EMEA", "480");
			regionTable.Rows.Add("EMEA", "175");
			regionTable.Rows.Add("LAC", "484");
			regionTable.Rows.Add("USA", "583");
			regionTable.Rows.Add("EMEA", "498");
			regionTable.Rows.Add("EMEA", "492");
			regionTable.Rows.Add("JAPA", "496");
			regionTable.Rows.Add("EMEA", "499");
			regionTable.Rows.Add("LAC", "500");
			regionTable.Rows.Add("EMEA", "504");
			regionTable.Rows.Add("EMEA", "508");
			regionTable.Rows.Add("EMEA", "516");
			regionTable.Rows.Add("JAPA", "520");
			regionTable.Rows.Add("JAPA", "524");
			regionTable.Rows.Add("EMEA", "528");
			regionTable.Rows.Add("JAPA", "540");
			regionTable.Rows.Add("JAPA", "554");
			regionTable.Rows.Add("LAC", "558");
			regionTable.Rows.Add("EMEA", "562");
			regionTable.Rows.Add("EMEA", "566");
			regionTable.Rows.Add("JAPA", "570");
			regionTable.Rows.Add("JAPA", "574");
			regionTable.Rows.Add("USA", "580");
			regionTable.Rows.Add("EMEA", "578");
			regionTable.Rows.Add("EMEA", "512");
			regionTable.Rows.Add("JAPA", "586");
			regionTable.Rows.Add("USA", "585");
			regionTable.Rows.Add("USA", "275");
			regionTable.Rows.Add("LAC", "591");
			regionTable.Rows.Add("JAPA", "598");
			regionTable.Rows.Add("LAC", "600");
			regionTable.Rows.Add("LAC", "604");
			regionTable.Rows.Add("JAPA", "608");
			regionTable.Rows.Add("EMEA", "612");
			regionTable.Rows.Add("EMEA", "616");
			regionTable.Rows.Add("EMEA", "620");
			regionTable.Rows.Add("LAC", "630");
			regionTable.Rows.Add("EMEA", "634");
			regionTable.Rows.Add("EMEA", "638");
			regionTable.Rows.Add("EMEA", "642");
			regionTable.Rows.Add("EMEA", "643");
			regionTable.Rows.Add("EMEA", "646");
			regionTable.Rows.Add("JAPA", "882");
			regionTable.Rows.Add("EMEA", "674");
			regionTable.Rows.Add("EMEA", "678");
			regionTable.Rows.Add("EMEA", "682");
			regionTable.Rows.Add("EMEA", "686");
			regionTable.Rows.Add("EMEA", "688");
			regionTable.Rows.Add("EMEA", "690");
			regionTable.Rows.Add("EMEA", "694");
			regionTable.Rows.Add("JAPA", "702");
			regionTable.Rows.Add("LAC", "534");
			regionTable.Rows.Add("EMEA", "703");
			regionTable.Rows.Add("EMEA", "705");
			regionTable.Rows.Add("JAPA", "090");
			regionTable.Rows.Add("EMEA", "706");
			regionTable.Rows.Add("EMEA", "710");
			regionTable.Rows.Add("EMEA", "239");
			regionTable.Rows.Add("EMEA", "724");
			regionTable.Rows.Add("JAPA", "144");
			regionTable.Rows.Add("JAPA", "652");
			regionTable.Rows.Add("EMEA", "654");
			regionTable.Rows.Add("LAC", "659");
			regionTable.Rows.Add("LAC", "662");
			regionTable.Rows.Add("LAC", "663");
			regionTable.Rows.Add("EMEA", "666");
			regionTable.Rows.Add("LAC", "670");
			regionTable.Rows.Add("EMEA", "740");
			regionTable.Rows.Add("EMEA", "744");
			regionTable.Rows.Add("EMEA", "748");
			regionTable.Rows.Add("EMEA", "752");
			regionTable.Rows.Add("EMEA", "756");
			regionTable.Rows.Add("EMEA", "760");
			regionTable.Rows.Add("JAPA", "158");
			// '762' is added here and on the next two lines. The table has no key, so all three
			// rows are kept, and a Select on Country_Code = '762' returns three EMEA rows.
			regionTable.Rows.Add("EMEA", "762");
			regionTable.Rows.Add("EMEA", "762");
			regionTable.Rows.Add("EMEA", "762");
			regionTable.Rows.Add("EMEA", "834");
			regionTable.Rows.Add("JAPA", "764");
			regionTable.Rows.Add("JAPA", "626");
			regionTable.Rows.Add("EMEA", "768");
			regionTable.Rows.Add("JAPA", "772");
			regionTable.Rows.Add("JAPA", "776");
			regionTable.Rows.Add("LAC", "780");
			regionTable.Rows.Add("EMEA", "788");
			regionTable.Rows.Add("EMEA", "792");
			regionTable.Rows.Add("EMEA", "795");
			regionTable.Rows.Add("LAC", "796");
			regionTable.Rows.Add("JAPA", "798");
			regionTable.Rows.Add("USA", "581");
			regionTable.Rows.Add("EMEA", "800");
			regionTable.Rows.Add("EMEA", "804");
			regionTable.Rows.Add("EMEA", "784");
			regionTable.Rows.Add("EMEA", "826");
			regionTable.Rows.Add("USA", "840");
			regionTable.Rows.Add("LAC", "858");
			regionTable.Rows.Add("EMEA", "860");
			regionTable.Rows.Add("JAPA", "548");
			regionTable.Rows.Add("EMEA", "336");
			regionTable.Rows.Add("LAC", "862");
			regionTable.Rows.Add("JAPA", "704");
			regionTable.Rows.Add("LAC", "092");
			regionTable.Rows.Add("LAC", "850");
			regionTable.Rows.Add("EMEA", "876");
			regionTable.Rows.Add("EMEA", "732");
			regionTable.Rows.Add("EMEA", "887");
			regionTable.Rows.Add("EMEA", "894");
			regionTable.Rows.Add("EMEA", "716");

			// No primary key is set, so rows are found with Select or a scan; Rows.Find would
			// throw MissingPrimaryKeyException.
			return regionTable;
		}

		/// <summary>
		/// Enum MessageTypes
		/// </summary>
		/// <value>The message types.</value>
		public enum MessageTypes
		{
			/// <summary>
			/// Each value is a four-digit message type number held as an int. None starts with 0,
			/// so printing the int gives the full code.
			/// </summary>
			AUTH_MESSAGE_REQUEST = 1100,
			REVERSAL_ADVICE_REQUEST = 1420,
			NETWORK_MANAGEMENT_REQUEST = 1804,
			NETWORK_MANAGEMENT_NOTIFICATION = 1220
		}
		/// <summary>
		/// Enum ProcessingCodes
		/// </summary>
		/// <value>The processing codes.</value>
		public enum ProcessingCodes
		{
			/// <summary>
			/// These are ints, so leading zeros are dropped: CARD_AUTH is 4000 and
			/// SYSTEM_AUDIT_CONTROL is 0. A fixed-width form needs padding again; for example, 4000
			/// at width six is '004000'.
			/// </summary>
			CARD_AUTH = 4000,
			CARD_AUTH_AAV = 4800,
			ELVIBEX_CASH_CHECK = 34000,
			ELVIBEX_TRAVL_ENCASH = 64000,
			CARD_AAV = 174800,
			AUTHORIZATION_ADJUSTMENT = 220000,
			SYSTEM_AUDIT_CONTROL = 0,
			/// <summary>
			/// This is numerically equal to CARD_AUTH, so the two compare equal, ToString on 4000
			/// returns only one name, and a switch cannot hold separate cases for both.
			/// </summary>
			CARD_REVERSAL_ADVICE_SYSTEM_GENERATED_REVERSAL = 4000,
			MERCHANT_INITIATED_REVERSAL = 24000
		}
		/// <summary>
		/// Enum FunctionCodes
		/// </summary>
		/// <value>The function codes.</value>
		public enum FunctionCodes
		{
			/// <summary>
			/// Every value has three digits, from 100 to 831, so printing the int needs no zero
			/// padding.
			/// </summary>
			AUTH_REQUEST = 100,
			AUTH_BATCH = 180,
			AUTH_PREPAID = 181,
			AUTH_PREPAID_BALANCE = 182,
			AUTH_ADJUSTMENT = 202,
			AUTH_SYSTEM_AUDIT_CONTROL = 831,
			AUTH_ACCOUNT_STATUS_CHECK = 190,
			AUTH_ATC_SYNCHRONIZATION = 191,
			AUTH_PAN_REQUEST = 194,
			AUTH_EXPRESSPAY_TRANSLATION = 196,
			SIGN_ON = 801,
			SIGN_OFF = 802,
			Dynamic_Key_Exchange = 811

		}

		/// <summary>
		/// Enum CountryCodes
		/// </summary>
		/// <value>The country codes.</value>
		public enum CountryCodes
		{
			/// <summary>
			/// C# has no octal literals, so 004 and 008 are plain decimals: AFG is 4 and ALB is 8.
			/// The three-digit text form needs padding again; for example, 8 becomes '008'.
			/// </summary>
			AFG = 004,
			ALB = 008,
			ATA = 010,
			DZA = 012,
			ASM = 016,
			AND = 020,
			AGO = 024,
			ATG = 028,
			AZE = 031,
			ARG = 032,
			AUS = 036,
			AUT = 040,
			BHS = 044,
			BHR = 048,
			BGD = 050,
			ARM = 051,
			BRB = 052,
			BEL = 056,
			BMU = 060,
			BTN = 064,
			BOL = 068,
			BIH = 070,
			BWA = 072,
			BVT = 074,
			BRA = 076,
			BLZ = 084,
			IOT = 086,
			SLB = 090,
			VGB = 092,
			BRN = 096,
			BGR = 100,
			BDI = 108,
			BLR = 112,
			KHM = 116,
			CMR = 120,
			CAN = 124,
			CPV = 132,
			CYM = 136,
			CAF = 140,
			LKA = 144,
			TCD = 148,
			CHL = 152,
			CHN = 156,
			TWN = 158,
            CXR = 162,
			CCK = 166,
			COL = 170,
			COM = 174,
			MYT = 175,
			COG = 178,
			COD = 180,
			COK = 184,
			CRI = 188,
			HRV = 191,
			CYP = 196,
			CZE = 203,
			BEN = 204,
			DNK = 208,
			DMA = 212,
			DOM = 214,
			ECU = 218,
			SLV = 222,
			GNQ = 226,
			ETH = 231,
			ERI = 232,
			EST = 233,
			FRO = 234,
			FLK = 238,
			SGS = 239,
			FJI = 242,
			FIN = 246,
			LSO = 246,
			ALA = 248,
			FRA = 250,
			GUF = 254,
			PYF = 258,
			ATF = 260,
			DJI = 262,
			GAB = 266,
			GEO = 268,
			GMB = 270,
			PSE = 275,
			DEU = 276,
			GHA = 288,
			GIB = 292,
			KIR = 296,
			GRC = 300,
			GRL = 304,
			GRD = 308,
			GLP = 312,
			GUM = 316,
			GTM = 320,
			GIN = 324,
			GUY = 328,
			HTI = 332,
			HMD = 334,
			VAT = 336,
			HND = 340,
			HKG = 344,
			HUN = 348,
			ISL = 352,
			IND = 356,
			IDN = 360,
			IRQ = 368,
			IRL = 372,
			ISR = 376,
			ITA = 380,
			CIV = 384,
			JAM = 388,
			JPN = 392,
			KAZ = 398,
			JOR = 400,
			KEN = 404,
			KOR = 410,
			KWT = 414,
			KGZ = 417,
			LAO = 418,
			LBN = 422,
			LVA = 428,
			LBR = 430,
			LBY = 434,
			LIE = 438,
			LTU = 440,
			LUX = 442,
			MAC = 446,
			MDG = 450,
			MWI = 454,
			MYS = 458,
			MDV = 462,
			MLI = 466,
			MLT = 470,
			MTQ = 474,
			MRT = 478,
			MUS = 480,
			MEX = 484,
			MCO = 492,
			MNG = 496,
			MDA = 498,
			MNE = 499,
			MSR = 500,
			MAR = 504,
			MOZ = 508,
			OMN = 512,
			NAM = 516,
			NRU = 520,
			NPL = 524,
			NLD = 528,
			CUW = 531,
			ABW = 533,
			SXM = 534,
			BES = 535,
			NCL = 540,
			VUT = 548,
			NZL = 554,
			NIC = 558,
			NER = 562,
			NGA = 566,
			NIU = 570,
			NFK = 574,
			NOR = 578,
			MNP = 580,
			UMI = 581,
			FSM = 583,
			MHL = 584,
			PLW = 585,
			PAK = 586,
			PAN = 591,
			PNG = 598,
			PRY = 600,
			PER = 604,
			PHL = 608,
			PCN = 612,
			POL = 616,
			PRT = 620,
			GNB = 624,
			TLS = 626,
			PRI = 630,
			QAT = 634,
			REU = 638,
			ROU = 642,
			RUS = 643,
			RWA = 646,
			BLM = 652,
			SHN = 654,
			KNA = 659,
			AIA = 660,
			LCA = 662,
			MAF = 663,
			SPM = 666,
			VCT = 670,
			SMR = 674,
			STP = 678,
			SAU = 682,
			SEN = 686,
			SRB = 688,
			SYC = 690,
			SLE = 694,
			SGP = 702,
			SVK = 703,
			VNM = 704,
			SVN = 705,
			SOM = 706,
			ZAF = 710,
			ZWE = 716,
			ESP = 724,
			ESH = 732,
			SUR = 740,
			SJM = 744,
			SWZ = 748,
			SWE = 752,
			CHE = 756,
			SYR = 760,
			TJK = 762,
			THA = 764,
			TGO = 768,
			TON = 776,
			TKL = 778,
			TTO = 780,
			ARE = 784,
			TUN = 788,
			TUR = 792,
			TKM = 795,
			TCA = 796,
			TUV = 798,
			UGA = 800,
			UKR = 804,
			MKD = 807,
			EGY = 818,
			GBR = 826,
			GGY = 831,
			JEY = 832,
			IMN = 833,
			TZA = 834,
			USA = 840,
			VIR = 850,
			BFA = 854,
			URY = 858,
			UZB = 860,
			VEN = 862,
			WLF = 876,
			WSM = 882,
			YEM = 887,
			ZMB = 967

		}

		/// <summary>
		/// Enum CurrencyCodes
		/// </summary>
		/// <value>The currency codes.</value>
		public enum CurrencyCodes
		{
			/// <summary>
			/// Literals with leading zeros, such as 008 and 090, are decimal here too, so
			/// SolomonIslandsDollar is 90 and prints as '090' only after padding.
			/// </summary>
			AfghanistanAfghani = 971,
			AlbanianLek = 008,
			AlgerianDinar = 012,
			AngolanKwanza = 973,
			ArgentinePeso = 032,
			ArmenianDram = 051,
			ArubanGuilder = 533,
			AustralianDollar = 036,
			AzerbaijanianManat = 944,
			BahamianDollar = 044,
			BahrainiDinar = 048,
			BangladeshTaka = 050,
			BarbadosDollar = 052,
			BelarusianRuble = 974,
			BelizeDollar = 084,
			BermudianDollar = 060,
			JamaicanDollar = 388,
			BhutanNgultrum = 064,
			BolivianBoliviano = 068,
			BosnianMark = 977,
			BotswanaPula = 072,
			BrazilianReal = 986,
			BruneiDollar = 096,
			BulgarianLev = 975,
			BurundiFranc = 108,
			CambodianRiel = 116,
			CanadianDollar = 124,
			CapeVerdeEscudo = 132,
			CaymanIslandsDollar = 136,
			CentralFrenchPolynesianFranc = 953,
			CFAFrancBCEAO = 954,
			WestAfrica = 952,
			CFAFrancBEAC = 953,
			CentralAfrica = 950,
			ChileanPeso = 152,
			ChinaYuanRenminbi = 156,
			ColombianPeso = 170,
			ComoroFranc = 174,
			CongoleseFranc = 976,
			CostaRicanColon = 188,
			CroatianKuna = 191,
			CzechKoruna = 203,
			DanishKrone = 208,
			DjiboutiFranc = 262,
			DominicanRepublicPeso = 214,
			ECaribbeanDollar = 951,
			EgyptianPound = 818,
			ElSalvadorianColon = 222,
			EthiopianBirr = 230,
			Euro = 978,
			FalklandIslandsPound = 238,
			FijiDollar = 242,
			GambiaDalasi = 270,
			GeorgiaLari = 981,
			GhanaianCedi = 936,
			GibraltarPound = 292,
			GuatemalanQuetzal = 320,
			GuineanFranc = 324,
			GuyanaDollar = 328,
			HaitiGourde = 332,
			HonduranLempira = 340,
			HongKongDollar = 344,
			HungarianForint = 348,
			IcelandicKrona = 352,
			IndianRupee = 356,
			IndonesianRupiah = 360,
			IraqiDinar = 368,
			JapaneseYen = 392,
			JordanianDinar = 400,
			KazakhstanTenge = 398,
			KenyanShilling = 404,
			KuwaitiDinar = 414,
			KyrgyzstanSom = 417,
			LaotianKip = 418,
			LebanesePound = 422,
			LesothoLoti = 426,
			LiberianDollar = 430,
			LibyanDinar = 434,
			MacaoPataca = 446,
			MacedoniaDenar = 807,
			MalagasyAriary = 969,
			MalawiKwacha = 454,
			MalaysianRinggit = 458,
			MaldiveRufiyaa = 462,
			MauritaniaOuguiya = 478,
			MauritiusRupee = 480,
			MexicanPeso = 484,
			MoldovanLeu = 498,
			MongolianTugrik = 496,
			MoroccanDirham = 504,
			MozambiqueMetical = 943,
			NamibianDollar = 516,
			NepaleseRupee = 524,
			NetherlandsAntillianGuilder = 532,
			NewIsraeliShekel = 376,
			NewTaiwanDollar = 901,
			NewZealandDollar = 554,
			NicaraguanCordobaOro = 558,
			NigeriaNaira = 566,
			NorwegianKrone = 578,
			OmanRial = 512,
			PakistanRupee = 586,
			PanamaBalboa = 590,
			PapuaNewGuineaKina = 598,
			ParaguayanGuarani = 600,
			PeruvianNuevoSol = 604,
			PhilippinePeso = 608,
			PolishZloty = 985,
			QatariRial = 634,
			RomanianLeu = 946,
			RussianFederationRuble = 643,
			RwandaFranc = 646,
			SamoaTala = 882,
			SaoTomeandPrincipeDobra = 678,
			SaudiArabianRiyal = 682,
			SerbianDinar = 941,
			SeychellesRupee = 690,
			SierraLeoneLeone = 694,
			SingaporeDollar = 702,
			SolomonIslandsDollar = 090,
			SomaliShilling = 706,
			SouthAfricanRand = 710,
			SouthKoreanWon = 410,
			SriLankaRupee = 144,
			SudanesePound = 654,
			SurinamDollar = 968,
			SwazilandLilangeni = 748,
			SwedishKrona = 752,
			SwissFranc = 756,
			SyrianPound = 760,
			TajikSomoni = 972,
			TanzanianShilling = 834,
			ThailandBaht = 764,
			TonganPaanga = 776,
			TrinidadandTobagoDollar = 780,
			TunisianDinar = 788,
			TurkishLira = 949,
			TurkmenistanNewManat = 934,
			UAEDirham = 784,
			USDollar = 840,
			UgandaShilling = 800,
			UkraineHryvnia = 980,
			UnitedKingdomPoundSterling = 826,
			UruguayanPeso = 856,
			UzbekistanSom = 860,
			VanuatuVatu = 548,
			VenezuelanBolivarFuerte = 937,
			VietnameseDong = 704,
			YemeniRial = 886,
			ZambiaKwacha = 967,
			ZimbabweDollar = 932
		}

		/// <summary>
		/// Enum ExecutionType
		/// </summary>
		/// <value>The type of the execution.</value>
		public enum ExecutionType
		{
			/// <summary>
			/// There is a single member numbered 1, so default(ExecutionType), which is 0, is not a
			/// named value.
			/// </summary>
			DigitalGatewayMerchSoln = 1
		}
        public enum SafeKeyEnabledCountries
        {
	        /// <summary>
	        /// Values are country numbers, so membership can be tested by value:
	        /// Enum.IsDefined(typeof(SafeKeyEnabledCountries), 826) is true and 840 is false.
	        /// Literals such as 012 and 050 give 12 and 50.
	        /// </summary>
	        AUS = 36,
	        AUT = 40,
	        BHR = 48,
	        CHN = 156,
	        EGY = 818,
	        FIN = 246,
	        FRA = 250,
	        DEU = 276,
	        HKG = 344,
	        IND = 356,
	        ITA = 380,
	        JPN = 392,
	        LBN = 422,
	        MYS = 458,
	        NLD = 528,
	        NZL = 554,
	        PHL = 608,
	        RUS = 643,
	        SGP = 702,
	        ESP = 724,
	        SWE = 752,
	        CHE = 756,
	        GBR = 826,
	        VNM = 704,
	        DZA = 012,
	        BGD = 050,
	        CAN = 124,
	        CYP = 196,
	        GRC = 300,
	        IDN = 360,
	        IRQ = 368,
	        JOR = 400,
	        KAZ = 398,
	        KEN = 404,
	        KWT = 414,
	        LVA = 428,
	        LSO = 426,
	        LBY = 434,
	        LTU = 440,
	        MDV = 462,
	        MRT = 478,
	        MEX = 484,
	        MDA = 498,
	        MNG = 496,
	        MAR = 504,
	        NAM = 516,
	        OMN = 512,
	        QAT = 634,
	        PER = 604,
	        PRT = 620,
	        SAU = 682,
	        SMR = 674,
	        SOM = 706,
	        ZAF = 710,
	        KOR = 410,
	        LKA = 144,
	        SWZ = 748,
	        TWN = 158,
	        TZA = 834,
	        THA = 764,
	        TUN = 788,
	        TUR = 792,
	        ARE = 784,
	        UGA = 800,
	        VAT = 336,
	        YEM = 887,
	        BEL = 056,
	        IRL = 372,
	        BGR = 100,
	        LUX = 442,
	        HRV = 191,
	        MLT = 470,
	        CZE = 203,
	        POL = 616,
	        DNK = 208,
	        ROU = 642,
	        EST = 233,
	        SVK = 703,
	        HYN = 348,
	        SVN = 705
        }
	}
}

/*
 * Builds the outgoing transaction packet for one consumer by choosing one of sixteen creator
 * classes and returning the string it produces. The choice depends on three inputs: the terminal's
 * SEC code (PPD, CCD, WEB or TEL), whether the consumer carries a token, and the terminal's
 * identity verification setting. Every creator is called the same way, with the terminal settings
 * and the consumer, through ProcessSingleCertificationCheck. Nothing is shared between calls: each
 * call builds a fresh creator and discards it.
 */
using System;
using Transactions.Entity.CCDS.DebitCredit;
using Transactions.Entity.PPDS.DebitCredit;
using Transactions.Entity.TEL.DebitCredit;
using Transactions.Entity.WEB.DebitCredit;

namespace ACHTrnGateway.Entity
{
    public class Creator
    {
        #region Container Class
        /// <summary>
        /// Returns the packet text from the selected creator. It returns an empty string when the
        /// parsed SEC code matches none of the four handled cases.
        /// </summary>
        public string GetXMLPacket(TerminalInfoResponse.TERMINAL_SETTINGS terInfo, Consumer info)
        {
            // Stays empty unless a case below assigns it, so the default branch returns an empty
            // string rather than null.
            string guiCreator = string.Empty;
            // Enum.Parse is case-sensitive by default and throws for a null SEC_CODE or a name not
            // in the enum. For example, "ppd" or "ARC" would throw here instead of reaching the
            // default branch.
            switch ((APIWrapper.Utility.SEC_CODE)(Enum.Parse(typeof(APIWrapper.Utility.SEC_CODE), terInfo.SEC_CODE)))
            {
                case APIWrapper.Utility.SEC_CODE.PPD:
                    // IsNullOrEmpty treats an empty token like a missing one, so TOKEN = "" takes
                    // the non-token creators. The same test and the identity-verification test
                    // below repeat in all four SEC branches.
                    if (string.IsNullOrEmpty(info.TOKEN))
                    {//PPD without Token.

                       //Checks if identity verification is required.
                        if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
                        {
                            // Identity verification is on here, so the identity variant of the PPD
                            // creator is chosen. Convert.ToBoolean turns a null setting into
                            // false, which sends the packet to the plain creator instead.
                            PPDCreatorWithIdentity PPDWIdentity = new PPDCreatorWithIdentity();
                            guiCreator = PPDWIdentity.ProcessSingleCertificationCheck(terInfo, info);
                        }
                        else
                        {
                            PPDCreator PPDCrtor = new PPDCreator();
                            guiCreator = PPDCrtor.ProcessSingleCertificationCheck(terInfo, info);
                        }
                    }
                    else
                    {//PPD With Token

                        //Checks if identity verification is required.
                        if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
                        {
                            // Token present and identity verification on, so the PPD token creator
                            // with identity runs. Example: SEC_CODE "PPD", TOKEN "abc" and a true
                            // setting end here.
                            PPDCreatorTokenWithIdentity PPDTokenWIdnetity = new PPDCreatorTokenWithIdentity();
                            guiCreator = PPDTokenWIdnetity.ProcessSingleCertificationCheck(terInfo, info);
                        }
                        else
                        {
                            PPDCreatorToken PPDTokenCrtor = new PPDCreatorToken();
                            guiCreator = PPDTokenCrtor.ProcessSingleCertificationCheck(terInfo, info);
                        }
                    }
                    break;
                case APIWrapper.Utility.SEC_CODE.CCD:
                    // CCD repeats the PPD layout, but its identity creators are the CDD-named
                    // classes used as they stand.
                    if (string.IsNullOrEmpty(info.TOKEN))
                    {//CCD without Token.
                        if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
                        {
                            CDDCreatorWithIdentity CCDWIdentity = new CDDCreatorWithIdentity();
                            guiCreator = CCDWIdentity.ProcessSingleCertificationCheck(terInfo, info);
                        }
                        else
                        {
                            CCDCreator CCDCreator = new CCDCreator();
                            guiCreator = CCDCreator.ProcessSingleCertificationCheck(terInfo, info);
                        }
                    }
                    else
                    {//CCD with Token.
                        if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
                        {
                            CDDCreatorTokenWithIdentity CCDTokenWIdentity = new CDDCreatorTokenWithIdentity();
                            guiCreator = CCDTokenWIdentity.ProcessSingleCertificationCheck(terInfo, info);
                        }
                        else
                        {
                            CCDCreatorToken CCDTokenCreator = new CCDCreatorToken();
                            guiCreator = CCDTokenCreator.ProcessSingleCertificationCheck(terInfo, info);
                        }
                    }
                    break;
                // WEB uses the same four-way split on token and identity verification, with WEB
                // creator classes.
                case APIWrapper.Utility.SEC_CODE.WEB:
                    if (string.IsNullOrEmpty(info.TOKEN))
                    {//WEB without Token.
                        if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
                        {
                            WEBCreatorWithIdentity WEBWIdentity = new WEBCreatorWithIdentity();
                            guiCreator = WEBWIdentity.ProcessSingleCertificationCheck(terInfo, info);
                        }
                        else
                        {
                            WEBCreator WEBCreator = new WEBCreator();
                            guiCreator = WEBCreator.ProcessSingleCertificationCheck(terInfo, info);
                        }
                    }
                    else
                    {//WEB with Token.
                        if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
                        {
                            WEBCreatorTokenWithIdentity WEBTokenWIdentity = new WEBCreatorTokenWithIdentity();
                            guiCreator = WEBTokenWIdentity.ProcessSingleCertificationCheck(terInfo, info);
                        }
                        else
                        {
                            WEBCreatorToken WEBTokenCreator = new WEBCreatorToken();
                            guiCreator = WEBTokenCreator.ProcessSingleCertificationCheck(terInfo, info);
                        }
                    }
                    break;
                // TEL uses the same four-way split, with TEL creator classes.
                case APIWrapper.Utility.SEC_CODE.TEL:
                    if (string.IsNullOrEmpty(info.TOKEN))
                    {//TEL without Token.
                        if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
                        {
                            TELCreatorWithIdentity TELWIdentity = new TELCreatorWithIdentity();
                            guiCreator = TELWIdentity.ProcessSingleCertificationCheck(terInfo, info);
                        }
                        else
                        {
                            TELCreator TELCreator = new TELCreator();
                            guiCreator = TELCreator.ProcessSingleCertificationCheck(terInfo, info);
                        }
                    }
                    else
                    {//TEL with Token.
                        if (Convert.ToBoolean(terInfo.RUN_IDENTITY_VERIFICATION))
                        {
                            TELCreatorTokenWithIdentity TELTokenWIdentity = new TELCreatorTokenWithIdentity();
                            guiCreator = TELTokenWIdentity.ProcessSingleCertificationCheck(terInfo, info);
                        }
                        else
                        {
                            TELCreatorToken TELTokenCreator = new TELCreatorToken();
                            guiCreator = TELTokenCreator.ProcessSingleCertificationCheck(terInfo, info);
                        }
                    }
                    break;
                // Reached only by an enum value other than PPD, CCD, WEB or TEL. No creator is
                // called, and the empty string set at the start is returned.
                default:
                    break;
            }
            // The caller gets whatever string the chosen creator produced, or an empty string when
            // the default branch ran.
            return guiCreator;
        }
        #endregion
    }
}

/*
 * Reads a string of hexadecimal characters made of records, each a tag name, a two-character
 * length and a value twice that length in characters. GetTagNameFromIcDecryptedData reports which
 * MobileAppStaticValue name the first four characters hold. It uses a ref string of names already
 * seen, so repeated calls over the same data skip them. getTagValueWithTagName and
 * GetTagLengthNameValueFromTagNameLength cut one record out for a given name. The latter calls
 * getActualTagLengthwithTagName to read a hex length for one special name. Only the name lookup
 * catches exceptions; the extractors let a missing name, short string or bad length reach the
 * caller.
 */
using MobileApp.Utility;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {


        /// <summary>
        /// Returns the MobileAppStaticValue tag name found in the first four characters with
        /// isExists true, or those four raw characters with isExists false. A candidate is accepted
        /// only if it is not already in alreadyReadedTag, and most branches append the accepted
        /// name there, so the caller should pass the same string across successive calls over the
        /// data. The chain is tested top to bottom and the first branch that fits wins.
        /// </summary>
        public string GetTagNameFromIcDecryptedData(string icDecryptedData, out bool isExists, ref string alreadyReadedTag)
        {
            string tagValue = string.Empty;

            // Only strings of four or more characters yield a prefix; shorter ones leave tagValue
            // empty. A null string throws here, before the try, so that exception reaches the
            // caller.
            if (icDecryptedData.Length > 3)
            {
                // The prefix is four characters whatever the name length, so a shorter name in the
                // list is matched by Contains anywhere inside these four characters, for example a
                // two-character name sitting in the third and fourth characters, and the order of
                // the branches decides which name wins when several fit.
                tagValue = icDecryptedData.Substring(0, 4);
            }

            // Any exception thrown while testing or appending names is caught below, so the method
            // still assigns isExists and returns a value.
            try
            {
                // Each branch has the same shape: the name must appear in the prefix and must not
                // already appear in alreadyReadedTag, then isExists is set and the return value
                // becomes the full constant rather than the raw prefix. Example: with
                // alreadyReadedTag empty, a prefix holding tag82 returns tag82 and leaves
                // alreadyReadedTag equal to tag82; a second call on such a prefix fails this test
                // and falls through to the later branches.
                if (tagValue.Contains(MobileAppStaticValue.tag82) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag82))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag82;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag82.ToString();
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F4C) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F4C))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F4C;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F4C.ToString();
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F24) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F24))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F24;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F24;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag5F28) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag5F28))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag5F28;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag5F28;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag5F30) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag5F30))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag5F30;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag5F30;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F40) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F40))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F40;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F40;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag5F25) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag5F25))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag5F25;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag5F25;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tagDF35) && !alreadyReadedTag.Contains(MobileAppStaticValue.tagDF35))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tagDF35;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tagDF35;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F11) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F11))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F11;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F21) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F21))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F21;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F21;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag5F20) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag5F20))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag5F20;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag5F20;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag57) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag57))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag57;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag57;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag5F24) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag5F24))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag5F24;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag5F24;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag5F2A) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag5F2A))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag5F2A;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag5F2A;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag5F34) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag5F34))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag5F34;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag5F34;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag84) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag84))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag84;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag84;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag95) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag95))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag95;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag95;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9A) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9A))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9A;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9A;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9C) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9C))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9C;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9C;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F02) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F02))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F02;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F02;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F03) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F03))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F03;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F03;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F06) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F06))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F06;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F06;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F07) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F07))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F07;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F07;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F09) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F09))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F09;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F09;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F0D) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F0D))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F0D;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F0D;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F0E) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F0E))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F0E;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F0E;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F0F) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F0F))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F0F;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F0F;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F10) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F10))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F10;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F10;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F12) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F12))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F12;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F1A) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F1A))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F1A;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F1A;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F1E) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F1E))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F1E;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F1E;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F26) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F26))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F26;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F26;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F27) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F27))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F27;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F27;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F33) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F33))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F33;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F33;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F34) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F34))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F34;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F34;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F35) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F35))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F35;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F35;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F36) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F36))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F36;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F36;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F37) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F37))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F37;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F37;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F39) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F39))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F39;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F39;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F41) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F41))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F41;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F41;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F53) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F53))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F53;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F53;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F6E) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F6E))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F6E;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F6E;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag4F) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag4F))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag4F;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag4F;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag5A) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag5A))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag5A;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag5A;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag8E) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag8E))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag8E;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag8E;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9B) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9B))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9B;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9B;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag50) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag50))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag50;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag50;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F08) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F08))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F08;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F08;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F01) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F01))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F01;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F01;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F15) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F15))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F15;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F15;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F6D) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F6D))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F6D;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F6D;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F1C) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F1C))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F1C;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F1C;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F66) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F66))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F66;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F66;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F6C) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F6C))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F6C;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F6C;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F16) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F16))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F16;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F16;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag9F4E) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag9F4E))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag9F4E;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag9F4E;
                }
                else if (tagValue.Contains(MobileAppStaticValue.tag8C) && !alreadyReadedTag.Contains(MobileAppStaticValue.tag8C))
                {
                    isExists = true;
                    tagValue = MobileAppStaticValue.tag8C;
                    alreadyReadedTag = alreadyReadedTag + MobileAppStaticValue.tag8C;
                }
                else
                {
                    // No listed name matched, or the name was already read: isExists is false and
                    // the method returns the four raw characters it took, so callers must use the
                    // flag, not the returned text, to tell a known name from an unknown prefix.
                    icDecryptedData = icDecryptedData.Substring(0, tagValue.Length);
                    isExists = false;
                }
            }
            catch (Exception e)
            {
                // isExists is an out parameter and must be assigned on every path; here it is
                // false and tagValue is returned as it stood when the exception occurred.
                isExists = false;
                ErrorLogging.LogInfo("IcData Not Found" + tagValue);
                ErrorLogging.LogInfo("Tag Not Found" + tagValue);
                ErrorLogging.LogError(e);
            }
            // Either the matched constant or the raw prefix; only isExists says which.
            return tagValue;
        }

        /// <summary>
        /// Cuts one record for tagName out of the front of icDecryptedData and returns a
        /// two-element array: element 0 is the name, the two-character hex length and the value;
        /// element 1 is empty when tagName has four characters, otherwise the leftover prefix
        /// characters or the marker text NOTAVAILABLE. There is no exception handling, so data
        /// shorter than four characters, a length that is not hex, or a value shorter than its
        /// length all throw to the caller.
        /// </summary>
        public string[] getTagValueWithTagName(string icDecryptedData, string tagName)
        {
            string tagValue = string.Empty;
            int tagLength = 0;
            string[] tagArray = new string[2];
            string noOfTag = string.Empty;
            string tagValueArray = string.Empty;


            // Always four characters; the branch below is chosen only by comparing that count with
            // the length of tagName, not by content.
            string tag = icDecryptedData.Substring(0, 4); // Get Tag 4 Digital
            int lengthTag = tag.Length;
            if (lengthTag == tagName.Length)
            {
                // Removing every copy of tagName leaves the length digits at the front when the
                // name opened the data. Example: tagName ABCD and data ABCD03112233EE give
                // 03112233EE, so the length text is 03.
                string tagLengthInHex = System.Convert.ToString(icDecryptedData.Replace(tagName, string.Empty).Substring(0, 2));
                // The length is read as hexadecimal and counts bytes, so 03 means three bytes, six
                // characters, and 0C means twelve bytes, 24 characters.
                tagLength = int.Parse(tagLengthInHex, System.Globalization.NumberStyles.HexNumber);
                // Removing the name together with its length text leaves the value at the front;
                // in the example this is 112233EE, of which the first six characters, 112233, are
                // kept.
                tagValue = icDecryptedData.Replace(tagName + tagLengthInHex, string.Empty).Substring(0, tagLength * 2);
                // Rebuilds the whole record as name, length text and value, ABCD03112233 in the
                // example, so callers get the record rather than only the value.
                noOfTag = tagName + tagLengthInHex + tagValue;
                tagArray[0] = noOfTag;
                tagArray[1] = string.Empty;
            }
            else
            {
                // For a name that is not four characters long, the first two characters of the
                // prefix decide whether the name opens the data.
                string result = tag.Substring(0, 2);
                if (result.Equals(tagName))
                {
                    // The name starts the data, so there are no leading characters to strip; this
                    // marker text goes into element 1 and is also passed to Replace below, where
                    // it removes nothing unless the data itself contains that text.
                    tagValueArray = "NOTAVAILABLE";
                }
                else
                {
                    // Otherwise the leading characters are whatever the four-character prefix
                    // holds once the name is removed from it. Example: tagName CD and data
                    // ABCD02EEFF give prefix ABCD and leftover AB.
                    tagValueArray = tag.Substring(0, 4).Replace(tagName, string.Empty);
                }
                // Dropping the leftover and then the name leaves the length text in front: in the
                // example AB and CD are removed from ABCD02EEFF, leaving 02EEFF and a length text
                // of 02. Replace removes every occurrence, not just the leading one.
                string tagLengthInHex = icDecryptedData.Replace(tagValueArray, string.Empty).Replace(tagName, string.Empty).Substring(0, 2);
                tagLength = int.Parse(tagLengthInHex, System.Globalization.NumberStyles.HexNumber);
                // The value comes from the data with the leftover and the name plus length text
                // removed: EEFF here, two bytes or four characters, so element 0 becomes CD02EEFF
                // and element 1 holds AB.
                tagValue = icDecryptedData.Replace(tagValueArray, string.Empty).Replace(tagName + tagLengthInHex, string.Empty).Substring(0, tagLength * 2);
                noOfTag = tagName + tagLengthInHex + tagValue;
                tagArray[0] = noOfTag;
                tagArray[1] = tagValueArray;
            }


            return tagArray;
        }

        /// <summary>
        /// Returns the record for tagName as the name, a two-character length text and tagLength
        /// bytes of value, or an empty string when the length is zero or nothing is found. For
        /// three special names the caller's tagLength is replaced by a length read from the data;
        /// the final length sets both the length text in the marker and how many characters of
        /// value are copied. No exceptions are caught here.
        /// </summary>
        public string GetTagLengthNameValueFromTagNameLength(string tagName, int tagLength, string icDecryptedData)
        {
            string endIndex = string.Empty;
            string finalTagValue = string.Empty;
            string tagNameWithLength = string.Empty;

            string hexValue = string.Empty;
            // For tag9F10 the length is the two characters after the first occurrence of the name,
            // parsed as a decimal number rather than hex, so 20 becomes twenty. The data must
            // contain the name, or indexing element 1 of the split throws.
            if (tagName.Equals(MobileAppStaticValue.tag9F10))
            {
                // Swapping each name for @ and splitting makes element 1 the text between the
                // first and any second occurrence.
                string splitbyFormat = icDecryptedData.Replace(tagName, "@").ToString();
                string lengthOfChip = splitbyFormat.Split('@')[1].ToString();
                tagLength = Convert.ToInt32(lengthOfChip.Substring(0, 2));
                hexValue = tagLength.ToString();
            }

            // tag84 follows the same steps as tag9F10, with the same decimal reading of the two
            // characters after the name.
            if (tagName.Equals(MobileAppStaticValue.tag84))
            {
                string splitbyFormat = icDecryptedData.Replace(tagName, "@").ToString();
                string[] splitString = splitbyFormat.Split('@');
                string lengthOfChip = splitString[1].ToString();
                tagLength = Convert.ToInt32(lengthOfChip.Substring(0, 2));
                hexValue = tagLength.ToString();
            }

            // For tag9F12 the length is read as hexadecimal through getActualTagLengthwithTagName,
            // and only when the name is present in the data.
            if (tagName.Equals(MobileAppStaticValue.tag9F12))
            {
                string[] lengthPlusname = new string[5];
                if (icDecryptedData.Contains(MobileAppStaticValue.tag9F12))
                {
                    lengthPlusname = getActualTagLengthwithTagName(MobileAppStaticValue.tag9F12, icDecryptedData);
                    hexValue = lengthPlusname[1];
                }
                if (hexValue.Length < 2)
                    hexValue = "0" + hexValue;
                // When the name is absent, lengthPlusname is still the fresh array of nulls, and
                // Convert.ToInt32 turns a null string into 0, so the zero check below returns
                // empty. When present, a hex text such as 0C gives 12.
                tagLength = Convert.ToInt32(lengthPlusname[0]);
            }

            // A zero length, whether passed in or read above, gives an empty result without any
            // search.
            if (tagLength == 0)
            {
                return finalTagValue;
            }

            // The length text is rebuilt here from the decimal digits of tagLength, replacing any
            // hexValue set above: 7 becomes 07 and 12 stays 12. This text must match the data
            // exactly for the first search below to find the record.
            if (tagLength < 10)
            {
                hexValue = "0" + tagLength.ToString();
            }
            else
            {
                hexValue = tagLength.ToString();
            }
            // Example: a name ABCD with length 3 gives the marker ABCD03.
            tagNameWithLength = tagName + hexValue;//generating by using actual length


            // For tag57 the count of value bytes is fixed at 19 after the marker is built, so the
            // marker keeps the caller's length while 38 characters of value are taken.
            if (tagName.Equals(MobileAppStaticValue.tag57))
            {
                tagLength = 19;
            }
            // The full marker is searched first; the literal fallbacks below are tried only when
            // it is absent, in the order written, and the first literal found wins.
            if (icDecryptedData.Contains(tagNameWithLength))
            {
                // Splitting on the marker and joining every piece after the first yields all text
                // after the first marker with any later markers dropped. Example: marker ABCD03 in
                // 11ABCD03223344ABCD0355 gives pieces 11, 223344 and 55, joined as 22334455.
                string dataEntryModeRemoved = icDecryptedData.Replace(tagNameWithLength, "@");
                string[] seqOfStringEntryMode = dataEntryModeRemoved.Split('@');
                for (int inc = 1; inc < seqOfStringEntryMode.Length; inc++)
                {
                    endIndex += seqOfStringEntryMode[inc].ToString();
                }
                // Keeps tagLength bytes, six characters in the example, giving 223344; fewer
                // characters after the marker make Substring throw.
                endIndex = endIndex.Substring(0, tagLength * 2);
                // Marker plus value, ABCD03223344 in the example.
                finalTagValue = tagNameWithLength + endIndex;
            }
            else if (icDecryptedData.Contains("5713"))
            {
                // The fallbacks search for fixed literals instead of the marker but still label
                // the result with tagNameWithLength, so the returned text starts with the caller's
                // name and length text while its value is read from after the literal.
                string dataEntryModeRemoved = icDecryptedData.Replace("5713", "@");
                string[] seqOfStringEntryMode = dataEntryModeRemoved.Split('@');
                for (int inc = 1; inc < seqOfStringEntryMode.Length; inc++)
                {
                    endIndex += seqOfStringEntryMode[inc].ToString();
                }
                endIndex = endIndex.Substring(0, tagLength * 2);
                finalTagValue = tagNameWithLength + endIndex;
            }
            else if (icDecryptedData.Contains("5710"))
            {
                // Same steps with the next literal; it runs only when the marker and the earlier
                // literals are all absent.
                string dataEntryModeRemoved = icDecryptedData.Replace("5710", "@");
                string[] seqOfStringEntryMode = dataEntryModeRemoved.Split('@');
                for (int inc = 1; inc < seqOfStringEntryMode.Length; inc++)
                {
                    endIndex += seqOfStringEntryMode[inc].ToString();
                }
                endIndex = endIndex.Substring(0, tagLength * 2);
                finalTagValue = tagNameWithLength + endIndex;
            }
            else if (icDecryptedData.Contains("5712"))
            {
                string dataEntryModeRemoved = icDecryptedData.Replace("5712", "@");
                string[] seqOfStringEntryMode = dataEntryModeRemoved.Split('@');
                for (int inc = 1; inc < seqOfStringEntryMode.Length; inc++)
                {
                    endIndex += seqOfStringEntryMode[inc].ToString();
                }
                endIndex = endIndex.Substring(0, tagLength * 2);
                finalTagValue = tagNameWithLength + endIndex;
            }
            else if (icDecryptedData.Contains("5707"))
            {
                string dataEntryModeRemoved = icDecryptedData.Replace("5707", "@");
                string[] seqOfStringEntryMode = dataEntryModeRemoved.Split('@');
                for (int inc = 1; inc < seqOfStringEntryMode.Length; inc++)
                {
                    endIndex += seqOfStringEntryMode[inc].ToString();
                }
                endIndex = endIndex.Substring(0, tagLength * 2);
                finalTagValue = tagNameWithLength + endIndex;
            }
            else if (icDecryptedData.Contains("570F"))
            {
                string dataEntryModeRemoved = icDecryptedData.Replace("570F", "@");
                string[] seqOfStringEntryMode = dataEntryModeRemoved.Split('@');
                for (int inc = 1; inc < seqOfStringEntryMode.Length; inc++)
                {
                    endIndex += seqOfStringEntryMode[inc].ToString();
                }
                endIndex = endIndex.Substring(0, tagLength * 2);
                finalTagValue = tagNameWithLength + endIndex;
            }

            // Empty when neither the marker nor any literal appears in the data.
            return finalTagValue;
        }

        /// <summary>
        /// Reads the length that follows the first occurrence of tagName and returns it twice:
        /// element 0 as decimal text, element 1 as the two hex characters as written. Example: data
        /// 77ABCD0C99 with tagName ABCD gives 12 and 0C.
        /// </summary>
        public string[] getActualTagLengthwithTagName(string tagName, string icDecryptedData)
        {
            string[] lengthPlusname = new string[2];
            string splitbyFormat = icDecryptedData.Replace(tagName, "@").ToString();
            // Element 1 of the split is the text after the first occurrence; if the name is absent
            // the split has one element and this index throws, which is why
            // GetTagLengthNameValueFromTagNameLength checks Contains before calling.
            string lengthOfChip = splitbyFormat.Split('@')[1].ToString();
            string tagLength = lengthOfChip.Substring(0, 2);
            // Parsed as hexadecimal, so a non-hex pair throws FormatException, and fewer than two
            // characters after the name make the Substring above throw.
            lengthPlusname[0] = int.Parse(tagLength, System.Globalization.NumberStyles.HexNumber).ToString();
            lengthPlusname[1] = tagLength;
            return lengthPlusname;
        }
    }
}

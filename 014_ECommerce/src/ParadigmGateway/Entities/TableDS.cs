/*
 * Holds five data items under a fixed table identifier. Each item is exposed by a property that
 * prefixes the stored value with its two-digit field id on read. Setters store the raw value, and
 * a getter returns string.Empty while its value is null or empty, so an unset field adds nothing
 * when outputs are concatenated. The getters apply no length prefix or space encoding.
 */
using ParadigmGateway.Utility;
using System;

namespace ParadigmGateway.Entities
{
    public class TableDS
    {
        /// <summary>
        /// These back FID10 through FID17 and all start empty, so every getter returns string.Empty
        /// until set.
        /// </summary>
        string str10Data = "", str11Data = "", str12Data = "", str16Data = "", str17Data = "";

        #region identifier
        const string tblId = "|44|53";
        const string Fid10 = "10";
        const string Fid11 = "11";
        const string Fid12 = "12";
        const string Fid16 = "16";
        const string Fid17 = "17";
        

        public string TableID
        {
            get { return tblId; }
        }

        public string FID10
        {
            get
            {
               // Setting FID10 to "ABC" makes this return "10ABC"; no separator or length goes
               // between the id and the data.
               if (!string.IsNullOrEmpty(str10Data))               
                        return Fid10 + str10Data;               
                else
                    return string.Empty;
            }
            set
            {
                str10Data = value;                
            }
        }

        public string FID11
        {
            get
            {
               if (!string.IsNullOrEmpty(str11Data))
                    return Fid11 + str11Data;
               else
                    return string.Empty;
            }
            set
            {
                str11Data = value;                
            }
        }

        public string FID12
        {
            get
            {
                if (!string.IsNullOrEmpty(str12Data))
                    return Fid12 + str12Data;
                else
                    return string.Empty;
            }
            set
            {
                str12Data = value;                
            }
        }

        public string FID16
        {
            get
            {
               if (!string.IsNullOrEmpty(str16Data))     
                    return Fid16 + str16Data;              
                else
                    return string.Empty;
            }
            set
            {
                str16Data = value;                
            }
        }

        public string FID17
        {
            get
            {
               // Same rule as the other FID getters: the id is added only when data exists.
               if (!string.IsNullOrEmpty(str17Data))                
                        return Fid17 + str17Data;                
                else
                    return string.Empty;
            }
            set
            {
                str17Data = value;                
            }
        }

        #endregion

        #region private Method
        string SetDataWithSize(string dataValue, int size)
        {
            string result = string.Empty;
            string dataLength = dataValue.Length.ToString().PadLeft(3, ParadigmStaticValue.Zero);
            result = dataLength + dataValue.Replace(" ", ParadigmStaticValue.PI20);
            return result;
        }
        #endregion
    }
}

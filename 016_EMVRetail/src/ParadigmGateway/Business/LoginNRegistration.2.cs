/*
 * Builds the delimited text reply sent after a successful login from a LoginResponse, with the
 * work wrapped in GenericHandler start and end trace calls. Each field is written as a
 * ParadigmStaticValue tag, then its value, then the splitand separator. The fields go in a fixed
 * order from ResponseTag1 to ResponseTag18, so anything that reads the reply depends on this
 * order.
 */
using System;
using EMVRetail.Entities;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System.Text;
using System.Reflection;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Handles login and registration functionality
    /// </summary>
    public partial class LoginNRegistration
    {
        #region User Methods




        /// <summary>
        /// Format the success response.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <returns></returns>
        private static string FormatResponse(LoginResponse response)
        {
            //Get the fully qualified name of this method
            string Method = MethodBase.GetCurrentMethod().Name;

            //Initialize the parameters for begining of the method
            StringBuilder builderInput = new StringBuilder();
            builderInput.Append("response : ");
            // StringBuilder.Append(object) writes response.ToString() into the trace. A null
            // response appends nothing here, but it then throws at the first field access below.
            builderInput.Append(response);
            builderInput.Append(Environment.NewLine);

            //Write trace information of start of this method
            GenericHandler.CreateFunctionStartTrace(Method, builderInput.ToString());

            // This is a separate builder from the trace input, so the returned reply holds only
            // the tagged fields.
            StringBuilder builder = new StringBuilder();
            // Each segment is tag plus value plus separator. For example, a ResponseCode of 0
            // gives ResponseTag1, then "0", then splitand. A null value in any field adds an empty
            // value, because string concatenation treats null as empty.
            builder.Append(ParadigmStaticValue.ResponseTag1 + response.ResponseCode.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag2 + response.Status + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag3 + response.UserId.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag4 + response.IsActive.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag5 + response.IsAdmin.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag6 + response.MCC + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag7 + response.LogId.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag8 + response.EmailId + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag9 + response.UserName + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag10 + response.IsFirstTimeLogin.ToString() + ParadigmStaticValue.splitand.ToString());
            // For taxes indication
            builder.Append(ParadigmStaticValue.ResponseTag11 + response.IsTaxesEnables.ToString() + ParadigmStaticValue.splitand.ToString());
            // The two tax amounts go through ToString() with the current culture, so their decimal
            // format follows the host settings.
            builder.Append(ParadigmStaticValue.ResponseTag12 + response.StateTax.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag13 + response.MunicipalTax.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag14 + response.MerchantTypeId.ToString() + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag15 + response.MID + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag16 + response.TID + ParadigmStaticValue.splitand.ToString());
            builder.Append(ParadigmStaticValue.ResponseTag17 + response.Name + ParadigmStaticValue.splitand.ToString());
            // This is the last field and has no trailing separator, so the reply ends with this
            // value.
            builder.Append(ParadigmStaticValue.ResponseTag18 + response.IsBelviRiaGo.ToString());



            //Write trace information of end of this method
            GenericHandler.CreateFunctionEndTrace(Method);

            // The end trace is written before this return, and the built reply itself is never
            // traced.
            return builder.ToString();


        }



        #endregion
    }
}

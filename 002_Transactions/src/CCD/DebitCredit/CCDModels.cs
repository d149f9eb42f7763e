using System;

namespace CCD.DebitCredit
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class AUTH_GATEWAYTRANSACTION
    {

        private string tRANSACTION_IDField;

        private AUTH_GATEWAYTRANSACTIONMERCHANT mERCHANTField;

        private AUTH_GATEWAYTRANSACTIONPACKET pACKETField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TRANSACTION_ID
        {
            get
            {
                return this.tRANSACTION_IDField;
            }
            set
            {
                this.tRANSACTION_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AUTH_GATEWAYTRANSACTIONMERCHANT MERCHANT
        {
            get
            {
                return this.mERCHANTField;
            }
            set
            {
                this.mERCHANTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AUTH_GATEWAYTRANSACTIONPACKET PACKET
        {
            get
            {
                return this.pACKETField;
            }
            set
            {
                this.pACKETField = value;
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class AUTH_GATEWAYTRANSACTIONPACKET
    {

        private ccdidentifier iDENTIFIERField;

        private AUTH_GATEWAYTRANSACTIONPACKETACCOUNT aCCOUNTField;

        private AUTH_GATEWAYTRANSACTIONPACKETCONSUMER cONSUMERField;

        private AUTH_GATEWAYTRANSACTIONPACKETCHECK cHECKField;

        private AUTH_GATEWAYTRANSACTIONPACKETCUSTOM cUSTOMField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ccdidentifier IDENTIFIER
        {
            get
            {
                return this.iDENTIFIERField;
            }
            set
            {
                this.iDENTIFIERField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AUTH_GATEWAYTRANSACTIONPACKETACCOUNT ACCOUNT
        {
            get
            {
                return this.aCCOUNTField;
            }
            set
            {
                this.aCCOUNTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AUTH_GATEWAYTRANSACTIONPACKETCONSUMER CONSUMER
        {
            get
            {
                return this.cONSUMERField;
            }
            set
            {
                this.cONSUMERField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AUTH_GATEWAYTRANSACTIONPACKETCHECK CHECK
        {
            get
            {
                return this.cHECKField;
            }
            set
            {
                this.cHECKField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AUTH_GATEWAYTRANSACTIONPACKETCUSTOM CUSTOM
        {
            get
            {
                return this.cUSTOMField;
            }
            set
            {
                this.cUSTOMField = value;
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class AUTH_GATEWAYTRANSACTIONPACKETCONSUMER
    {

        private string cOMPANY_NAMEField;

        private string aDDRESS1Field;

        private string aDDRESS2Field;

        private string cITYField;

        private statesandprovinces sTATEField;

        private string zIPField;

        private string pHONE_NUMBERField;

        private statesandprovinces dL_STATEField;

        private string dL_NUMBERField;

        private string cOURTESY_CARD_IDField;

        private AUTH_GATEWAYTRANSACTIONPACKETCONSUMERIDENTITY iDENTITYField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COMPANY_NAME
        {
            get
            {
                return this.cOMPANY_NAMEField;
            }
            set
            {
                this.cOMPANY_NAMEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDRESS1
        {
            get
            {
                return this.aDDRESS1Field;
            }
            set
            {
                this.aDDRESS1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ADDRESS2
        {
            get
            {
                return this.aDDRESS2Field;
            }
            set
            {
                this.aDDRESS2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CITY
        {
            get
            {
                return this.cITYField;
            }
            set
            {
                this.cITYField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public statesandprovinces STATE
        {
            get
            {
                return this.sTATEField;
            }
            set
            {
                this.sTATEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZIP
        {
            get
            {
                return this.zIPField;
            }
            set
            {
                this.zIPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "positiveInteger")]
        public string PHONE_NUMBER
        {
            get
            {
                return this.pHONE_NUMBERField;
            }
            set
            {
                this.pHONE_NUMBERField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public statesandprovinces DL_STATE
        {
            get
            {
                return this.dL_STATEField;
            }
            set
            {
                this.dL_STATEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DL_NUMBER
        {
            get
            {
                return this.dL_NUMBERField;
            }
            set
            {
                this.dL_NUMBERField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COURTESY_CARD_ID
        {
            get
            {
                return this.cOURTESY_CARD_IDField;
            }
            set
            {
                this.cOURTESY_CARD_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AUTH_GATEWAYTRANSACTIONPACKETCONSUMERIDENTITY IDENTITY
        {
            get
            {
                return this.iDENTITYField;
            }
            set
            {
                this.iDENTITYField = value;
            }
        }
    }

}

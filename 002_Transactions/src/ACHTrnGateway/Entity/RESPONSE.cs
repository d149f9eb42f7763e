namespace ACHTrnGateway.Entity
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RESPONSE
    {
        private RESPONSEVALIDATION_MESSAGE[] vALIDATION_MESSAGEField;

        private RESPONSEAUTHORIZATION_MESSAGE[] aUTHORIZATION_MESSAGEField;

        private RESPONSEEXCEPTION[] eXCEPTIONField;

        private string rEQUEST_IDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VALIDATION_MESSAGE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RESPONSEVALIDATION_MESSAGE[] VALIDATION_MESSAGE
        {
            get
            {
                return this.vALIDATION_MESSAGEField;
            }
            set
            {
                this.vALIDATION_MESSAGEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AUTHORIZATION_MESSAGE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RESPONSEAUTHORIZATION_MESSAGE[] AUTHORIZATION_MESSAGE
        {
            get
            {
                return this.aUTHORIZATION_MESSAGEField;
            }
            set
            {
                this.aUTHORIZATION_MESSAGEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EXCEPTION", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RESPONSEEXCEPTION[] EXCEPTION
        {
            get
            {
                return this.eXCEPTIONField;
            }
            set
            {
                this.eXCEPTIONField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REQUEST_ID
        {
            get
            {
                return this.rEQUEST_IDField;
            }
            set
            {
                this.rEQUEST_IDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RESPONSEAUTHORIZATION_MESSAGE
    {
        private string tRANSACTION_IDField;

        private string rESPONSE_TYPEField;

        private string rESPONSE_TYPE_TEXTField;

        private string rESULT_CODEField;

        private string tYPE_CODEField;

        private string cODEField;

        private string mESSAGEField;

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
        public string RESPONSE_TYPE
        {
            get
            {
                return this.rESPONSE_TYPEField;
            }
            set
            {
                this.rESPONSE_TYPEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RESPONSE_TYPE_TEXT
        {
            get
            {
                return this.rESPONSE_TYPE_TEXTField;
            }
            set
            {
                this.rESPONSE_TYPE_TEXTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RESULT_CODE
        {
            get
            {
                return this.rESULT_CODEField;
            }
            set
            {
                this.rESULT_CODEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TYPE_CODE
        {
            get
            {
                return this.tYPE_CODEField;
            }
            set
            {
                this.tYPE_CODEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CODE
        {
            get
            {
                return this.cODEField;
            }
            set
            {
                this.cODEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MESSAGE
        {
            get
            {
                return this.mESSAGEField;
            }
            set
            {
                this.mESSAGEField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RESPONSEVALIDATION_MESSAGE
    {
        private string rESULTField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RESULT
        {
            get
            {
                return this.rESULTField;
            }
            set
            {
                this.rESULTField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RESPONSEEXCEPTION
    {
        private string mESSAGEField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MESSAGE
        {
            get
            {
                return this.mESSAGEField;
            }
            set
            {
                this.mESSAGEField = value;
            }
        }
    }
}

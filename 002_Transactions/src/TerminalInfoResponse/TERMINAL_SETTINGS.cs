namespace TerminalInfoResponse
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class TERMINAL_SETTINGS
    {

        private string tERMINAL_IDField;

        private string sEC_CODEField;

        private string rUN_IDENTITY_VERIFICATIONField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TERMINAL_ID
        {
            get
            {
                return this.tERMINAL_IDField;
            }
            set
            {
                this.tERMINAL_IDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SEC_CODE
        {
            get
            {
                return this.sEC_CODEField;
            }
            set
            {
                this.sEC_CODEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RUN_IDENTITY_VERIFICATION
        {
            get
            {
                return this.rUN_IDENTITY_VERIFICATIONField;
            }
            set
            {
                this.rUN_IDENTITY_VERIFICATIONField = value;
            }
        }
    }
}

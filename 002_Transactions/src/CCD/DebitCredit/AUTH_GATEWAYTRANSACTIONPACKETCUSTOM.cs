namespace CCD.DebitCredit {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class AUTH_GATEWAYTRANSACTIONPACKETCUSTOM {
        
        private string cUSTOM1Field;
        
        private string cUSTOM2Field;
        
        private string cUSTOM3Field;
        
        private string cUSTOM4Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CUSTOM1 {
            get {
                return this.cUSTOM1Field;
            }
            set {
                this.cUSTOM1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CUSTOM2 {
            get {
                return this.cUSTOM2Field;
            }
            set {
                this.cUSTOM2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CUSTOM3 {
            get {
                return this.cUSTOM3Field;
            }
            set {
                this.cUSTOM3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CUSTOM4 {
            get {
                return this.cUSTOM4Field;
            }
            set {
                this.cUSTOM4Field = value;
            }
        }
    }

}

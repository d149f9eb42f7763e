#pragma warning disable 1591

namespace ACHProfitStar.com.ProfitStarwsdlReference {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://ssl.selectpayment.com/PV")]
    public partial class RefundTransactionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public long storeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string storeKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int entityId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int locationId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string originalReferenceNumber;
        
        public RefundTransactionRequestBody() {
        }
        
        public RefundTransactionRequestBody(long storeId, string storeKey, int entityId, int locationId, string originalReferenceNumber) {
            this.storeId = storeId;
            this.storeKey = storeKey;
            this.entityId = entityId;
            this.locationId = locationId;
            this.originalReferenceNumber = originalReferenceNumber;
        }
    }

	}

#pragma warning restore 1591

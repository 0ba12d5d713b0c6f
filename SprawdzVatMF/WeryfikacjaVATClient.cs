namespace ZaldeVel.SprawdzVatMF {



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WeryfikacjaVATClient : System.ServiceModel.ClientBase<ZaldeVel.SprawdzVatMF.WeryfikacjaVAT>, ZaldeVel.SprawdzVatMF.WeryfikacjaVAT {
        
        public WeryfikacjaVATClient() {
        }
        
        public WeryfikacjaVATClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WeryfikacjaVATClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WeryfikacjaVATClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WeryfikacjaVATClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZaldeVel.SprawdzVatMF.SprawdzNIPOdpowiedz ZaldeVel.SprawdzVatMF.WeryfikacjaVAT.SprawdzNIP(ZaldeVel.SprawdzVatMF.SprawdzNIPZapytanie request) {
            return base.Channel.SprawdzNIP(request);
        }
        
        public TWynikWeryfikacjiVAT SprawdzNIP(string NIP) {
            ZaldeVel.SprawdzVatMF.SprawdzNIPZapytanie inValue = new ZaldeVel.SprawdzVatMF.SprawdzNIPZapytanie();
            inValue.NIP = NIP;
            ZaldeVel.SprawdzVatMF.SprawdzNIPOdpowiedz retVal = ((ZaldeVel.SprawdzVatMF.WeryfikacjaVAT)(this)).SprawdzNIP(inValue);
            return retVal.WynikOperacji;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ZaldeVel.SprawdzVatMF.SprawdzNIPNaDzienOdpowiedz ZaldeVel.SprawdzVatMF.WeryfikacjaVAT.SprawdzNIPNaDzien(ZaldeVel.SprawdzVatMF.SprawdzNIPNaDzienZapytanie request) {
            return base.Channel.SprawdzNIPNaDzien(request);
        }
        
        public TWynikWeryfikacjiVAT SprawdzNIPNaDzien(string NIP, System.DateTime Data) {
            ZaldeVel.SprawdzVatMF.SprawdzNIPNaDzienZapytanie inValue = new ZaldeVel.SprawdzVatMF.SprawdzNIPNaDzienZapytanie();
            inValue.NIP = NIP;
            inValue.Data = Data;
            ZaldeVel.SprawdzVatMF.SprawdzNIPNaDzienOdpowiedz retVal = ((ZaldeVel.SprawdzVatMF.WeryfikacjaVAT)(this)).SprawdzNIPNaDzien(inValue);
            return retVal.WynikOperacji;
        }
    }
}

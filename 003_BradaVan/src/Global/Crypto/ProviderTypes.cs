namespace BradaVan.Global.Crypto
{
    #region PROV_TYPE
    /// <summary>
    /// Cryptographic provider type numbers passed as integers, so each member value must stay
    /// exactly as listed.
    /// </summary>
    public enum ProviderTypes
    {
        // 
        // MessageId: PROV_RSA_FULL
        // 
        // MessageText:
        // 
        //  Provider type: RSA full
        // 
        PROV_RSA_FULL = 1,

        // 
        // MessageId: PROV_RSA_SIG
        // 
        // MessageText:
        // 
        //  Provider type: RSA signature
        // 
        PROV_RSA_SIG = 2,

        // 
        // MessageId: PROV_DSS
        // 
        // MessageText:
        // 
        //  Provider type: DSS
        // 
        PROV_DSS = 3,

        // 
        // MessageId: PROV_FORTEZZA
        // 
        // MessageText:
        // 
        //  Provider type: Fortezza
        // 
        PROV_FORTEZZA = 4,

        // 
        // MessageId: PROV_MS_EXCHANGE
        // 
        // MessageText:
        // 
        //  Provider type: Microsoft Exchange Context
        // 
        PROV_MS_EXCHANGE = 5,

        // 
        // MessageId: PROV_SSL
        // 
        // MessageText:
        // 
        //  Provider type: SSL
        // 
        PROV_SSL = 6,

        // 
        // MessageId: PROV_RSA_SCHANNEL
        // 
        // MessageText:
        // 
        //  Provider type: RSA schannel
        // 
        PROV_RSA_SCHANNEL = 12,

        // 
        // MessageId: PROV_DSS_DH
        // 
        // MessageText:
        // 
        //  Provider type: DSS Diffie-Hellman schannel
        // 
        PROV_DSS_DH = 13,

        // 
        // MessageId: PROV_EC_ECDSA_SIG
        // 
        // MessageText:
        // 
        //  Provider type: ECDSA signature
        // 
        PROV_EC_ECDSA_SIG = 14,

        // 
        // MessageId: PROV_EC_ECNRA_SIG
        // 
        // MessageText:
        // 
        //  Provider type: ECNRA signature
        // 
        PROV_EC_ECNRA_SIG = 15,

        // 
        // MessageId: PROV_EC_ECDSA_FULL
        // 
        // MessageText:
        // 
        //  Provider type: ECDSA full
        // 
        PROV_EC_ECDSA_FULL = 16,

        // 
        // MessageId: PROV_EC_ECNRA_FULL
        // 
        // MessageText:
        // 
        //  Provider type: ECNRA full
        // 
        PROV_EC_ECNRA_FULL = 17,

        // 
        // MessageId: PROV_DH_SCHANNEL
        // 
        // MessageText:
        // 
        //  Provider type: Diffie-Hellman schannel
        // 
        PROV_DH_SCHANNEL = 18,

        // 
        // MessageId: PROV_SPYRUS_LYNKS
        // 
        // MessageText:
        // 
        //  Provider type: Spyrus LYNKS
        // 
        PROV_SPYRUS_LYNKS = 20,

        // 
        // MessageId: PROV_RNG
        // 
        // MessageText:
        // 
        //  Provider type: MS Random Number Generator
        // 
        PROV_RNG = 21,

        // 
        // MessageId: PROV_INTEL_SEC
        // 
        // MessageText:
        // 
        //  Provider type: Intel PC Security Context
        // 
        PROV_INTEL_SEC = 22,

        // 
        // MessageId: PROV_REPLACE_OWF
        // 
        // MessageText:
        // 
        //  Provider type: Replacement OWF
        //  Not a usable crypto context type. Yes the number is low but it is
        //  never returned from CryptEnumProviderTypesExA.
        // 
        PROV_REPLACE_OWF = 23,

        // 
        // MessageId: PROV_RSA_AES
        // 
        // MessageText:
        // 
        //  Provider type: RSA full (Prototype for Whistler)
        // 
        PROV_RSA_AES = 24
    }
    #endregion
}

/*
 * Wraps a response status and, optionally, an encoded BasicOcspResp into an OcspResp, and returns
 * it.
 */
using System;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Ocsp;
using Org.BouncyCastle.Ocsp;

public sealed class SignerInfoFactory
{
    public SignerInfoFactory()
    {
    }

    /// <summary>
    /// A null signer yields only the version, and a BasicOcspResp signer adds its identifier. Any other type
    /// throws OcspException.
    /// </summary>
    public OcspResp CreateSignerInfo(int version, object signer)
    {
        if (signer == null)
        {
            return new OcspResp(new OcspResponse(new OcspResponseStatus(version), null));
        }
        if (signer is BasicOcspResp)
        {
            BasicOcspResp signerID = (BasicOcspResp)signer;
            DerOctetString isan;
            try
            {
                // Encoding failures are rethrown as OcspException with the cause attached.
                isan = new DerOctetString(signerID.GetEncoded());
            }
            catch (Exception exception)
            {
                throw new OcspException(ResourceKeys.ekk(766218400), exception);
            }
            // The encoded basic response is tagged with the id-pkix-ocsp-basic object identifier,
            // so readers know how to parse the octets.
            ResponseBytes innards = new ResponseBytes(OcspObjectIdentifiers.PkixOcspBasic, isan);
            return new OcspResp(new OcspResponse(new OcspResponseStatus(version), innards));
        }
        throw new OcspException(ResourceKeys.ekk(766218311));
    }
}

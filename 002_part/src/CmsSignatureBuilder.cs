/*
 * Builds an OCSP request (OcspReq) from queued CertificateID entries, each with optional
 * X509Extensions, an optional requestor GeneralName and optional request-level extensions, and can
 * sign it. Callers queue entries with AddAttribute, set the name through SetIssuer or SetSignerId
 * and the extensions through SetSignatureAlgorithm, then call Build. Build() returns the request
 * unsigned, while the overloads that take an algorithm name turn it into an object identifier with
 * bgh.oni and pass it to GenerateSignedData. That method signs the DER-encoded TbsRequest and can
 * attach certificates.
 */
using System;
using System.Collections;
using System.IO;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Ocsp;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Ocsp;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Security.Certificates;

public sealed partial class CmsSignatureBuilder
{
    /// <summary>
    /// Queued AttributeEntry objects, kept in the order they were added and turned into the request
    /// list at build time; nothing ever removes them, so later builds repeat earlier entries.
    /// </summary>
    private IList signedAttrList = new ArrayList();
    /// <summary>
    /// Requestor name written into the TbsRequest; it may stay null for an unsigned request, but a
    /// signed build throws without it.
    /// </summary>
    private GeneralName signerId;
    /// <summary>
    /// Despite its name, this is passed to TbsRequest as the request-level extensions; it is never
    /// used to choose the signing algorithm.
    /// </summary>
    private X509Extensions signatureAlgorithm;

    public CmsSignatureBuilder()
    {
    }

    public void AddAttribute(CertificateID attribute)
    {
        this.signedAttrList.Add(new AttributeEntry(attribute, null));
    }

    public void AddAttribute(CertificateID attribute, X509Extensions parameters)
    {
        this.signedAttrList.Add(new AttributeEntry(attribute, parameters));
    }

    /// <summary>
    /// Tag 4 is the directoryName choice of an X.509 GeneralName, so the issuer is stored as a
    /// directory name and replaces any earlier SetSignerId value.
    /// </summary>
    public void SetIssuer(Org.BouncyCastle.Asn1.X509.X509Name issuer)
    {
        try
        {
            this.signerId = new GeneralName(4, issuer);
        }
        catch (Exception message)
        {
            throw new ArgumentException(ResourceKeys.ekk(766218595), message);
        }
    }

    public void SetSignerId(GeneralName id)
    {
        this.signerId = id;
    }

    public void SetSignatureAlgorithm(X509Extensions algorithm)
    {
        this.signatureAlgorithm = algorithm;
    }

    /// <summary>
    /// A null algorithm yields an unsigned request whose signature part is null; otherwise the
    /// signature covers the exact DER bytes of the TbsRequest built here, so the fields must not
    /// change between encoding and signing.
    /// </summary>
    private OcspReq GenerateSignedData(DerObjectIdentifier algorithm, AsymmetricKeyParameter privateKey, Org.BouncyCastle.X509.X509Certificate[] certificates, SecureRandom random)
    {
        Asn1EncodableVector attributeVector = new Asn1EncodableVector();

        // An entry whose conversion fails aborts the whole build with an OcspException that wraps
        // the cause.
        foreach (AttributeEntry entry in signedAttrList)
        {
            try
            {
                attributeVector.Add(entry.onl());
            }
            catch (Exception e)
            {
                throw new OcspException(ResourceKeys.ekk(766218819), e);
            }
        }

        // The requestor name and extensions are read at build time, so setters called after a
        // Build affect only later builds.
        TbsRequest attributes = new TbsRequest(this.signerId, new DerSequence(attributeVector), this.signatureAlgorithm);

        ISigner mechanism = null;
        Signature sig = null;

        if (algorithm != null)
        {
            // This check runs only on the signing path, before any key use.
            if (this.signerId == null)
            {
                throw new OcspException(ResourceKeys.ekk(766218501));
            }
            try
            {
                mechanism = SignerUtilities.GetSigner(algorithm.Id);
                // With a SecureRandom the key is wrapped in ParametersWithRandom; otherwise the
                // signer is initialised with the bare key.
                if (random != null)
                {
                    mechanism.Init(true, new ParametersWithRandom(privateKey, random));
                }
                else
                {
                    mechanism.Init(true, privateKey);
                }
            }
            catch (Exception exception4)
            {
                throw new OcspException(ResourceKeys.ekk(766218848) + exception4, exception4);
            }

            DerBitString digestInfo = null;
            byte[] bytes;
            try
            {
                // The same encoded bytes fed to the signer here are the ones embedded in the
                // request, so a verifier hashing the TbsRequest sees identical input.
                bytes = attributes.GetEncoded();
                mechanism.BlockUpdate(bytes, 0, bytes.Length);
                digestInfo = new DerBitString(mechanism.GenerateSignature());
            }
            catch (Exception exception5)
            {
                throw new OcspException(ResourceKeys.ekk(766218765) + exception5, exception5);
            }
            // The algorithm identifier carries an explicit ASN.1 NULL as its parameters.
            AlgorithmIdentifier isan = new AlgorithmIdentifier(algorithm, DerNull.Instance);

            // A null or empty certificate array leaves the certificates field out of the
            // signature.
            if (certificates != null && certificates.Length > 0)
            {
                Asn1EncodableVector v = new Asn1EncodableVector();
                try
                {
                    for (int i = 0; i != certificates.Length; i++)
                    {
                        // Each certificate is re-read from its DER encoding as an
                        // X509CertificateStructure so it can go into the ASN.1 sequence.
                        v.Add(Org.BouncyCastle.Asn1.X509.X509CertificateStructure.GetInstance(Asn1Object.FromByteArray(certificates[i].GetEncoded())));
                    }
                }
                catch (IOException exception2)
                {
                    throw new OcspException(ResourceKeys.ekk(766006931), exception2);
                }
                catch (CertificateEncodingException exception3)
                {
                    throw new OcspException(ResourceKeys.ekk(766007036), exception3);
                }
                sig = new Signature(isan, digestInfo, new DerSequence(v));
            }
            else
            {
                sig = new Signature(isan, digestInfo);
            }
        }

        return new OcspReq(new OcspRequest(attributes, sig));
    }

    public OcspReq Build()
    {
        return GenerateSignedData(null, null, null, null);
    }

    public OcspReq Build(string algorithm, AsymmetricKeyParameter privateKey, Org.BouncyCastle.X509.X509Certificate[] certificates)
    {
        return Build(algorithm, privateKey, certificates, null);
    }

    /// <summary>
    /// A null name fails at once with ArgumentException.
    /// </summary>
    public OcspReq Build(string algorithm, AsymmetricKeyParameter privateKey, Org.BouncyCastle.X509.X509Certificate[] certificates, SecureRandom random)
    {
        if (algorithm == null)
        {
            throw new ArgumentException(ResourceKeys.ekk(766218805));
        }
        try
        {
            DerObjectIdentifier objectIdentifier = bgh.oni(algorithm);
            return this.GenerateSignedData(objectIdentifier, privateKey, certificates, random);
        }
        catch (ArgumentException)
        {
            throw new ArgumentException(ResourceKeys.ekk(766218553) + algorithm);
        }
    }

    public IEnumerable GetSupportedAlgorithms()
    {
        return bgh.oni();
    }

    private sealed partial class AttributeEntry
    {
        /// <summary>
        /// The CertificateID that identifies one certificate in the request.
        /// </summary>
        internal CertificateID Attribute;
        /// <summary>
        /// Per-entry extensions; null when the one-argument AddAttribute was used.
        /// </summary>
        internal X509Extensions Parameters;

        public AttributeEntry(CertificateID attribute, X509Extensions parameters)
        {
            this.Attribute = attribute;
            this.Parameters = parameters;
        }
    }
}

using System;
using System.Collections;
using System.IO;
using Org.BouncyCastle.Asn1;

public sealed partial class CmsSignatureBuilder
{
    /// <summary>
    /// Attributes are encoded in the order they were added.
    /// </summary>
    private IList signedAttrList = yd.rat();
    private bmk signerId;
    private amp signatureAlgorithm;

    public CmsSignatureBuilder()
    {
    }

    public void AddAttribute(bas attribute)
    {
        this.signedAttrList.Add(new AttributeEntry(attribute, null));
    }

    public void AddAttribute(bas attribute, amp parameters)
    {
        this.signedAttrList.Add(new AttributeEntry(attribute, parameters));
    }

    public void SetIssuer(Org.BouncyCastle.Asn1.X509.X509Name issuer)
    {
        try
        {
            this.signerId = new bmk(4, issuer);
        }
        catch (Exception message)
        {
            throw new ArgumentException(ResourceKeys.ekk(766218595), message);
        }
    }

    public void SetSignerId(bmk id)
    {
        this.signerId = id;
    }

    public void SetSignatureAlgorithm(amp algorithm)
    {
        this.signatureAlgorithm = algorithm;
    }

    /// <summary>
    /// With a null algorithm only the attribute structure is produced and the signature part stays
    /// null; Build() takes that path. signerId is required only when signing.
    /// </summary>
    private bfz GenerateSignedData(DerObjectIdentifier algorithm, bni privateKey, Org.BouncyCastle.X509.X509Certificate[] certificates, auy random)
    {
        apo attributeVector = new apo();

        foreach (AttributeEntry entry in signedAttrList)
        {
            try
            {
                // One attribute that fails to convert aborts the whole build, with the cause kept
                // as the inner exception.
                attributeVector.lko(entry.onl());
            }
            catch (Exception e)
            {
                throw new bfx(ResourceKeys.ekk(766218819), e);
            }
        }

        ii attributes = new ii(this.signerId, new ft(attributeVector), this.signatureAlgorithm);

        aau mechanism = null;
        ie sig = null;

        if (algorithm != null)
        {
            if (this.signerId == null)
            {
                throw new bfx(ResourceKeys.ekk(766218501));
            }
            try
            {
                mechanism = azl.scy(algorithm.Id);
                // When random is supplied it is passed together with the key; otherwise the key is
                // used alone.
                if (random != null)
                {
                    mechanism.iwi(true, new abu(privateKey, random));
                }
                else
                {
                    mechanism.iwi(true, privateKey);
                }
            }
            catch (Exception exception4)
            {
                throw new bfx(ResourceKeys.ekk(766218848) + exception4, exception4);
            }

            fu digestInfo = null;
            byte[] bytes;
            try
            {
                // The signed input is the encoding of the attribute structure built above, so
                // attribute order changes the signed bytes.
                bytes = attributes.GetEncoded();
                mechanism.iwi(bytes, 0, bytes.Length);
                digestInfo = new fu(mechanism.iwi());
            }
            catch (Exception exception5)
            {
                throw new bfx(ResourceKeys.ekk(766218765) + exception5, exception5);
            }
            id isan = new id(algorithm, bft.oln);

            // A null or empty certificate array yields a result without a certificate set.
            if (certificates != null && certificates.Length > 0)
            {
                apo v = new apo();
                try
                {
                    // Certificates are re-encoded one at a time in array order, and that order is
                    // kept in the output.
                    for (int i = 0; i != certificates.Length; i++)
                    {
                        v.lko(Org.BouncyCastle.Asn1.X509.X509CertificateStructure.GetInstance(apy.lmb(certificates[i].GetEncoded())));
                    }
                }
                catch (IOException exception2)
                {
                    throw new bfx(ResourceKeys.ekk(766006931), exception2);
                }
                catch (aih exception3)
                {
                    throw new bfx(ResourceKeys.ekk(766007036), exception3);
                }
                sig = new ie(isan, digestInfo, new ft(v));
            }
            else
            {
                sig = new ie(isan, digestInfo);
            }
        }

        return new bfz(new bmc(attributes, sig));
    }

    public bfz Build()
    {
        return GenerateSignedData(null, null, null, null);
    }

    public bfz Build(string algorithm, bni privateKey, Org.BouncyCastle.X509.X509Certificate[] certificates)
    {
        return Build(algorithm, privateKey, certificates, null);
    }

    /// <summary>
    /// A null name is rejected up front. An ArgumentException from the name lookup or from
    /// generation is replaced by one naming the algorithm, without the original as inner exception.
    /// </summary>
    public bfz Build(string algorithm, bni privateKey, Org.BouncyCastle.X509.X509Certificate[] certificates, auy random)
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
        internal bas Attribute;
        internal amp Parameters;

        public AttributeEntry(bas attribute, amp parameters)
        {
            this.Attribute = attribute;
            this.Parameters = parameters;
        }
    }
}

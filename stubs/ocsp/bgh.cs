// Stand-in for BouncyCastle's internal table of OCSP signature algorithms (a name to its OID, and
// the names known). It hands on to BouncyCastle's public SignerUtilities.
using System;
using System.Collections;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Security;

internal static class bgh
{
    internal static DerObjectIdentifier oni(string algorithmName)
    {
        DerObjectIdentifier oid = SignerUtilities.GetObjectIdentifier(algorithmName);
        if (oid == null)
        {
            throw new ArgumentException("unknown signature algorithm: " + algorithmName);
        }
        return oid;
    }

    internal static IEnumerable oni()
    {
        return SignerUtilities.Algorithms;
    }
}

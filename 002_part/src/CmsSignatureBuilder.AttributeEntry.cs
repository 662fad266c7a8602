using Org.BouncyCastle.Asn1.Ocsp;

public sealed partial class CmsSignatureBuilder
{
    private sealed partial class AttributeEntry
    {
        /// <summary>
        /// The entry as one OCSP request: its certificate id with its extensions, if any.
        /// </summary>
        public Request onl()
        {
            return new Request(Attribute.ToAsn1Object(), Parameters);
        }
    }
}

using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Asn1.Ocsp;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Ocsp;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Part.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// The RSA pair is not the certificate's key. The certificate only feeds certificate IDs
        /// and the embedded chain, while signing and verifying use the pair.
        /// </summary>
        static (AsymmetricCipherKeyPair Keys, X509Certificate Certificate) MakeIssuer()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
            X509Certificate certificate = new X509CertificateParser().ReadCertificate(PartRun.MakeCertificate("CN=Lab CA").RawData);
            return (keys, certificate);
        }

        [Fact]
        public void CmsSignatureBuilderMakesUnsignedAndSignedOcspRequests()
        {
            var (keys, certificate) = MakeIssuer();
            // Serial 42 is chosen so the request list can be checked for it later.
            var id = new CertificateID(CertificateID.DigestSha1, certificate, BigInteger.ValueOf(42));
            var builder = new CmsSignatureBuilder();
            builder.AddAttribute(id);

            // Build() without arguments must produce an unsigned request.
            OcspReq unsigned = new OcspReq(builder.Build().GetEncoded());
            Assert.False(unsigned.IsSigned);
            Assert.Equal(BigInteger.ValueOf(42), Assert.Single(unsigned.GetRequestList()).GetCertID().SerialNumber);

            builder.SetIssuer(certificate.SubjectDN);
            OcspReq signed = new OcspReq(builder.Build("SHA256WITHRSA", keys.Private, new[] { certificate }).GetEncoded());
            Assert.True(signed.IsSigned);
            // 1.2.840.113549.1.1.11 is sha256WithRSAEncryption, the OID for "SHA256WITHRSA".
            Assert.Equal(PkcsObjectIdentifiersSha256Rsa, signed.SignatureAlgOid);
            // The certificate array passed to Build is embedded in the request unchanged.
            Assert.Equal(certificate, Assert.Single(signed.GetCertificates().EnumerateMatches(null)));
            Assert.True(signed.Verify(keys.Public));
            Assert.Equal(id.SerialNumber, Assert.Single(signed.GetRequestList()).GetCertID().SerialNumber);

            // An unknown algorithm name gives an ArgumentException whose message ends with that
            // name, even with a null certificate array.
            var error = Assert.Throws<ArgumentException>(() => builder.Build("NOSUCHALG", keys.Private, null));
            Assert.EndsWith("NOSUCHALG", error.Message);
        }

        const string PkcsObjectIdentifiersSha256Rsa = "1.2.840.113549.1.1.11";

        [Fact]
        public void SignerInfoFactoryWrapsBasicResponsesOnly()
        {
            var factory = new SignerInfoFactory();
            // A status other than Successful with a null object gives a response with no body.
            OcspResp statusOnly = factory.CreateSignerInfo(OcspRespStatus.TryLater, null);
            Assert.Equal(OcspRespStatus.TryLater, statusOnly.Status);
            Assert.Null(statusOnly.GetResponseObject());

            var (keys, certificate) = MakeIssuer();
            var generator = new BasicOcspRespGenerator(keys.Public);
            generator.AddResponse(new CertificateID(CertificateID.DigestSha1, certificate, BigInteger.One), CertificateStatus.Good);
            BasicOcspResp basic = generator.Generate("SHA256WITHRSA", keys.Private, null, DateTime.UtcNow);
            // Parsing the encoded bytes again proves the wrapped basic response survives byte for
            // byte.
            OcspResp wrapped = new OcspResp(factory.CreateSignerInfo(OcspRespStatus.Successful, basic).GetEncoded());
            Assert.Equal(OcspRespStatus.Successful, wrapped.Status);
            Assert.Equal(basic.GetEncoded(), ((BasicOcspResp)wrapped.GetResponseObject()).GetEncoded());

            // An object that is not a BasicOcspResp throws OcspException.
            Assert.Throws<OcspException>(() => factory.CreateSignerInfo(0, "not a response"));
        }

        [Fact]
        public void SideBySideCellPlacesTwoBarcodesWithSpacing()
        {
            var ean = new BarcodeEan { CodeType = Barcode.EAN13, Code = "4006381333931" };
            var supplement = new BarcodeEan { CodeType = Barcode.SUPP5, Code = "52495" };
            var cell = new SideBySideCell(ean, supplement);
            // The cell's width is both barcode widths plus a fixed gap of 8, compared to 3
            // decimals.
            Assert.Equal(ean.BarcodeSize.Width + supplement.BarcodeSize.Width + 8F, cell.BarcodeSize.Width, 3);

            using var stream = new MemoryStream();
            var document = new Document();
            PdfWriter writer = PdfWriter.GetInstance(document, stream);
            document.Open();
            Rectangle placed = cell.PlaceBarcode(writer.DirectContent, null, null);
            document.Close();
            Assert.Equal(cell.BarcodeSize.Width, placed.Width, 3);
            // The bars of both codes are drawn as filled rectangles, the supplement's moved right.
            string content = System.Text.Encoding.ASCII.GetString(new PdfReader(stream.ToArray()).GetPageContent(1));
            Assert.Contains(" re", content);
            // The supplement's offset is formatted as the content stream writes it. For example,
            // an EAN width of 100 gives "1 0 0 1 108".
            Assert.Contains("1 0 0 1 " + (ean.BarcodeSize.Width + 8F).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture), content);

            // The cell cannot be drawn as a System.Drawing image.
            Assert.Throws<InvalidOperationException>(() => cell.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White));
        }
    }
}

using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using iTextSharp.text.pdf;
using Xunit;

namespace Part.Tests
{
    // Option names are the hidden-string stand-in's key numbers (see README).
    public class CommandTests
    {
        const string Input = "766191663", Output = "766187481", CertFile = "766187499", CertPassword = "766187436";
        const string Sign = "766187205", Encrypt = "766187209", Visible = "766187245", Verbose = "766187224";
        const string Owner = "766191664", User = "766187469", Type = "766187183", ErrorFile = "766187420";
        const string Thumbprint = "766187394", StoreName = "766187141", StoreLocation = "766187154";
        const string Left = "766187377", Bottom = "766187264", Right = "766187283", Top = "766187298", Page = "766187317";
        const string Printing = "766191740", Copy = "766191750";
        const string Aes128 = "766187080";

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder and its
        /// in.pdf, signer.pfx and out.pdf never collide with another test's.
        /// </summary>
        readonly string folder = PartRun.NewFolder();
        string OutPath => Path.Combine(folder, "out.pdf");

        /// <summary>
        /// Every signing run needs the same four parts: the input PDF, the output path, Sign, and a
        /// fresh PFX with its password. Extra options go after them, so a test passes only what it
        /// checks.
        /// </summary>
        string[] SignArgs(params string[] more)
        {
            string[] basic = { Input, PartRun.MakePdf(folder), Output, OutPath, Sign, CertFile, PartRun.MakePfx(folder), CertPassword, PartRun.PfxPassword };
            string[] all = new string[basic.Length + more.Length];
            basic.CopyTo(all, 0);
            more.CopyTo(all, basic.Length);
            return all;
        }

        [Fact]
        public void NoArgumentsOrHelpPrintTitleAndUsage()
        {
            // Both the empty argument list and the second list must exit with 0 and print the same
            // title and usage text.
            foreach (string[] args in new[] { new string[0], new[] { "766191836", Input } })
            {
                var (code, output) = PartRun.Run(args);
                Assert.Equal(0, code);
                Assert.StartsWith("766191921", output);
                Assert.Contains("766186958", output);
                Assert.Contains("766188379", output);
            }
        }

        [Fact]
        public void SignsWithPfxOverTheWholeDocument()
        {
            // The reason and location are read back from the PKCS#7 object, but the contact info
            // is read from the signature dictionary. The name must be the subject that
            // MakeCertificate uses by default.
            var (code, output) = PartRun.Run(SignArgs("766187448", "Checked", "766187350", "Cairo", "766187365", "lab@example.org"));
            Assert.True(code == 0, output);
            using var reader = new PdfReader(OutPath);
            var (fields, name, pkcs7) = PartRun.ReadSignature(reader);
            PdfDictionary dictionary = fields.GetSignatureDictionary(name);
            // Adobe.PPKMS with adbe.pkcs7.sha1 fixes the signature format the tool writes.
            Assert.Equal(PdfName.AdobePpkms, dictionary.GetAsName(PdfName.Filter));
            Assert.Equal(PdfName.AdbePkcs7Sha1, dictionary.GetAsName(PdfName.Subfilter));
            Assert.Equal("CN=Lab Signer, O=Lab", dictionary.GetAsString(PdfName.Name).ToUnicodeString());
            Assert.Equal("Checked", pkcs7.Reason);
            Assert.Equal("Cairo", pkcs7.Location);
            Assert.Equal("lab@example.org", dictionary.GetAsString(PdfName.Contactinfo).ToUnicodeString());
        }

        [Fact]
        public void VisibleSignatureTakesItsRectangleAndPage()
        {
            var (code, output) = PartRun.Run(SignArgs(Visible, Left, "100", Bottom, "200", Right, "300", Top, "260", Page, "2"));
            Assert.True(code == 0, output);
            using var reader = new PdfReader(OutPath);
            var (fields, name, _) = PartRun.ReadSignature(reader);
            // GetFieldPositions gives the page first, then llx, lly, urx and ury. So { 2, 100,
            // 200, 300, 260 } means page 2, from (100,200) to (300,260).
            Assert.Equal(new float[] { 2, 100, 200, 300, 260 }, fields.GetFieldPositions(name));
        }

        [Fact]
        public void VisibleSignatureFallsBackToTheDefaultBoxOnPageOne()
        {
            // A coordinate missing replaces all four; page 0, or a page that is not a number, means page 1.
            foreach (string page in new[] { "0", "x" })
            {
                var (code, output) = PartRun.Run(SignArgs(Visible, Left, "100", Bottom, "200", Right, "300", Page, page));
                Assert.True(code == 0, output);
                using var reader = new PdfReader(OutPath);
                var (fields, name, _) = PartRun.ReadSignature(reader);
                // Page 1, from (10,10) to (150,50): the default box wins even though three of the
                // four coordinates were given.
                Assert.Equal(new float[] { 1, 10, 10, 150, 50 }, fields.GetFieldPositions(name));
            }
        }

        [Fact]
        public void SignsWithACertificateFromTheStoreFoundByAPastedThumbprint()
        {
            X509Certificate2 certificate = PartRun.MakeCertificate("CN=Store Signer");
            using var store = new X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
            try
            {
                // Upper case, colons and spaces are cleaned away before the lookup.
                string thumbprint = string.Join(": ", certificate.Thumbprint.ToUpperInvariant().ToCharArray());
                // A thumbprint starting "3F0A" is pasted as "3: F: 0: A...", so the lookup must
                // drop both the colons and the spaces.
                var (code, output) = PartRun.Run(Input, PartRun.MakePdf(folder), Output, OutPath, Sign,
                    Thumbprint, thumbprint, StoreName, "766188247", StoreLocation, "766188211");
                Assert.True(code == 0, output);
                using var reader = new PdfReader(OutPath);
                var (fields, name, _) = PartRun.ReadSignature(reader);
                Assert.Equal("CN=Store Signer", fields.GetSignatureDictionary(name).GetAsString(PdfName.Name).ToUnicodeString());
            }
            finally
            {
                // The finally block removes the certificate even when an assertion fails, so the
                // CurrentUser store is left as it was found.
                store.Remove(certificate);
            }
        }

        [Theory]
        [InlineData("nostore", "766188211", "766188182")]
        [InlineData("766188247", "nowhere", "766188124")]
        [InlineData("766188247", "766188211", "766188046")]
        public void StoreLookupFailuresEndWithTheirMessage(string storeName, string location, string message)
        {
            // The third row uses the same store name and location as the passing store test, so
            // only the unmatched thumbprint "00ff00ff" can make it fail.
            var (code, output) = PartRun.Run(Input, PartRun.MakePdf(folder), Output, OutPath, Sign,
                Thumbprint, "00ff00ff", StoreName, storeName, StoreLocation, location);
            Assert.Equal(1, code);
            Assert.Contains(message, output);
        }

        [Fact]
        public void SignsAndEncryptsInOneRun()
        {
            // The type value is padded with spaces, so it must be trimmed before matching.
            // Printing and Copy take no value after them.
            var (code, output) = PartRun.Run(SignArgs(Owner, "owner", User, "user", Type, " " + Aes128 + " ", Printing, Copy));
            Assert.True(code == 0, output);
            // Opening without a password must fail, which proves a user password was set. The
            // owner password then opens the file.
            Assert.Throws<BadPasswordException>(() => new PdfReader(OutPath));
            using var reader = new PdfReader(OutPath, Encoding.ASCII.GetBytes("owner"));
            Assert.True(reader.IsEncrypted());
            // Printing sets both print bits (4 and 2048); copy is 16.
            Assert.Equal(2068, reader.Permissions & 0xF3C);
            // The signature must still cover the whole file and verify after encryption.
            PartRun.ReadSignature(reader);
        }

        [Fact]
        public void EncryptsOnlyWithUserAndOwnerPasswords()
        {
            var (code, output) = PartRun.Run(Input, PartRun.MakePdf(folder), Output, OutPath, Encrypt,
                Owner, "owner", User, "user", Type, Aes128, "766191625", "766191705");
            Assert.True(code == 0, output);
            using var reader = new PdfReader(OutPath, Encoding.ASCII.GetBytes("user"));
            Assert.True(reader.IsEncrypted());
            // Screen readers 512, modify contents 8.
            Assert.Equal(520, reader.Permissions & 0xF3C);
            // Encrypt alone must add no signature field.
            Assert.Empty(reader.AcroFields.GetSignatureNames());
        }

        [Fact]
        public void AnUnknownEncryptionTypeMeansNone()
        {
            // An unrecognised type with an owner password still exits with 0 and yields a signed
            // file with no encryption.
            var (code, output) = PartRun.Run(SignArgs(Owner, "owner", Type, "rot13"));
            Assert.True(code == 0, output);
            using var reader = new PdfReader(OutPath);
            Assert.False(reader.IsEncrypted());
            PartRun.ReadSignature(reader);
        }

        [Fact]
        public void EveryBadOptionIsReportedAtOnceWithNothingWritten()
        {
            // The missing input file and CertPassword left without a value must both be reported
            // in one run. Verbose adds the stack trace, and no output file may be created.
            var (code, output) = PartRun.Run(Input, Path.Combine(folder, "missing.pdf"), Sign, Output, OutPath, Verbose, CertPassword);
            Assert.Equal(1, code);
            Assert.Contains("766183288", output);
            Assert.Contains("766183184", output);
            Assert.Contains("at Program.Main", output);
            Assert.False(File.Exists(OutPath));
        }

        [Fact]
        public void SigningWithoutACertificateFailsWithoutTheStackTraceUnlessVerbose()
        {
            // Sign with no PFX and no thumbprint exits with 1. Without Verbose, no stack trace is
            // printed.
            var (code, output) = PartRun.Run(Input, PartRun.MakePdf(folder), Output, OutPath, Sign);
            Assert.Equal(1, code);
            Assert.Contains("766187895", output);
            Assert.DoesNotContain("at Program", output);
        }

        [Fact]
        public void TheErrorFileIsTriedAndItsOwnFailureReported()
        {
            // The stand-in's XML template is a key number, not XML, so the write fails and says so.
            string errorFile = Path.Combine(folder, "error.xml");
            // ErrorFile is followed by Input, which has no value. The failed write must leave no
            // file behind.
            var (code, output) = PartRun.Run(ErrorFile, errorFile, Input);
            Assert.Equal(1, code);
            Assert.Contains("766183271", output);
            Assert.Contains("766187032", output);
            Assert.False(File.Exists(errorFile));
        }

        [Fact]
        public void ABase64ArgumentIsReadAsItsText()
        {
            string reason = "Base64 reason";
            // The text is UTF-16LE (Encoding.Unicode) before base64, so the tool must decode it as
            // UTF-16 for Reason to match exactly.
            string encoded = "766191904" + ":" + Convert.ToBase64String(Encoding.Unicode.GetBytes(reason));
            var (code, output) = PartRun.Run(SignArgs("766187448", encoded));
            Assert.True(code == 0, output);
            using var reader = new PdfReader(OutPath);
            Assert.Equal(reason, PartRun.ReadSignature(reader).Pkcs7.Reason);
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace Part.Tests
{
    /// <summary>Runs Part.dll as users do and makes its inputs: a PDF and a self-signed PFX.</summary>
    internal static class PartRun
    {
        public const string PfxPassword = "secret";

        /// <summary>
        /// Part.dll runs from the test output folder under dotnet. The result is the exit code and
        /// stdout, followed by stderr.
        /// </summary>
        public static (int Code, string Output) Run(params string[] args)
        {
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Part.dll"));
            foreach (string arg in args) info.ArgumentList.Add(arg);
            using Process process = Process.Start(info);
            // stderr is drained asynchronously while stdout is read. Reading both in turn can
            // deadlock once the child fills the stderr pipe.
            var error = process.StandardError.ReadToEndAsync();
            string output = process.StandardOutput.ReadToEnd();
            // After two minutes the process is killed and the test fails instead of hanging.
            if (!process.WaitForExit(120000)) { process.Kill(); throw new TimeoutException(); }
            return (process.ExitCode, output + error.Result);
        }

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every call gets a new folder.
            string folder = Path.Combine(Path.GetTempPath(), "part-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Two pages by default, so a visible signature can ask for page 2.
        /// </summary>
        public static string MakePdf(string folder, int pages = 2)
        {
            string path = Path.Combine(folder, "in.pdf");
            using (var stream = new FileStream(path, FileMode.Create))
            {
                var document = new Document(PageSize.A4);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                for (int i = 1; i <= pages; i++)
                {
                    // A new page is started only before pages after the first, giving exactly the
                    // requested count.
                    if (i > 1) document.NewPage();
                    document.Add(new Paragraph("Page " + i));
                }
                document.Close();
            }
            return path;
        }

        public static X509Certificate2 MakeCertificate(string subject = "CN=Lab Signer, O=Lab")
        {
            using RSA rsa = RSA.Create(2048);
            var request = new CertificateRequest(subject, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            // Starting the validity a day back keeps small clock differences from making the
            // certificate not yet valid.
            X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            // The PFX round trip with Exportable lets MakePfx export the private key again.
            return new X509Certificate2(certificate.Export(X509ContentType.Pfx, PfxPassword), PfxPassword, X509KeyStorageFlags.Exportable);
        }

        public static string MakePfx(string folder, X509Certificate2 certificate = null)
        {
            string path = Path.Combine(folder, "signer.pfx");
            // The same PfxPassword that SignArgs passes to the tool.
            File.WriteAllBytes(path, (certificate ?? MakeCertificate()).Export(X509ContentType.Pfx, PfxPassword));
            return path;
        }

        /// <summary>The one signature of the file, checked over the whole document.</summary>
        public static (AcroFields Fields, string Name, PdfPkcs7 Pkcs7) ReadSignature(PdfReader reader)
        {
            AcroFields fields = reader.AcroFields;
            // Exactly one signature is allowed. A second one fails here.
            string name = Assert.Single(fields.GetSignatureNames());
            Assert.True(fields.SignatureCoversWholeDocument(name));
            PdfPkcs7 pkcs7 = fields.VerifySignature(name);
            Assert.True(pkcs7.Verify());
            return (fields, name, pkcs7);
        }
    }
}

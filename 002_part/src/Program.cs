/*
 * Command-line tool that reads a PDF file and either signs it or encrypts it with iTextSharp. Main
 * turns the arguments into local settings through CommandLineParser, collects every parse error
 * into one exception, then opens the input and output and hands off to GenerateSignature or
 * PdfEncryptor.Encrypt. GenerateSignature loads a certificate from a Windows store or a file,
 * reserves room for the signature, hashes the signed byte ranges with SHA-1, has
 * CreateContentSignature wrap that digest in CMS, and writes the result into the reserved space.
 * Exceptions reach Main's catch, which prints them and can also write an XML error file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

using iTextSharp.text.pdf;
using Org.BouncyCastle.Crypto;
using System.util;

internal sealed class Program
{
    public Program()
    {
    }

    /// <summary>
    /// Returns 0 after showing usage or after a completed run and 1 after any exception. verbose
    /// and errorFile are declared outside the try so the catch block can use whatever the argument
    /// loop had already set.
    /// </summary>
    private static int Main(string[] args)
    {
        bool verbose = false;
        string errorFile = null;
        try
        {
            Console.ForegroundColor = ConsoleColor.White;
            Console.WriteLine(ResourceKeys.ekk(766191921), new object[]{
                AssemblyInfo.GetTitle(), AssemblyInfo.GetCopyright(), AssemblyInfo.GetCompany(),
                System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()});
            Console.WriteLine(string.Empty);
            Console.ForegroundColor = ConsoleColor.Gray;
            if (args.Length == 0)
            {
                Usage();
                return 0;
            }
            if (args.Length > 0)
            {
                // Only the first argument is compared with the three help switches, and the
                // comparison is exact, without the upper-casing the option readers apply.
                if (((args[0] == ResourceKeys.ekk(766191831)) || (args[0] == ResourceKeys.ekk(766191836))) || (args[0] == ResourceKeys.ekk(766191844)))
                {
                    Usage();
                    return 0;
                }
                string inputFile = null;
                string outputFile = null;
                string certFile = null;
                string certPassword = null;
                string serialNumber = null;
                string storeName = null;
                string storeLocation = null;
                string reason = null;
                string location = null;
                string contact = null;
                string ownerPassword = null;
                string userPassword = null;
                bool visible = false;
                bool sign = false;
                bool encrypt = false;
                float? left = null;
                float? bottom = null;
                float? right = null;
                float? top = null;
                int? page = null;
                string encryptionType = null;
                bool allowAssembly = false;
                bool allowCopy = false;
                bool allowDegradedPrinting = false;
                bool allowFillIn = false;
                bool allowModifyAnnotations = false;
                bool allowModifyContents = false;
                bool allowPrinting = false;
                bool allowScreenReaders = false;
                // Collects the message of every failing option so one run can report them all
                // together.
                StringBuilder builder = new StringBuilder();
                // Each pass offers the token to every reader in turn, and the first match handles
                // it. Readers that take a value advance num past it, so num++ lands on the next
                // option. Tokens that match nothing are skipped without error.
                for (int num = 0; num < args.Length; num++)
                {
                    // A reader that throws has not advanced num, so its value token is examined on
                    // the next pass as if it were an option.
                    try
                    {
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766191853), ref allowAssembly))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766191750), ref allowCopy))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766191767), ref allowDegradedPrinting))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766191784), ref allowFillIn))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766191687), ref allowModifyAnnotations))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766191705), ref allowModifyContents))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766191740), ref allowPrinting))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766191625), ref allowScreenReaders))
                        {
                            continue;
                        }
                        // The input file must exist when the arguments are parsed, not later when
                        // it is opened.
                        if (CommandLineParser.TryReadFilePath(args, ref num, ResourceKeys.ekk(766191663), ref inputFile, true))
                        {
                            continue;
                        }
                        // Both passwords go through the file-path reader with mustExist false, so
                        // they are only decoded and stored, never checked on disk.
                        if (CommandLineParser.TryReadFilePath(args, ref num, ResourceKeys.ekk(766191664), ref ownerPassword, false))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFilePath(args, ref num, ResourceKeys.ekk(766187469), ref userPassword, false))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFilePath(args, ref num, ResourceKeys.ekk(766187481), ref outputFile, false))
                        {
                            continue;
                        }
                        // The certificate file must also exist at parse time; a store lookup by
                        // serialNumber needs no file.
                        if (CommandLineParser.TryReadFilePath(args, ref num, ResourceKeys.ekk(766187499), ref certFile, true))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadString(args, ref num, ResourceKeys.ekk(766187394), ref serialNumber))
                        {
                            continue;
                        }
                        // Parse errors are thrown only after the loop ends, so an error-file
                        // option anywhere on the line is already set when the catch block writes
                        // the report.
                        if (CommandLineParser.TryReadFilePath(args, ref num, ResourceKeys.ekk(766187420), ref errorFile, false))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadString(args, ref num, ResourceKeys.ekk(766187436), ref certPassword))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadString(args, ref num, ResourceKeys.ekk(766187448), ref reason))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadString(args, ref num, ResourceKeys.ekk(766187350), ref location))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadString(args, ref num, ResourceKeys.ekk(766187365), ref contact))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFloat(args, ref num, ResourceKeys.ekk(766187377), ref left))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFloat(args, ref num, ResourceKeys.ekk(766187264), ref bottom))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFloat(args, ref num, ResourceKeys.ekk(766187283), ref right))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFloat(args, ref num, ResourceKeys.ekk(766187298), ref top))
                        {
                            continue;
                        }
                        // The int overload truncates the parsed float, so 2.7 gives page 2.
                        if (CommandLineParser.TryReadFloat(args, ref num, ResourceKeys.ekk(766187317), ref page))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766187205), ref sign))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766187209), ref encrypt))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766187224), ref verbose))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadFlag(args, ref num, ResourceKeys.ekk(766187245), ref visible))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadString(args, ref num, ResourceKeys.ekk(766187141), ref storeName))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadString(args, ref num, ResourceKeys.ekk(766187154), ref storeLocation))
                        {
                            continue;
                        }
                        if (CommandLineParser.TryReadString(args, ref num, ResourceKeys.ekk(766187183), ref encryptionType))
                        {
                            continue;
                        }
                    }
                    catch (Exception exception1)
                    {
                        builder.AppendLine(exception1.Message);
                    }
                }
                // All collected messages become a single exception, one per line, which the outer
                // catch prints.
                if (builder.Length > 0)
                {
                    throw new Exception(builder.ToString());
                }
                // -1 means no encryption type was chosen; a type string that matches none of the
                // four names also leaves -1, without an error.
                int encryption = -1;

                if (!string.IsNullOrEmpty(encryptionType))
                {
                    // The type is lower-cased and trimmed before the comparison, so letter case
                    // and surrounding spaces do not matter.
                    string type = encryptionType.ToLower().Trim();
                    if (type == ResourceKeys.ekk(766187197))
                    {
                        encryption = 0;
                    }
                    else if (type == ResourceKeys.ekk(766187074))
                    {
                        encryption = 1;
                    }
                    else if (type == ResourceKeys.ekk(766187080))
                    {
                        encryption = 2;
                    }
                    else if (type == ResourceKeys.ekk(766187101))
                    {
                        encryption = 3;
                    }
                }
                // Bits of the PDF permission flags: 4 low-quality print, 8 modify contents, 16 copy,
                // 32 annotations, 256 form fill-in, 512 accessibility extraction, 1024 assembly,
                // 2048 high-quality print. Printing sets both print bits, 2052. Example: printing plus
                // copy gives 2068; no flags give 0.
                int permissions = (allowAssembly ? 1024 : 0) | (allowDegradedPrinting ? 4 : 0) | (allowFillIn ? 256 : 0) | (allowModifyAnnotations ? 32 : 0) | (allowModifyContents ? 8 : 0) | (allowPrinting ? 2052 : 0) | (allowCopy ? 16 : 0) | (allowScreenReaders ? 512 : 0);
                // Nothing is read or written unless sign or encrypt was given; with neither, the
                // run ends with 0 after parsing. When both are set, only the signing branch runs,
                // and it applies any encryption itself.
                if (sign || encrypt)
                {
                    PdfReader reader;
                    // The owner password is also used to open the input, as ASCII bytes;
                    // Encoding.ASCII turns any non-ASCII character into '?'.
                    if (string.IsNullOrEmpty(ownerPassword))
                    {
                        reader = new PdfReader(inputFile);
                    }
                    else
                    {
                        byte[] password = Encoding.ASCII.GetBytes(ownerPassword);
                        reader = new PdfReader(inputFile, password);
                    }
                    // FileMode.Create replaces an existing output file. A null outputFile makes
                    // the constructor throw, which ends in the catch with exit code 1.
                    FileStream output = new FileStream(outputFile, FileMode.Create, FileAccess.Write);
                    if (sign)
                    {
                        GenerateSignature(reader, output, certFile, certPassword, serialNumber, storeName, storeLocation,
                            reason, location, contact, visible, left, bottom, right, top, page,
                            ownerPassword, userPassword, encryption, permissions, verbose);
                    }
                    else if (encrypt)
                    {
                        // The encryption number, both passwords and the permission bits computed
                        // above go to iTextSharp unchanged.
                        PdfEncryptor.Encrypt(reader, output, encryption, userPassword, ownerPassword, permissions);
                    }
                }
            }
            return 0;
        }
        catch (Exception exception2)
        {
            // The message is printed in red, and the colour is set back to gray afterwards.
            Console.ForegroundColor = ConsoleColor.Red;
            Console.WriteLine();
            Console.WriteLine(exception2.Message.ToString());
            Console.ForegroundColor = ConsoleColor.Gray;
            if (verbose)
            {
                Console.WriteLine(exception2.StackTrace);
            }
            // The XML report is written only when an error file was named; null and empty both
            // skip it.
            if ((errorFile != null) && (errorFile != string.Empty))
            {
                try
                {
                    XmlDocument doc1 = new XmlDocument();
                    // The XML skeleton comes from a resource string. The node found by the XPath
                    // query gets one child element that holds the message, and Save overwrites
                    // errorFile.
                    doc1.LoadXml(ResourceKeys.ekk(766187118));
                    XmlNode node1 = doc1.SelectSingleNode(ResourceKeys.ekk(766187133));
                    node1.AppendChild(doc1.CreateElement(ResourceKeys.ekk(766187021))).InnerText = exception2.Message.ToString();
                    doc1.Save(errorFile);
                }
                catch (Exception exception3)
                {
                    // A failure to write the report is shown in yellow; the exit code stays 1.
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Trace(string.Format(ResourceKeys.ekk(766187032), errorFile));
                    Console.WriteLine(exception3.Message.ToString());
                    Console.ForegroundColor = ConsoleColor.Gray;
                }
            }
            return 1;
        }
    }

    private static void Usage()
    {
        // The whole help text is built first and written with one Console.Write. The empty
        // AppendLine calls insert blank lines between sections.
        StringBuilder builder1 = new StringBuilder(ResourceKeys.ekk(766186958));
        builder1.AppendLine();
        builder1.AppendLine();
        builder1.AppendLine(ResourceKeys.ekk(766186963));
        builder1.AppendLine();
        builder1.AppendLine(ResourceKeys.ekk(766187005));
        builder1.AppendLine(ResourceKeys.ekk(766186905));
        builder1.AppendLine(ResourceKeys.ekk(766186867));
        builder1.AppendLine(ResourceKeys.ekk(766186806));
        builder1.AppendLine(ResourceKeys.ekk(766186738));
        builder1.AppendLine(ResourceKeys.ekk(766186665));
        builder1.AppendLine(ResourceKeys.ekk(766186599));
        builder1.AppendLine(ResourceKeys.ekk(766186508));
        builder1.AppendLine(ResourceKeys.ekk(766186537));
        builder1.AppendLine(ResourceKeys.ekk(766186448));
        builder1.AppendLine(ResourceKeys.ekk(766186371));
        builder1.AppendLine(ResourceKeys.ekk(766186417));
        builder1.AppendLine(ResourceKeys.ekk(766186247));
        builder1.AppendLine(ResourceKeys.ekk(766186190));
        builder1.AppendLine(ResourceKeys.ekk(766186121));
        builder1.AppendLine(ResourceKeys.ekk(766186065));
        builder1.AppendLine(ResourceKeys.ekk(766186009));
        builder1.AppendLine(ResourceKeys.ekk(766185941));
        builder1.AppendLine(ResourceKeys.ekk(766185902));
        builder1.AppendLine(ResourceKeys.ekk(766185821));
        builder1.AppendLine();
        builder1.AppendLine(ResourceKeys.ekk(766185751));
        builder1.AppendLine();
        builder1.AppendLine(ResourceKeys.ekk(766185773));
        builder1.AppendLine(ResourceKeys.ekk(766185680));
        builder1.AppendLine(ResourceKeys.ekk(766185642));
        builder1.AppendLine(ResourceKeys.ekk(766185591));
        builder1.AppendLine(ResourceKeys.ekk(766185523));
        builder1.AppendLine(ResourceKeys.ekk(766189552));
        builder1.AppendLine(ResourceKeys.ekk(766189475));
        builder1.AppendLine(ResourceKeys.ekk(766189398));
        builder1.AppendLine(ResourceKeys.ekk(766189326));
        builder1.AppendLine(ResourceKeys.ekk(766189360));
        builder1.AppendLine(ResourceKeys.ekk(766189300));
        builder1.AppendLine(ResourceKeys.ekk(766189229));
        builder1.AppendLine(ResourceKeys.ekk(766189148));
        builder1.AppendLine();
        builder1.AppendLine(ResourceKeys.ekk(766189065));
        builder1.AppendLine(ResourceKeys.ekk(766189102));
        builder1.AppendLine(ResourceKeys.ekk(766189048));
        builder1.AppendLine();
        builder1.AppendLine(ResourceKeys.ekk(766188979));
        builder1.AppendLine(ResourceKeys.ekk(766188813));
        builder1.AppendLine(ResourceKeys.ekk(766188754));
        builder1.AppendLine();
        builder1.AppendLine(ResourceKeys.ekk(766188707));
        builder1.AppendLine(ResourceKeys.ekk(766188722));
        builder1.AppendLine(ResourceKeys.ekk(766188659));
        builder1.AppendLine();
        // These two resource lines are the same ones appended at the start of the previous block.
        builder1.AppendLine(ResourceKeys.ekk(766188707));
        builder1.AppendLine(ResourceKeys.ekk(766188722));
        builder1.AppendLine(ResourceKeys.ekk(766188482));
        builder1.AppendLine(ResourceKeys.ekk(766188379));
        Console.Write(builder1.ToString());
    }

    /// <summary>
    /// Writes msg to the console followed by a line break.
    /// </summary>
    private static void Trace(string msg)
    {
        Trace(msg, true);
    }

    private static void Trace(string msg, bool newLine)
    {
        Console.Write(msg);
        if (newLine)
        {
            Console.WriteLine();
        }
    }

    /// <summary>
    /// Finds the signing certificate in a Windows certificate store and returns it both as an
    /// X509Certificate2, which keeps the private key used later by CreateContentSignature, and as a
    /// one-element BouncyCastle chain for iTextSharp. privKeyParams is always returned as null.
    /// </summary>
    private static void GetRSAKeyPairFromStore(
        string serialNumber,
        out AsymmetricKeyParameter privKeyParams, out Org.BouncyCastle.X509.X509Certificate[] chain,
        out X509Certificate2 bcCert,
        string storeNameResName, string storeLocationResName)
    {
        StringBuilder builder1 = new StringBuilder();
        // Only hex digits are kept after lower-casing, so separators are dropped: "AB:cd 12"
        // becomes "abcd12".
        char[] chArray1 = serialNumber.ToLower().ToCharArray();
        char[] chArray2 = chArray1;
        int num1 = 0;
        while (num1 < chArray2.Length)
        {
            char ch1 = chArray2[num1];
            if ((ch1 >= '0' && ch1 <= '9') || (ch1 >= 'a' && ch1 <= 'f'))
            {
                builder1.Append(ch1);
            }
            num1++;
        }
        serialNumber = builder1.ToString();

        privKeyParams = null;
        // A null store name is treated as empty, and an empty name selects the personal store My.
        if (storeNameResName == null)
        {
            storeNameResName = string.Empty;
        }
        StoreName name1;
        string storeNameKey = storeNameResName.ToLower();
        if (storeNameKey == ResourceKeys.ekk(766188290))
        {
            name1 = StoreName.AddressBook;
        }
        else if (storeNameKey == ResourceKeys.ekk(766188304))
        {
            name1 = StoreName.AuthRoot;
        }
        else if (storeNameKey == ResourceKeys.ekk(766188323))
        {
            name1 = StoreName.CertificateAuthority;
        }
        else if (storeNameKey == ResourceKeys.ekk(766188230))
        {
            name1 = StoreName.Disallowed;
        }
        else if (storeNameKey == string.Empty || storeNameKey == ResourceKeys.ekk(766188247))
        {
            name1 = StoreName.My;
        }
        else if (storeNameKey == ResourceKeys.ekk(766188252))
        {
            name1 = StoreName.Root;
        }
        else if (storeNameKey == ResourceKeys.ekk(766188259))
        {
            name1 = StoreName.TrustedPeople;
        }
        else if (storeNameKey == ResourceKeys.ekk(766188287))
        {
            name1 = StoreName.TrustedPublisher;
        }
        else
        {
            // An unknown store name throws with the text as the user typed it, not lower-cased.
            throw new Exception(string.Format(ResourceKeys.ekk(766188182), storeNameResName));
        }
        if (storeLocationResName == null)
        {
            storeLocationResName = string.Empty;
        }
        StoreLocation location1;
        string storeLocationKey = storeLocationResName.ToLower();
        // An empty or null location means CurrentUser; only one other name, for LocalMachine, is
        // accepted.
        if (storeLocationKey == string.Empty || storeLocationKey == ResourceKeys.ekk(766188211))
        {
            location1 = StoreLocation.CurrentUser;
        }
        else if (storeLocationKey == ResourceKeys.ekk(766188097))
        {
            location1 = StoreLocation.LocalMachine;
        }
        else
        {
            throw new Exception(string.Format(ResourceKeys.ekk(766188124), storeLocationResName));
        }
        X509Store store1 = new X509Store(name1, location1);
        store1.Open(OpenFlags.ReadOnly);
        // The filtered string is matched against certificate thumbprints. validOnly false also
        // returns expired or untrusted certificates. The store is closed right after the search,
        // and the found objects are used afterwards.
        X509Certificate2Collection certificates1 = store1.Certificates.Find(
            X509FindType.FindByThumbprint, serialNumber, false);
        store1.Close();
        if (certificates1.Count == 0)
        {
            // The error names the cleaned hex string, so the user sees what was actually searched
            // for.
            throw new Exception(string.Format(ResourceKeys.ekk(766188046),
                serialNumber, name1.ToString(), location1.ToString()));
        }
        // Only the first match is used, and the chain holds just this certificate, re-parsed from
        // its DER bytes into the BouncyCastle type.
        bcCert = certificates1[0];
        Org.BouncyCastle.X509.X509CertificateParser parser1 = new Org.BouncyCastle.X509.X509CertificateParser();
        Org.BouncyCastle.X509.X509Certificate[] certificateArray1 = new Org.BouncyCastle.X509.X509Certificate[1];
        certificateArray1[0] = parser1.ReadCertificate(bcCert.RawData);
        chain = certificateArray1;
    }

    /// <summary>
    /// File-based counterpart of GetRSAKeyPairFromStore with the same outputs: the X509Certificate2
    /// keeps the key and privKeyParams stays null.
    /// </summary>
    private static void GetRSAKeyPairFromCert(
        string certPath, string certPass,
        out AsymmetricKeyParameter privKeyParams,
        out Org.BouncyCastle.X509.X509Certificate[] chain,
        out X509Certificate2 bcCert)
    {
        privKeyParams = null;
        // The X509Certificate2 constructor opens the file with the given password; for a PKCS#12
        // file this also loads the private key that CreateContentSignature needs.
        bcCert = new X509Certificate2(
            certPath, certPass);
        Org.BouncyCastle.X509.X509CertificateParser parser1 = new Org.BouncyCastle.X509.X509CertificateParser();
        Org.BouncyCastle.X509.X509Certificate[] certificateArray1 = new Org.BouncyCastle.X509.X509Certificate[1];
        certificateArray1[0] = parser1.ReadCertificate(bcCert.RawData);
        chain = certificateArray1;
    }

    /// <summary>
    /// Signs the document with an externally computed PKCS#7 signature. It selects the certificate,
    /// creates a signing stamper, optionally sets encryption and a visible box, fills the signature
    /// dictionary, and reserves space for Contents. It then hashes the byte ranges, builds the CMS,
    /// pads it, and closes appearance, stamper and reader in that order.
    /// </summary>
    private static void GenerateSignature(PdfReader reader, FileStream output, string certFile, string certPassword,
        string serialNumber, string storeName, string storeLocation, string reason, string location, string contact,
        bool visible, float? left, float? bottom, float? right, float? top, int? page,
        string ownerPassword, string userPassword, int encryption, int permissions, bool debug)
    {
        X509Certificate2 bcCert = null;
        Org.BouncyCastle.X509.X509Certificate[] chain = null;

        Trace(string.Format(ResourceKeys.ekk(766188009)));
        AsymmetricKeyParameter privKey;
        // A serial number takes precedence over a certificate file when both are given.
        if (!string.IsNullOrEmpty(serialNumber))
        {
            Trace(string.Format(ResourceKeys.ekk(766187904), storeName, serialNumber));
            GetRSAKeyPairFromStore(serialNumber,
                out privKey, out chain, out bcCert, storeName, storeLocation);
        }
        else if (!string.IsNullOrEmpty(certFile))
        {
            Trace(string.Format(ResourceKeys.ekk(766187841), certFile));
            GetRSAKeyPairFromCert(certFile, certPassword,
                out privKey, out chain, out bcCert);
        }
        else
        {
            throw new Exception(ResourceKeys.ekk(766187895));
        }

        if (debug)
        {
            Trace(ResourceKeys.ekk(766187664));
        }
        // The '\0' version argument asks iTextSharp to keep the input's PDF version.
        PdfStamper stamper = PdfStamper.CreateSignature(reader, output, '\0');
        if (debug)
        {
            Trace(ResourceKeys.ekk(766187702));
        }

        // Empty passwords become null byte arrays rather than empty ones.
        byte[] userKey = null;
        if (!string.IsNullOrEmpty(userPassword))
        {
            userKey = Encoding.ASCII.GetBytes(userPassword);
        }
        byte[] ownerKey = null;
        if (!string.IsNullOrEmpty(ownerPassword))
        {
            ownerKey = Encoding.ASCII.GetBytes(ownerPassword);
        }
        // Encryption is applied only when a type was chosen and an owner password is present; the
        // user password may be null.
        if (encryption >= 0 && !string.IsNullOrEmpty(ownerPassword))
        {
            stamper.SetEncryption(userKey, ownerKey, permissions, encryption);
        }

        PdfSignatureAppearance appearance = stamper.SignatureAppearance;
        // iTextSharp receives no private key, only the chain. The signature bytes are produced
        // below by CreateContentSignature and supplied at Close.
        appearance.SetCrypto((ICipherParameters)null, chain, (object[])null, PdfSignatureAppearance.WincerSigned);
        if (visible)
        {
            if (debug)
            {
                Trace(ResourceKeys.ekk(766187584));
            }
            // If any of the four coordinates is missing, all four are replaced with the default
            // box from (10,10) to (150,50), which is 140 by 40 points.
            if (!left.HasValue || !bottom.HasValue || !right.HasValue || !top.HasValue)
            {
                left = 10f;
                bottom = 10f;
                right = 150f;
                top = 50f;
            }
            // A missing page or page 0 selects page 1; other values, negative ones included, are
            // passed on as given.
            if (!page.HasValue || page.Value == 0)
            {
                page = 1;
            }
            if (debug)
            {
                Trace(ResourceKeys.ekk(766187609));
            }
            appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(left.Value, bottom.Value, right.Value, top.Value), page.Value, (string)null);
        }
        if (debug)
        {
            Trace(ResourceKeys.ekk(766187642));
        }

        // The adbe.pkcs7.sha1 sub-filter expects Contents to hold a PKCS#7 object that signs the
        // SHA-1 digest of the byte ranges, which is why both the hash and the CMS below use SHA-1.
        PdfSignature dic = new PdfSignature(PdfName.AdobePpkms, PdfName.AdbePkcs7Sha1);
        dic.Date = new PdfDate(appearance.SignDate);
        // The signer name is the certificate's subject distinguished name as a string.
        dic.Name = bcCert.Subject;
        // Command-line values override the appearance fields only when non-empty; the dictionary
        // then copies whichever values the appearance holds.
        if (!string.IsNullOrEmpty(reason))
        {
            appearance.Reason = reason;
        }
        if (!string.IsNullOrEmpty(location))
        {
            appearance.Location = location;
        }
        if (!string.IsNullOrEmpty(contact))
        {
            appearance.Contact = contact;
        }
        if (appearance.Contact != null)
        {
            dic.Contact = appearance.Contact;
        }
        if (appearance.Reason != null)
        {
            dic.Reason = appearance.Reason;
        }
        if (appearance.Location != null)
        {
            dic.Location = appearance.Location;
        }
        // The crypto dictionary has to be set before PreClose, which writes it into the output.
        appearance.CryptoDictionary = dic;
        int contentEstimated = 8192;
        INullValueDictionary<PdfName, int> exc = new NullValueDictionary<PdfName, int>();
        // The reserve is 8192 * 2 + 2 = 16386 characters: each signature byte takes two hex
        // characters, plus the two angle brackets around a hex string.
        exc[PdfName.Contents] = contentEstimated * 2 + 2;
        // PreClose writes everything except the Contents placeholder, after which RangeStream
        // returns exactly the bytes to be signed.
        appearance.PreClose(exc);

        if (debug)
        {
            Trace(ResourceKeys.ekk(766187538));
        }
        HashAlgorithm algorithm = new SHA1CryptoServiceProvider();
        Stream s2 = appearance.RangeStream;
        int count = 0;
        int bufLen = 8192;
        byte[] buffer2 = new byte[bufLen];
        // The range stream is read in 8192-byte chunks until Read returns 0, and each chunk is
        // added to the running SHA-1 hash.
        while ((count = s2.Read(buffer2, 0, bufLen)) > 0)
        {
            algorithm.TransformBlock(buffer2, 0, count, buffer2, 0);
        }
        // The empty final block finishes the hash; algorithm.Hash is only valid after this call.
        algorithm.TransformFinalBlock(buffer2, 0, 0);
        // detached is false, so the 20-byte digest is embedded as the signed content inside the
        // CMS, as this sub-filter expects.
        byte[] contentSignature = CreateContentSignature(algorithm.Hash, bcCert, false);
        // A CMS larger than 8192 bytes cannot fit in the reserved space, so signing stops here
        // rather than producing a broken file.
        if (contentSignature.Length > contentEstimated)
        {
            throw new Exception(string.Format(ResourceKeys.ekk(766187565), contentSignature.Length));
        }
        if (debug)
        {
            Trace(string.Format(ResourceKeys.ekk(766183397), contentEstimated, contentSignature.Length));
        }
        // Padding with zeros to exactly 8192 bytes gives 16384 hex characters plus brackets, the
        // 16386 reserved above.
        byte[] paddedSig = new byte[contentEstimated];
        Array.Copy(contentSignature, 0, paddedSig, 0, contentSignature.Length);

        if (debug)
        {
            Trace(ResourceKeys.ekk(766183305));
        }
        PdfDictionary dic2 = new PdfDictionary();
        // Hex writing matches the form the reserve was sized for.
        dic2.Put(PdfName.Contents, new PdfString(paddedSig).SetHexWriting(true));
        if (debug)
        {
            Trace(ResourceKeys.ekk(766183332));
        }
        // appearance.Close writes the padded contents into the placeholder and finishes the
        // document, before the stamper and reader are closed.
        appearance.Close(dic2);
        stamper.Close();
        reader.Close();
        Trace(string.Format(ResourceKeys.ekk(766183359)));
    }

    /// <summary>
    /// Creates a PKCS#7/CMS SignedData over calculatedHash using the certificate's private key and
    /// returns its DER encoding. With detached false, the hash is carried inside the structure.
    /// </summary>
    private static byte[] CreateContentSignature(byte[] calculatedHash, X509Certificate2 certificate, bool detached)
    {
        System.Security.Cryptography.Pkcs.ContentInfo contentInfo1 = new System.Security.Cryptography.Pkcs.ContentInfo(calculatedHash);
        System.Security.Cryptography.Pkcs.SignedCms cms1 = new System.Security.Cryptography.Pkcs.SignedCms(contentInfo1, detached);
        System.Security.Cryptography.Pkcs.CmsSigner signer1 = new System.Security.Cryptography.Pkcs.CmsSigner(certificate);
        // The signer's chain is included without the root certificate.
        signer1.IncludeOption = X509IncludeOption.ExcludeRoot;
        // The sub-filter adbe.pkcs7.sha1 needs SHA-1 here too: newer runtimes default to SHA-256.
        signer1.DigestAlgorithm = new Oid("1.3.14.3.2.26");
        try
        {
            // true for silent means no prompt is shown to the user if the key needs one.
            cms1.ComputeSignature(signer1, true);
        }
        catch (CryptographicException)
        {
            // If building the signature with the chain fails with a CryptographicException, it is
            // retried with only the signer's certificate; a second failure propagates to the
            // caller.
            signer1.IncludeOption = X509IncludeOption.EndCertOnly;
            cms1.ComputeSignature(signer1, true);
        }
        return cms1.Encode();
    }
}

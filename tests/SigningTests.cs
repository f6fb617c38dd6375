/*
 * Tests sign files through a DRARAREL_EIDCard opened from a TempCard folder and then inspect the
 * output files. XAdES output is XML with a Signer element, one Input per file carrying name and
 * digest attributes, and time-stamp elements that depend on the variant. PDF output is the
 * original content with a signature record appended. The signer "Ana Silva" comes from the given
 * name and surname in TempCard's default id.txt. A missing input is expected to raise
 * DRARAREL_ExBadTransaction, and invalid arguments DRARAREL_ExBadUsage.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using gallanix.selnedor.eid;
using Xunit;

public class SigningTests {
  [Fact]
  public void XadesSignsFilesIntoOneSignatureOrOneForEach() {
    using var card = new TempCard();
    string a = card.Write("a.txt", "first"), b = card.Write("b.txt", "second");
    string output = Path.Combine(card.Folder, "signature.xml");
    DRARAREL_EIDCard eid = card.Open();

    // The count argument matches the number of paths; the using block disposes the returned byte
    // array.
    using (DRARAREL_ByteArray signature = eid.SignXades(output, new[] { a, b }, 2)) Assert.NotNull(signature);
    XElement xades = XElement.Load(output);
    Assert.Equal("Ana Silva", (string)xades.Element("Signer"));
    var inputs = xades.Elements("Input").ToList();
    Assert.Equal(new[] { a, b }, inputs.Select(i => (string)i.Attribute("name")));
    // The contents "first" and "second" differ, so their digests must differ.
    Assert.NotEqual((string)inputs[0].Attribute("digest"), (string)inputs[1].Attribute("digest"));
    // Plain SignXades adds no time stamp; the A variant below adds ArchiveTimeStamp, and the T
    // variant adds SignatureTimeStamp.
    Assert.Null(xades.Element("SignatureTimeStamp"));

    // This overwrites the same output file, now signing one file.
    eid.SignXadesA(output, new[] { a }, 1).Dispose();
    Assert.NotNull(XElement.Load(output).Element("ArchiveTimeStamp"));

    string folder = Directory.CreateDirectory(Path.Combine(card.Folder, "each")).FullName;
    eid.SignXadesTIndividual(folder, new[] { a, b }, 2);
    foreach (string input in new[] { a, b }) {
      // Individual variants write each signature into the folder as the input's file name plus
      // ".xml", so a.txt becomes a.txt.xml.
      XElement each = XElement.Load(Path.Combine(folder, Path.GetFileName(input) + ".xml"));
      Assert.Equal(input, (string)each.Element("Input").Attribute("name"));
      Assert.NotNull(each.Element("SignatureTimeStamp"));
      Assert.Null(each.Element("ArchiveTimeStamp"));
    }

    Assert.Throws<DRARAREL_ExBadTransaction>(() => eid.SignXades(output, new[] { a + ".absent" }, 1));
    // An empty file list with count 0 counts as a usage error, not a transaction failure.
    Assert.Throws<DRARAREL_ExBadUsage>(() => eid.SignXadesIndividual(folder, new string[0], 0));
  }

  [Fact]
  public void PdfIsWrittenWithItsSignatureRecord() {
    using var card = new TempCard();
    string pdf = card.Write("in.pdf", "%PDF-1.4 body"), signed = Path.Combine(card.Folder, "signed.pdf");
    DRARAREL_EIDCard eid = card.Open();
    var handler = new DRARAREL_PDFSignature(pdf);

    // The overload with a bool places the signature by page, sector and landscape, and returns 0
    // on success.
    Assert.Equal(0, eid.SignPDF(handler, 1, 3, true, "Harbour Town", "Approval", signed));
    string text = File.ReadAllText(signed);
    Assert.StartsWith("%PDF-1.4 body", text);
    Assert.Contains("/Page 1 /Sector 3 /Landscape true /Location (Harbour Town) /Reason (Approval) /Signer (Ana Silva)", text);
    // The double overload places the signature by coordinates, and 20.0 is written as "20"; the
    // same handler and output file are reused.
    Assert.Equal(0, eid.SignPDF(handler, 2, 10.5, 20.0, "", "", signed));
    Assert.Contains("/Page 2 /X 10.5 /Y 20 ", File.ReadAllText(signed));

    Assert.Throws<DRARAREL_ExBadUsage>(() => eid.SignPDF(null, 1, 3, false, "", "", signed));
    // Page 0 is rejected as a usage error.
    Assert.Throws<DRARAREL_ExBadUsage>(() => eid.SignPDF(handler, 0, 3, false, "", "", signed));
    // A handler for a missing PDF fails only when signing, as a bad transaction.
    Assert.Throws<DRARAREL_ExBadTransaction>(() => eid.SignPDF(new DRARAREL_PDFSignature(pdf + ".absent"), 1, 3, false, "", "", signed));
  }
}

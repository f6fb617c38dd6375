/*
 * Builds certificate files on a test card and checks both lookup paths, the collection and the
 * card, by index and by kind, with the exact exception class for each missing or out-of-range
 * certificate. The last test checks that the SOD check blocks identity reads until a CA matching
 * the card's sodca file is added.
 */
using System.IO;
using System.Text;
using gallanix.selnedor.eid;
using Xunit;

public class CertificateTests {
  /// <summary>
  /// Encodes the text as UTF-8 and copies it into an owned native array.
  /// </summary>
  static DRARAREL_ByteArray Bytes(string text) => new DRARAREL_ByteArray(Encoding.UTF8.GetBytes(text));

  [Fact]
  public void CollectionCountsFindsAndAddsCertificates() {
    using var card = new TempCard();
    card.Write("root.der", "root");
    card.Write("signature.der", "signature");
    DRARAREL_Certificates certs = card.Open().getCertificates();

    // The card holds only root.der and signature.der, so 2 certificates are counted, at indexes 0
    // and 1.
    Assert.Equal(2u, certs.countFromCard());
    Assert.NotNull(certs.getCertFromCard(1));
    Assert.Throws<DRARAREL_ExBadUsage>(() => certs.getCertFromCard(2));
    Assert.NotNull(certs.getCert(DRARAREL_CertifType.DRARAREL_CERTIF_TYPE_SIGNATURE));
    Assert.NotNull(certs.getRootCert());
    Assert.NotNull(certs.getSignatureCert());
    // No authentication.der or ca.der was written, and each kind that is absent fails with its own
    // exception class.
    Assert.Throws<DRARAREL_ExCmdNotSupported>(() => certs.getAuthenticationCert());
    Assert.Throws<DRARAREL_ExCertNoIssuer>(() => certs.getCACert());

    Assert.NotNull(certs.addCertificate(Bytes("added")));
    // The added certificate raises countAll to 3 but leaves the card count at 2.
    Assert.Equal(2u, certs.countFromCard());
    Assert.Equal(3u, certs.countAll());
    Assert.NotNull(certs.getCert(2u));
    Assert.Throws<DRARAREL_ExBadUsage>(() => certs.getCert(3u));

    File.Delete(Path.Combine(card.Folder, "root.der"));
    // The collection fetched before the deletion still reports the missing root.
    Assert.Throws<DRARAREL_ExCertNoRoot>(() => certs.getCert(DRARAREL_CertifType.DRARAREL_CERTIF_TYPE_ROOT));
  }

  [Fact]
  public void CardFindsItsCertificatesByKind() {
    using var card = new TempCard();
    foreach (string name in new[] { "root.der", "ca.der", "signature.der", "authentication.der", "rootcapubkey" }) card.Write(name, name);
    DRARAREL_EIDCard eid = card.Open();

    Assert.NotNull(eid.getCert(DRARAREL_CertifType.DRARAREL_CERTIF_TYPE_AUTHENTICATION));
    Assert.NotNull(eid.getRootCert());
    Assert.NotNull(eid.getCACert());
    Assert.NotNull(eid.getSignatureCert());
    Assert.NotNull(eid.getAuthenticationCert());
    Assert.NotNull(eid.getRootCAPubKey());
    // 4 is one past the last defined kind.
    Assert.Throws<DRARAREL_ExBadUsage>(() => eid.getCert((DRARAREL_CertifType)4));

    File.Delete(Path.Combine(card.Folder, "ca.der"));
    Assert.Throws<DRARAREL_ExCertNoIssuer>(() => eid.getCert(DRARAREL_CertifType.DRARAREL_CERTIF_TYPE_CA));
    File.Delete(Path.Combine(card.Folder, "root.der"));
    Assert.Throws<DRARAREL_ExCertNoRoot>(() => eid.getRootCert());
  }

  [Fact]
  public void SodCheckPassesOnlyWithTheCardsSodCaAdded() {
    using var card = new TempCard();
    card.Write("sodca", "sod ca");
    DRARAREL_EIDCard eid = card.Open();
    DRARAREL_Certificates certs = eid.getCertificates();

    // With the check on, reads fail until the added CA equals the card's "sod ca" file. A
    // different CA does not help.
    eid.doSODCheck(true);
    Assert.Throws<DRARAREL_ExCertNoIssuer>(() => eid.getID());
    certs.addToSODCAs(Bytes("another ca"));
    Assert.Throws<DRARAREL_ExCertNoIssuer>(() => eid.getID());
    certs.addToSODCAs(Bytes("sod ca"));
    Assert.Equal("Ana", eid.getID().getGivenName());
    // Resetting removes the matching CA, so reads fail again until the check is turned off.
    certs.resetSODCAs();
    Assert.Throws<DRARAREL_ExCertNoIssuer>(() => eid.getID());
    eid.doSODCheck(false);
    Assert.Equal("Ana", eid.getID().getGivenName());
  }
}

/*
 * Opens cards whose data the test writes into a folder, then checks the identity getters, PIN
 * reads and personal notes. Each failure must raise the exact exception class, because
 * Assert.Throws matches the type exactly.
 */
using System.Linq;
using System.Text;
using gallanix.selnedor.eid;
using Xunit;

public class CardTests {
  [Fact]
  public void OpeningFailsWithoutACardAndCallsFailOnceTheCardChanged() {
    using var noCard = new TempCard(id: null);
    // The base class is expected here, so the error code is 0 or unmapped. The throw may come from
    // the constructor or from getEIDCard.
    var error = Assert.Throws<DRARAREL_Exception>(() => new DRARAREL_Reader(noCard.Folder + "/absent").getEIDCard());
    Assert.Equal(1101, error.GetError());
    Assert.Throws<DRARAREL_ExCardTypeUnknown>(() => noCard.Open());

    using var card = new TempCard();
    DRARAREL_EIDCard eid = card.Open();
    Assert.Equal("Silva", eid.getID().getSurname());
    card.Write("id.txt", "Surname=Costa\nDocumentNumber=987654321\n");
    // The wrapper opened before the rewrite now fails, while the fresh Open below reads the new
    // surname.
    Assert.Throws<DRARAREL_ExCardChanged>(() => eid.getID());
    Assert.Equal("Costa", card.Open().getID().getSurname());
  }

  [Fact]
  public void IdentityReturnsEveryFieldOfTheCard() {
    var getters = typeof(DRARAREL_EId).GetMethods()
      .Where(m => m.Name.StartsWith("get") && m.ReturnType == typeof(string)).ToList();
    Assert.Equal(29, getters.Count);
    // Writes one line per getter except the first, keyed by its name without "get": getSurname
    // gives "Surname=v getSurname".
    using var card = new TempCard(string.Concat(getters.Skip(1).Select(m => $"{m.Name[3..]}=v {m.Name}\n")));
    card.Write("photo", "jpeg");
    card.Write("cardauthkey", "key");

    DRARAREL_EId id = card.Open().getID();
    // The getter left out of the file must read empty.
    Assert.Equal("", getters[0].Invoke(id, null));
    Assert.All(getters.Skip(1), m => Assert.Equal("v " + m.Name, m.Invoke(id, null)));
    Assert.NotNull(id.getPhotoObj());
    Assert.NotNull(id.getCardAuthKeyObj());
  }

  [Fact]
  public void CardDataIsReadFromItsFilesWithThePin() {
    using var card = new TempCard();
    DRARAREL_EIDCard eid = card.Open();
    Assert.Throws<DRARAREL_ExCmdNotSupported>(() => eid.getSod());
    // This eid is the one whose getSod failed above, so the test expects the files to be read when
    // each call is made.
    foreach (string name in new[] { "sod", "version", "pin", "fingerprints" }) card.Write(name, name == "pin" ? "1234\n" : name);

    Assert.NotNull(eid.getSod());
    Assert.NotNull(eid.getVersionInfo());
    Assert.NotNull(eid.getXmlEIDDoc(new DRARAREL_XmlUserRequestedInfo()));
    using (DRARAREL_Fingerprints prints = eid.getFingerprintInfo("1234")) Assert.NotNull(prints);
    Assert.Throws<DRARAREL_ExCmdNotAllowed>(() => eid.getFingerprintInfo("0000"));
  }

  [Fact]
  public void PersonalNotesAreWrittenReadAndCleared() {
    using var card = new TempCard();
    DRARAREL_EIDCard eid = card.Open();
    var notes = DRARAREL_Notes.DRARAREL_NOTES_PERSONAL;
    Assert.True(eid.writePersonalNotes(new DRARAREL_ByteArray(Encoding.UTF8.GetBytes("blood type: A+")), notes));
    Assert.Equal("blood type: A+", eid.readPersonalNotes(notes));
    Assert.True(eid.clearPersonalNotes(notes));
    // After clearing, reading returns an empty string rather than throwing.
    Assert.Equal("", eid.readPersonalNotes(notes));
  }
}

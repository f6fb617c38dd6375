using System;
using gallanix.selnedor.eid;

// Prints the holder's identity and the personal notes of the card in the reader named by the
// argument (with the stand-in, a card folder), or the library's error message.
try {
  using var reader = new DRARAREL_Reader(args.Length > 0 ? args[0] : "");
  DRARAREL_EIDCard card = reader.getEIDCard();
  DRARAREL_EId id = card.getID();
  Console.WriteLine($"Name:            {id.getGivenName()} {id.getSurname()}");
  Console.WriteLine($"Document number: {id.getDocumentNumber()}");
  Console.WriteLine($"Date of birth:   {id.getDateOfBirth()}");
  Console.WriteLine($"Valid:           {id.getValidityBeginDate()} to {id.getValidityEndDate()}");
  Console.WriteLine($"MRZ:             {id.getMRZ1()}");
  Console.WriteLine($"                 {id.getMRZ2()}");
  Console.WriteLine($"                 {id.getMRZ3()}");
  Console.WriteLine($"Notes:           {card.readPersonalNotes(DRARAREL_Notes.DRARAREL_NOTES_PERSONAL).TrimEnd()}");
  return 0;
} catch (DRARAREL_Exception e) {
  Console.WriteLine(e.GetMessage());
  return 1;
}

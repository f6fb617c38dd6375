using System;
using System.IO;
using gallanix.selnedor.eid;

/// <summary>
/// A card folder for the stand-in, written into a temporary folder and deleted afterwards.
/// </summary>
sealed class TempCard : IDisposable {
  public readonly string Folder = Directory.CreateTempSubdirectory("card").FullName;

  public TempCard(string id = "GivenName=Ana\nSurname=Silva\nDocumentNumber=123456789\n") {
    if (id != null) Write("id.txt", id);
  }

  public string Write(string name, string text) {
    string path = Path.Combine(Folder, name);
    File.WriteAllText(path, text);
    return path;
  }

  public DRARAREL_EIDCard Open() => new DRARAREL_Reader(Folder).getEIDCard();

  public void Dispose() => Directory.Delete(Folder, true);
}

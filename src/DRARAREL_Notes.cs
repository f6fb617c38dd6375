namespace gallanix.selnedor.eid {

/// <summary>
/// The card's personal notes files, numbered as the native side reads them.
/// </summary>
public enum DRARAREL_Notes {
  DRARAREL_NOTES_PERSONAL
}

}

using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// Base of the card's documents, the identity and the certificate collection; it makes no native
/// call of its own.
/// </summary>
public class DRARAREL_XMLDoc : DRARAREL_Object {
  internal DRARAREL_XMLDoc(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

}

using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// A public key read from the card; the wrapper makes no native call of its own.
/// </summary>
public class DRARAREL_PublicKey : DRARAREL_Object {
  internal DRARAREL_PublicKey(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

}

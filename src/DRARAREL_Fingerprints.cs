using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// The holder's fingerprint data, read with the PIN; the wrapper makes no native call of its own.
/// </summary>
public class DRARAREL_Fingerprints : DRARAREL_Object {
  internal DRARAREL_Fingerprints(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

}

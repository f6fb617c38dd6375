using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// A certificate of the card, or one added to its collection; the wrapper makes no native call of its own.
/// </summary>
public class DRARAREL_Certificate : DRARAREL_Object {
  internal DRARAREL_Certificate(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

}

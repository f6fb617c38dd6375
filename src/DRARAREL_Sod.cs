using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// The card's security object (SOD); the wrapper makes no native call of its own.
/// </summary>
public class DRARAREL_Sod : DRARAREL_Object {
  internal DRARAREL_Sod(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

}

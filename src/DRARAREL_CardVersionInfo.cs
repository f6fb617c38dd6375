using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// The card's version information; the wrapper makes no native call of its own.
/// </summary>
public class DRARAREL_CardVersionInfo : DRARAREL_Object {
  internal DRARAREL_CardVersionInfo(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

}

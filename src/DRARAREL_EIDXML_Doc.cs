using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// The holder's identity as an XML document; the wrapper makes no native call of its own.
/// </summary>
public class DRARAREL_EIDXML_Doc : DRARAREL_Object {
  internal DRARAREL_EIDXML_Doc(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

}

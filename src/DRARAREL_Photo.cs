using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// The holder's photo read from the card; the wrapper makes no native call of its own.
/// </summary>
public class DRARAREL_Photo : DRARAREL_Object {
  internal DRARAREL_Photo(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }
}

}

using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

/// <summary>
/// Opaque native wchar_t pointer; callers pass null.
/// </summary>
public class SWIGTYPE_p_wchar_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_wchar_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_wchar_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

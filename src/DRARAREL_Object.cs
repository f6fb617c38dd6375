using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

/// <summary>
/// Root of the managed wrappers; it frees the native object it owns through IDisposable or the
/// finalizer. Wrappers that make no native call of their own pass their pointer straight to it.
/// </summary>
public class DRARAREL_Object : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DRARAREL_Object(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_Object obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DRARAREL_Object() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_Object(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}

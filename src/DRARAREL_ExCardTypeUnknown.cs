/*
 * Wraps a native exception object derived from DRARAREL_Exception; the public constructor creates
 * a native instance and marks it as owned. Dispose deletes it once through
 * delete_DRARAREL_ExCardTypeUnknown.
 */
using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

public class DRARAREL_ExCardTypeUnknown : DRARAREL_Exception {
  private HandleRef swigCPtr;

  internal DRARAREL_ExCardTypeUnknown(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_ExCardTypeUnknown_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_ExCardTypeUnknown obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The flag is cleared before the delete, so base.Dispose afterwards resets its handle without
  /// deleting again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_ExCardTypeUnknown(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public DRARAREL_ExCardTypeUnknown() : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_ExCardTypeUnknown(), true) {
  }
}

}

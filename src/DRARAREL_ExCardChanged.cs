/*
 * Wraps a native exception object derived from DRARAREL_Exception; the public constructor makes a
 * new native instance owned by this wrapper. Dispose deletes it through
 * delete_DRARAREL_ExCardChanged.
 */
using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

public class DRARAREL_ExCardChanged : DRARAREL_Exception {
  private HandleRef swigCPtr;

  internal DRARAREL_ExCardChanged(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_ExCardChanged_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_ExCardChanged obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The inherited ownership flag is cleared before deleting, so base.Dispose only zeroes its
  /// handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_ExCardChanged(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public DRARAREL_ExCardChanged() : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_ExCardChanged(), true) {
  }
}

}

/*
 * Wraps a native exception object derived from DRARAREL_Exception; the public constructor creates
 * a native instance owned by this wrapper. Dispose deletes it through
 * delete_DRARAREL_ExCmdNotAllowed.
 */
using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

public class DRARAREL_ExCmdNotAllowed : DRARAREL_Exception {
  private HandleRef swigCPtr;

  internal DRARAREL_ExCmdNotAllowed(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_ExCmdNotAllowed_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_ExCmdNotAllowed obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Because the flag is cleared before the delete, base.Dispose afterwards only zeroes its handle
  /// instead of deleting twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_ExCmdNotAllowed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public DRARAREL_ExCmdNotAllowed() : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_ExCmdNotAllowed(), true) {
  }
}

}

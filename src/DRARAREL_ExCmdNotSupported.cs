/*
 * Wraps a native exception object derived from DRARAREL_Exception; its parameterless constructor
 * creates a native instance and marks it as owned. Dispose frees it once through
 * delete_DRARAREL_ExCmdNotSupported.
 */
using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

public class DRARAREL_ExCmdNotSupported : DRARAREL_Exception {
  private HandleRef swigCPtr;

  internal DRARAREL_ExCmdNotSupported(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_ExCmdNotSupported_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_ExCmdNotSupported obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The inherited flag is cleared before the delete, so base.Dispose only resets its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_ExCmdNotSupported(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public DRARAREL_ExCmdNotSupported() : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_ExCmdNotSupported(), true) {
  }
}

}

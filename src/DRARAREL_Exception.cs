/*
 * Base class for the native exception wrappers: it holds a handle to a native exception object and
 * the ownership flag that subclasses share. Disposal runs through Dispose or the finalizer, and
 * the native object is deleted only while it is owned; GetError and GetMessage read their values
 * from the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

public class DRARAREL_Exception : ApplicationException, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can clear it before deleting through their own delete call; the check
  /// below then skips a second delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal DRARAREL_Exception(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_Exception obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DRARAREL_Exception() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize keeps the finalizer from calling Dispose again after an explicit disposal.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_Exception(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a native exception from the error code and owns it, so Dispose deletes it.
  /// </summary>
  public DRARAREL_Exception(int lError) : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_Exception(lError), true) {
  }

  public int GetError() {
    int ret = cvmwlib_dotNetPINVOKE.DRARAREL_Exception_GetError(swigCPtr);
    return ret;
  }

  public string GetMessage() {
    string ret = cvmwlib_dotNetPINVOKE.DRARAREL_Exception_GetMessage(swigCPtr);
    return ret;
  }

}

}

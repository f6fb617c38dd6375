/*
 * Wraps a native configuration entry created either from a predefined parameter or from a name, a
 * section and a default, and then read or written as a string or an int. Managed strings are
 * converted to UTF-8 byte arrays before they cross into native code, while the wchar_t overload
 * passes raw pointers through unchanged. The public constructors mark the wrapper as owner of the
 * native entry, so Dispose deletes it; SetTestMode is static and needs no instance.
 */
namespace gallanix.selnedor.eid {
    using System;
    using System.Runtime.InteropServices;
    
    public class DRARAREL_Config : DRARAREL_Object {
      private HandleRef swigCPtr;
      
      internal DRARAREL_Config(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_Config_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }
      
      internal static HandleRef getCPtr(DRARAREL_Config obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }
      
      /// <summary>
      /// Drops ownership before the native delete and zeroes the handle afterwards, so a repeated
      /// call deletes at most once, then always hands on to the base.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              cvmwlib_dotNetPINVOKE.delete_DRARAREL_Config(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }
      
      /// <summary>
      /// The enum is cast to int, and true makes this wrapper the owner of the new native entry.
      /// The pending exception check runs only after the chained constructor has stored the
      /// returned pointer.
      /// </summary>
      public DRARAREL_Config(DRARAREL_Param Param) : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_Config__SWIG_0((int)Param), true) {
        if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// A static helper lets the string conversions run inside the this(...) chain, before any
      /// instance exists. Each string is converted separately, and the arrays are passed in the
      /// order name, section, default.
      /// </summary>
      private static IntPtr SwigConstructDRARAREL_Config(string csName, string czSection, string csDefaultValue) { 
        byte[] utf8_csName = cvmwlib_dotNetPINVOKE.ToUTF8(csName);
        byte[] utf8_czSection = cvmwlib_dotNetPINVOKE.ToUTF8(czSection);
        byte[] utf8_csDefaultValue = cvmwlib_dotNetPINVOKE.ToUTF8(csDefaultValue);
        return cvmwlib_dotNetPINVOKE.new_DRARAREL_Config__SWIG_1(utf8_csName, utf8_czSection, utf8_csDefaultValue); 
      }
      
      public DRARAREL_Config(string csName, string czSection, string csDefaultValue) : this(SwigConstructDRARAREL_Config(csName, czSection, csDefaultValue), true) {
        if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Only the name is converted; section and default stay native wchar_t pointers, and a null
      /// wrapper for either becomes a zero pointer.
      /// </summary>
      private static IntPtr SwigConstructDRARAREL_Config(string csName, SWIGTYPE_p_wchar_t czSection, SWIGTYPE_p_wchar_t csDefaultValue) { 
        return cvmwlib_dotNetPINVOKE.new_DRARAREL_Config__SWIG_2(cvmwlib_dotNetPINVOKE.ToUTF8(csName), SWIGTYPE_p_wchar_t.getCPtr(czSection), SWIGTYPE_p_wchar_t.getCPtr(csDefaultValue)); 
      }
      
      public DRARAREL_Config(string csName, SWIGTYPE_p_wchar_t czSection, SWIGTYPE_p_wchar_t csDefaultValue) : this(SwigConstructDRARAREL_Config(csName, czSection, csDefaultValue), true) {
        if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Same path as the string form, except the default is an int passed by value.
      /// </summary>
      private static IntPtr SwigConstructDRARAREL_Config(string csName, string czSection, int lDefaultValue) { 
        byte[] utf8_csName = cvmwlib_dotNetPINVOKE.ToUTF8(csName);
        byte[] utf8_czSection = cvmwlib_dotNetPINVOKE.ToUTF8(czSection);
        return cvmwlib_dotNetPINVOKE.new_DRARAREL_Config__SWIG_3(utf8_csName, utf8_czSection, lDefaultValue); 
      }
      
      public DRARAREL_Config(string csName, string czSection, int lDefaultValue) : this(SwigConstructDRARAREL_Config(csName, czSection, lDefaultValue), true) {
        if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      }

    public string getString()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_Config_getString(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the stored value as a 32-bit int.
    /// </summary>
    public int getLong()  {
      int ret = cvmwlib_dotNetPINVOKE.DRARAREL_Config_getLong(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The value is converted to UTF-8 before the call, the same conversion the constructors use
    /// for their strings.
    /// </summary>
    public void setString(string csValue)  {
      byte[] utf8_csValue = cvmwlib_dotNetPINVOKE.ToUTF8(csValue);
      cvmwlib_dotNetPINVOKE.DRARAREL_Config_setString(swigCPtr, utf8_csValue);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    }

    public void setLong(int lValue)  {
      cvmwlib_dotNetPINVOKE.DRARAREL_Config_setLong(swigCPtr, lValue);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static: the flag goes straight to native code and no wrapper state is touched.
    /// </summary>
    public static void SetTestMode(bool bTestMode)  {
      cvmwlib_dotNetPINVOKE.DRARAREL_Config_SetTestMode(bTestMode);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    }

    }
}

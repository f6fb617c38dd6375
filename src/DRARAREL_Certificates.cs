/*
 * Wraps a native certificate collection so managed callers can count certificates, fetch them by
 * index, type or role, add new ones from raw bytes and fill or reset the SODCAs list. Every method
 * passes the held native handle to the interop layer, then checks for a pending native exception
 * and rethrows it before returning. Lifetime follows a chain: the constructor hands an upcast
 * pointer to DRARAREL_Crypto, each level keeps its own handle, and Dispose releases this level
 * before calling the base.
 */
namespace gallanix.selnedor.eid {
    using System;
    using System.Runtime.InteropServices;
    
    public class DRARAREL_Certificates : DRARAREL_Crypto {
      /// <summary>
      /// Pointer to the native object as this class sees it, while the base classes hold the upcast
      /// view of the same object. Wrapping it with this as the owner keeps the wrapper from being
      /// collected while a native call is still using it.
      /// </summary>
      private HandleRef swigCPtr;
      
      internal DRARAREL_Certificates(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }
      
      /// <summary>
      /// A null wrapper maps to a zero handle instead of throwing, so callers can pass null
      /// straight through to native calls.
      /// </summary>
      internal static HandleRef getCPtr(DRARAREL_Certificates obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }
      
      /// <summary>
      /// The ownership flag is cleared before the delete so a second call cannot delete twice, and
      /// the handle is zeroed so later calls skip this level; base.Dispose still runs every time,
      /// inside the same lock.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              cvmwlib_dotNetPINVOKE.delete_DRARAREL_Certificates(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }
      
    /// <summary>
    /// Like every method below, this reads the result first and only then checks for a pending
    /// exception, so a native error replaces the returned value with a thrown exception.
    /// </summary>
    public uint countFromCard()  {
      uint ret = cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_countFromCard(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint countAll()  {
      uint ret = cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_countAll(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The index goes to native code unchanged, with no range check here. The returned wrapper is
    /// built with false as its ownership flag, the same flag the Dispose methods here check before
    /// deleting anything.
    /// </summary>
    public DRARAREL_Certificate getCertFromCard(uint ulIndexCard)  {
      DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_getCertFromCard(swigCPtr, ulIndexCard), false);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public DRARAREL_Certificate getCert(uint ulIndexAll)  {
      DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_getCert__SWIG_0(swigCPtr, ulIndexAll), false);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The enum is cast to int for the native call, so its numeric values have to match what the
    /// native side expects.
    /// </summary>
    public DRARAREL_Certificate getCert(DRARAREL_CertifType type)  {
      DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_getCert__SWIG_1(swigCPtr, (int)type), false);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The root, CA, signature and authentication lookups take no argument and return non-owning
    /// wrappers in the same way.
    /// </summary>
    public DRARAREL_Certificate getRootCert()  {
      DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_getRootCert(swigCPtr), false);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public DRARAREL_Certificate getCACert()  {
      DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_getCACert(swigCPtr), false);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public DRARAREL_Certificate getSignatureCert()  {
      DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_getSignatureCert(swigCPtr), false);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public DRARAREL_Certificate getAuthenticationCert()  {
      DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_getAuthenticationCert(swigCPtr), false);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The byte array is passed by handle, so a null array arrives as a zero pointer through
    /// getCPtr; the certificate that comes back is a non-owning wrapper.
    /// </summary>
    public DRARAREL_Certificate addCertificate(DRARAREL_ByteArray cert)  {
      DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_addCertificate(swigCPtr, DRARAREL_ByteArray.getCPtr(cert)), false);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns nothing, so a native failure shows up only as the pending exception thrown on the
    /// next line.
    /// </summary>
    public void addToSODCAs(DRARAREL_ByteArray cert)  {
      cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_addToSODCAs(swigCPtr, DRARAREL_ByteArray.getCPtr(cert));
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    }

    public void resetSODCAs()  {
      cvmwlib_dotNetPINVOKE.DRARAREL_Certificates_resetSODCAs(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    }

    }
}

/*
 * Wraps a native eID card object so managed code can read identity data, certificates, keys and
 * personal notes from it and sign XML and PDF files through cvmwlib_dotNetPINVOKE entry points.
 * Each public method passes the stored handle and its converted arguments to one native function,
 * then throws any exception the native layer left pending before returning. Strings cross as UTF-8
 * byte arrays, enums as their int values, and other wrapper objects as their handles. In this
 * class the native object is deleted only inside Dispose, and only while the inherited ownership
 * flag is set.
 */
using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

public class DRARAREL_EIDCard : DRARAREL_SmartCard {
  /// <summary>
  /// Handle this class uses for its own native calls; Dispose sets it to zero so a repeat disposal
  /// finds nothing to delete.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer returned by DRARAREL_EIDCard_SWIGUpcast while this class
  /// keeps cPtr itself, so each level holds its own view of the same native object; cMemoryOwn goes
  /// to the base and becomes the ownership flag that Dispose reads.
  /// </summary>
  internal DRARAREL_EIDCard(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object maps to a zero handle, so passing null for another wrapper reaches the native
  /// call as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(DRARAREL_EIDCard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock on this object the native card is deleted at most once: the ownership flag is
  /// cleared before the delete call and the handle is zeroed after it, so a second Dispose sees a
  /// zero handle and goes straight to the base class's Dispose, which runs in every case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_EIDCard(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The result wrapper here and in the getters below is built with a false ownership flag, unlike
  /// getFingerprintInfo and the SignXades methods that return a value, which pass true.
  /// </summary>
  public DRARAREL_EIDXML_Doc getXmlEIDDoc(DRARAREL_XmlUserRequestedInfo userRequestedInfo) {
    DRARAREL_EIDXML_Doc ret = new DRARAREL_EIDXML_Doc(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getXmlEIDDoc(swigCPtr, DRARAREL_XmlUserRequestedInfo.getCPtr(userRequestedInfo)), false);
    // If the native call left an exception pending it is thrown here, and the wrapper built on the
    // line above is dropped without being returned.
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DRARAREL_EId getID() {
    DRARAREL_EId ret = new DRARAREL_EId(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getID(swigCPtr), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DRARAREL_Sod getSod() {
    DRARAREL_Sod ret = new DRARAREL_Sod(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getSod(swigCPtr), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DRARAREL_CardVersionInfo getVersionInfo() {
    DRARAREL_CardVersionInfo ret = new DRARAREL_CardVersionInfo(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getVersionInfo(swigCPtr), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// out_ crosses as its handle and notesFile as its int value; the bool result comes straight from
  /// the native call.
  /// </summary>
  public bool writePersonalNotes(DRARAREL_ByteArray out_, DRARAREL_Notes notesFile) {
    bool ret = cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_writePersonalNotes(swigCPtr, DRARAREL_ByteArray.getCPtr(out_), (int)notesFile);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool clearPersonalNotes(DRARAREL_Notes notesFile) {
    bool ret = cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_clearPersonalNotes(swigCPtr, (int)notesFile);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call returns the string directly, so no wrapper object or ownership flag is
  /// involved.
  /// </summary>
  public string readPersonalNotes(DRARAREL_Notes notesFile) {
    string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_readPersonalNotes(swigCPtr, (int)notesFile);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The certificate type enum crosses as its int value; the other certificate getters below take
  /// no argument and each calls its own native entry point.
  /// </summary>
  public DRARAREL_Certificate getCert(DRARAREL_CertifType type) {
    DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getCert(swigCPtr, (int)type), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DRARAREL_Certificate getRootCert() {
    DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getRootCert(swigCPtr), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DRARAREL_Certificate getCACert() {
    DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getCACert(swigCPtr), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DRARAREL_Certificate getSignatureCert() {
    DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getSignatureCert(swigCPtr), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DRARAREL_Certificate getAuthenticationCert() {
    DRARAREL_Certificate ret = new DRARAREL_Certificate(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getAuthenticationCert(swigCPtr), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DRARAREL_PublicKey getRootCAPubKey() {
    DRARAREL_PublicKey ret = new DRARAREL_PublicKey(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getRootCAPubKey(swigCPtr), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the flag with no return value, so a native failure shows up only as the pending
  /// exception thrown on the next line.
  /// </summary>
  public void doSODCheck(bool check) {
    cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_doSODCheck(swigCPtr, check);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The PIN is converted to UTF-8 bytes before the call, and the fingerprint result is wrapped
  /// with a true ownership flag, unlike the getters above.
  /// </summary>
  public DRARAREL_Fingerprints getFingerprintInfo(string auth_pinCode) {
    byte[] auth_pinCode_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(auth_pinCode); DRARAREL_Fingerprints ret = new DRARAREL_Fingerprints(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_getFingerprintInfo(swigCPtr, auth_pinCode_bytes), true);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each path is converted to UTF-8 and pinned so its address cannot move while the native call
  /// reads the pointer array; n_paths is passed on unchanged. For paths {"a.pdf", "b.pdf"},
  /// paths_bytes holds two addresses, each pointing at a pinned byte array.
  /// </summary>
  public DRARAREL_ByteArray SignXades(string output_path, string[] paths, uint n_paths) {
    byte[] output_path_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(output_path);
    IntPtr[] paths_bytes = new IntPtr[paths.Length];
    GCHandle[] paths_gch = new GCHandle[paths.Length];
    for (long i = 0; i < paths.Length; ++i) {
      paths_gch[i] = GCHandle.Alloc(cvmwlib_dotNetPINVOKE.ToUTF8(paths[i]), GCHandleType.Pinned);
      paths_bytes[i] = paths_gch[i].AddrOfPinnedObject();
    }

    // The returned bytes are wrapped with a true ownership flag; the finally block frees every pin
    // whether the call returns or throws, so the byte arrays become movable and collectable again.
    try { DRARAREL_ByteArray ret = new DRARAREL_ByteArray(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_SignXades(swigCPtr, output_path_bytes, paths_bytes, n_paths), true);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally { for (long i = 0; i < paths.Length; ++i)  paths_gch[i].Free(); }
  }

  /// <summary>
  /// Same pinning and release as SignXades, calling the native SignXadesT entry point; here the
  /// array parameter is named path.
  /// </summary>
  public DRARAREL_ByteArray SignXadesT(string output_path, string[] path, uint n_paths) {
    byte[] output_path_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(output_path);
    IntPtr[] path_bytes = new IntPtr[path.Length];
    GCHandle[] path_gch = new GCHandle[path.Length];
    for (long i = 0; i < path.Length; ++i) {
      path_gch[i] = GCHandle.Alloc(cvmwlib_dotNetPINVOKE.ToUTF8(path[i]), GCHandleType.Pinned);
      path_bytes[i] = path_gch[i].AddrOfPinnedObject();
    }

    try { DRARAREL_ByteArray ret = new DRARAREL_ByteArray(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_SignXadesT(swigCPtr, output_path_bytes, path_bytes, n_paths), true);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally { for (long i = 0; i < path.Length; ++i)  path_gch[i].Free(); }
  }

  /// <summary>
  /// Same pinning and release as SignXades, calling the native SignXadesA entry point.
  /// </summary>
  public DRARAREL_ByteArray SignXadesA(string output_path, string[] path, uint n_paths) {
    byte[] output_path_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(output_path);
    IntPtr[] path_bytes = new IntPtr[path.Length];
    GCHandle[] path_gch = new GCHandle[path.Length];
    for (long i = 0; i < path.Length; ++i) {
      path_gch[i] = GCHandle.Alloc(cvmwlib_dotNetPINVOKE.ToUTF8(path[i]), GCHandleType.Pinned);
      path_bytes[i] = path_gch[i].AddrOfPinnedObject();
    }

    try { DRARAREL_ByteArray ret = new DRARAREL_ByteArray(cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_SignXadesA(swigCPtr, output_path_bytes, path_bytes, n_paths), true);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally { for (long i = 0; i < path.Length; ++i)  path_gch[i].Free(); }
  }

  /// <summary>
  /// Pins the paths the same way as SignXades but calls an entry point that returns nothing, so
  /// failure is reported only through the pending exception check.
  /// </summary>
  public void SignXadesIndividual(string output_path, string[] paths, uint n_paths) {
    byte[] output_path_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(output_path);
    IntPtr[] paths_bytes = new IntPtr[paths.Length];
    GCHandle[] paths_gch = new GCHandle[paths.Length];
    for (long i = 0; i < paths.Length; ++i) {
      paths_gch[i] = GCHandle.Alloc(cvmwlib_dotNetPINVOKE.ToUTF8(paths[i]), GCHandleType.Pinned);
      paths_bytes[i] = paths_gch[i].AddrOfPinnedObject();
    }

    try { cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_SignXadesIndividual(swigCPtr, output_path_bytes, paths_bytes, n_paths);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    } finally { for (long i = 0; i < paths.Length; ++i)  paths_gch[i].Free(); }
  }

  /// <summary>
  /// Same pinning and release as SignXadesIndividual, calling the SignXadesTIndividual entry point.
  /// </summary>
  public void SignXadesTIndividual(string output_path, string[] paths, uint n_paths) {
    byte[] output_path_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(output_path);
    IntPtr[] paths_bytes = new IntPtr[paths.Length];
    GCHandle[] paths_gch = new GCHandle[paths.Length];
    for (long i = 0; i < paths.Length; ++i) {
      paths_gch[i] = GCHandle.Alloc(cvmwlib_dotNetPINVOKE.ToUTF8(paths[i]), GCHandleType.Pinned);
      paths_bytes[i] = paths_gch[i].AddrOfPinnedObject();
    }

    try { cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_SignXadesTIndividual(swigCPtr, output_path_bytes, paths_bytes, n_paths);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    } finally { for (long i = 0; i < paths.Length; ++i)  paths_gch[i].Free(); }
  }

  /// <summary>
  /// Same pinning and release as SignXadesIndividual, calling the SignXadesAIndividual entry point.
  /// </summary>
  public void SignXadesAIndividual(string output_path, string[] paths, uint n_paths) {
    byte[] output_path_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(output_path);
    IntPtr[] paths_bytes = new IntPtr[paths.Length];
    GCHandle[] paths_gch = new GCHandle[paths.Length];
    for (long i = 0; i < paths.Length; ++i) {
      paths_gch[i] = GCHandle.Alloc(cvmwlib_dotNetPINVOKE.ToUTF8(paths[i]), GCHandleType.Pinned);
      paths_bytes[i] = paths_gch[i].AddrOfPinnedObject();
    }

    try { cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_SignXadesAIndividual(swigCPtr, output_path_bytes, paths_bytes, n_paths);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    } finally { for (long i = 0; i < paths.Length; ++i)  paths_gch[i].Free(); }
  }

  /// <summary>
  /// Places the signature by page, page_sector and is_landscape and calls the __SWIG_0 native
  /// overload; location, reason and outfile_path are each converted to UTF-8 bytes first, and the
  /// int result is returned as is.
  /// </summary>
  public int SignPDF(DRARAREL_PDFSignature sig_handler, int page, int page_sector, bool is_landscape, string location, string reason, string outfile_path) {
    byte[] location_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(location); byte[] reason_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(reason); byte[] outfile_path_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(outfile_path); int ret = cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_SignPDF__SWIG_0(swigCPtr, DRARAREL_PDFSignature.getCPtr(sig_handler), page, page_sector, is_landscape, location_bytes, reason_bytes, outfile_path_bytes);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Places the signature by coord_x and coord_y and calls __SWIG_1 instead; C# picks this overload
  /// for a call like SignPDF(h, 1, 0.5, 0.5, ...) and the other one for SignPDF(h, 1, 2, true,
  /// ...).
  /// </summary>
  public int SignPDF(DRARAREL_PDFSignature sig_handler, int page, double coord_x, double coord_y, string location, string reason, string outfile_path) {
    byte[] location_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(location); byte[] reason_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(reason); byte[] outfile_path_bytes = cvmwlib_dotNetPINVOKE.ToUTF8(outfile_path); int ret = cvmwlib_dotNetPINVOKE.DRARAREL_EIDCard_SignPDF__SWIG_1(swigCPtr, DRARAREL_PDFSignature.getCPtr(sig_handler), page, coord_x, coord_y, location_bytes, reason_bytes, outfile_path_bytes);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

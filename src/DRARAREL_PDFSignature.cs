using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// Names the PDF that DRARAREL_EIDCard.SignPDF signs.
/// </summary>
public class DRARAREL_PDFSignature : DRARAREL_Object {
  internal DRARAREL_PDFSignature(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// The path is converted to UTF-8 before the call, like every string argument.
  /// </summary>
  public DRARAREL_PDFSignature(string pdfPath) : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_PDFSignature(cvmwlib_dotNetPINVOKE.ToUTF8(pdfPath)), true) {
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
  }
}

}

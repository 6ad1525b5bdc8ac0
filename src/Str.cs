/*
 * Wraps native text: the constructor sends a .NET string as UTF-8, and ToString reads UTF-8 back
 * into a managed string. Str handles are how every text argument and result crosses in the other
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// Text kept by the native side; it crosses as UTF-8.
/// </summary>
public class Str : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Str(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Str obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Str obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~Str() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and zero check keep a finalizer and an explicit Dispose from both calling delete_Str.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Str(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// new_Str's parameter is marshaled as UTF-8, so non-ASCII text passes through intact.
  /// </summary>
  public Str(string text) : this(vtfxPINVOKE.new_Str(text), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public override string ToString() {
    // PtrToStringUTF8 copies the bytes into a managed string and returns null for a zero pointer;
    // the wrapper does not free the returned pointer.
    string ret = Marshal.PtrToStringUTF8(vtfxPINVOKE.Str_toString(swigCPtr));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

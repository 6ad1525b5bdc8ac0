/*
 * Wraps a native float array that grows through push_back and is read by index through get and
 * size. Each call goes through vtfxPINVOKE and then throws any exception the native side left
 * pending. An owning wrapper deletes the array once, on Dispose or at finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// Growable array of floats, owned by its native side.
/// </summary>
public class FloatArr : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public FloatArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a native call receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(FloatArr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(FloatArr obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The pointer is copied out before Dispose zeroes the field, and ownership is dropped first
      // so Dispose does not delete it.
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~FloatArr() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // SuppressFinalize runs after Dispose(true), so the finalizer does not repeat the work.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_FloatArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public FloatArr() : this(vtfxPINVOKE.new_FloatArr(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = vtfxPINVOKE.FloatArr_size(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void push_back(float item) {
    vtfxPINVOKE.FloatArr_push_back(swigCPtr, item);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public float get(uint index) {
    // The index is unsigned, so a negative index cannot be passed; any upper bound is enforced
    // only on the native side.
    float ret = vtfxPINVOKE.FloatArr_get(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

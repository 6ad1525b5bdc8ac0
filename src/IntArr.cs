/*
 * Holds a native int array that grows by push_back and is read through size and get by unsigned
 * index; the example builds one to pass four node indices to addElements. Every call checks the
 * pending-exception store right after it returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// Growable array of ints, owned by its native side.
/// </summary>
public class IntArr : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IntArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IntArr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns a zero handle for null; for a wrapper that does not own its pointer it throws instead
  /// of handing one out.
  /// </summary>
  public static HandleRef swigRelease(IntArr obj) {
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

  ~IntArr() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps a finalizer run and an explicit Dispose from both reaching delete_IntArr.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_IntArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The wrapper owns the array from the moment the chained constructor stores the pointer, before
  /// the pending check below can throw.
  /// </summary>
  public IntArr() : this(vtfxPINVOKE.new_IntArr(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = vtfxPINVOKE.IntArr_size(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void push_back(int item) {
    vtfxPINVOKE.IntArr_push_back(swigCPtr, item);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public int get(uint index) {
    // The int comes back by value, so changing the result leaves the array untouched.
    int ret = vtfxPINVOKE.IntArr_get(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps a native array of Str values that grows through push_back and is read through size and
 * get. Items go in as Str handles and come out as new owning Str wrappers, so the array and each
 * Str the caller holds are disposed separately.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// Growable array of strings; get gives an owned copy of the item.
/// </summary>
public class StrArr : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public StrArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(StrArr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(StrArr obj) {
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

  ~StrArr() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so that only one of Dispose and the finalizer reaches delete_StrArr.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_StrArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StrArr() : this(vtfxPINVOKE.new_StrArr(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = vtfxPINVOKE.StrArr_size(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void push_back(Str item) {
    // A null item crosses as a zero handle.
    vtfxPINVOKE.StrArr_push_back(swigCPtr, Str.getCPtr(item));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public Str get(uint index) {
    // Each call makes a fresh owning wrapper, so two calls for one index give two objects to
    // dispose.
    Str ret = new Str(vtfxPINVOKE.StrArr_get(swigCPtr, index), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps a native array of unsigned ints, grown with push_back and read with size and get. Values
 * and indexes are both uint, so nothing negative crosses, and each call rethrows any exception the
 * native side left pending. An owning wrapper deletes the array once.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// Growable array of unsigned ints, owned by its native side.
/// </summary>
public class UIntArr : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public UIntArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(UIntArr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the pointer out and gives up ownership, or throws when the wrapper never owned it.
  /// </summary>
  public static HandleRef swigRelease(UIntArr obj) {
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

  ~UIntArr() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so that a second Dispose, or the finalizer afterwards, finds a zero handle and does
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_UIntArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public UIntArr() : this(vtfxPINVOKE.new_UIntArr(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = vtfxPINVOKE.UIntArr_size(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void push_back(uint item) {
    vtfxPINVOKE.UIntArr_push_back(swigCPtr, item);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint get(uint index) {
    // The value comes back as a copy; changing it does not change the array.
    uint ret = vtfxPINVOKE.UIntArr_get(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

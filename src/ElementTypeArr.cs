/*
 * Keeps a native array of element types; each value crosses as an int through push_back and get,
 * and size reports the count. A wrapper made by the parameterless constructor owns the array, so
 * Dispose or the finalizer calls delete_ElementTypeArr once, while swigRelease hands the pointer
 * to someone else without deleting it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// Growable array of element types, crossing as ints by position.
/// </summary>
public class ElementTypeArr : IDisposable {
  /// <summary>
  /// Held as a HandleRef so the wrapper stays reachable for the length of each native call.
  /// </summary>
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ElementTypeArr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ElementTypeArr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when the wrapper does not own its pointer; otherwise ownership is cleared before
  /// Dispose, so the pointer is zeroed here but not deleted.
  /// </summary>
  public static HandleRef swigRelease(ElementTypeArr obj) {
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

  ~ElementTypeArr() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero check make a second Dispose, or the finalizer after an explicit one,
    // do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_ElementTypeArr(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ElementTypeArr() : this(vtfxPINVOKE.new_ElementTypeArr(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = vtfxPINVOKE.ElementTypeArr_size(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void push_back(ElementBlock.ElementType item) {
    // The enum is cast to int with no check that it names a defined member.
    vtfxPINVOKE.ElementTypeArr_push_back(swigCPtr, (int)item);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElementBlock.ElementType get(uint index) {
    // The int from the native side is cast back without checking it against the enum's members.
    ElementBlock.ElementType ret = (ElementBlock.ElementType)vtfxPINVOKE.ElementTypeArr_get(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

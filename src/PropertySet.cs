/*
 * Wraps a native property set whose class type is given at construction and whose values are read
 * and written by Str key. Keys, values and the class type cross as Str handles, and each Str
 * returned is a new owning wrapper. Disposal deletes through delete_PropertySet, then lets the
 * base zero its upcast handle without deleting again.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// A set of key/value properties of one class type (ref-counted).
/// </summary>
public class PropertySet : RefCountedObject {
  private HandleRef swigCPtr;

  public PropertySet(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.PropertySet_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PropertySet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(PropertySet obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_PropertySet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A null classType crosses as a zero handle, since Str.getCPtr maps null to one.
  /// </summary>
  public PropertySet(Str classType) : this(vtfxPINVOKE.new_PropertySet(Str.getCPtr(classType)), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public Str classType() {
    // The result is owned, so each call gives a Str that the caller disposes.
    Str ret = new Str(vtfxPINVOKE.PropertySet_classType(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setValue(Str key, Str value) {
    // Key and value go as handles; a null for either crosses as a zero pointer.
    vtfxPINVOKE.PropertySet_setValue(swigCPtr, Str.getCPtr(key), Str.getCPtr(value));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public Str value(Str key) {
    // Like classType, each lookup returns a fresh owning Str.
    Str ret = new Str(vtfxPINVOKE.PropertySet_value(swigCPtr, Str.getCPtr(key)), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

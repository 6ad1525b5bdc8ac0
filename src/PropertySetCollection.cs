/*
 * Wraps a native collection of property sets that is filled with addPropertySet and read back by
 * index with propertySet and count. It derives from RefCountedObject like PropertySet, and every
 * set it returns comes as a new owning wrapper with one reference added. Disposal deletes through
 * delete_PropertySetCollection, and the base then only zeroes its upcast handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// The property sets of a case (ref-counted).
/// </summary>
public class PropertySetCollection : RefCountedObject {
  private HandleRef swigCPtr;

  public PropertySetCollection(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.PropertySetCollection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PropertySetCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(PropertySetCollection obj) {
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
          vtfxPINVOKE.delete_PropertySetCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The new collection is owned by this wrapper.
  /// </summary>
  public PropertySetCollection() : this(vtfxPINVOKE.new_PropertySetCollection(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint count() {
    uint ret = vtfxPINVOKE.PropertySetCollection_count(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void addPropertySet(PropertySet propertySet) {
    // Only the handle of the set is passed; the collection does not keep the managed wrapper.
    vtfxPINVOKE.PropertySetCollection_addPropertySet(swigCPtr, PropertySet.getCPtr(propertySet));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public PropertySet propertySet(uint index) {
    IntPtr cPtr = vtfxPINVOKE.PropertySetCollection_propertySet(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer becomes null rather than a wrapper.
    PropertySet ret = (cPtr == IntPtr.Zero) ? null : new PropertySet(cPtr, true);
    // The wrapper owns its pointer and will call delete_PropertySet when disposed; the addRef here
    // pairs that later delete with a reference of its own.
    if (ret != null) ret.addRef();
    return ret;
  }

}

}

/*
 * Wraps a native image while keeping two handles to it: its own pointer, and in the base the
 * pointer returned by Image_SWIGUpcast. getCPtr gives the image pointer, and disposal deletes
 * through delete_Image before the base clears its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// An image of a case (ref-counted): a snapshot or one of its named images.
/// </summary>
public class Image : RefCountedObject {
  /// <summary>
  /// Hides the base's swigCPtr; this one holds the image pointer, the base's the upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  public Image(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.Image_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Image obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Image obj) {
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
          // swigCMemOwn is the base's field and is cleared here, so the base Dispose below zeroes
          // its handle without deleting again.
          vtfxPINVOKE.delete_Image(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Width and height go to new_Image, and the new wrapper owns the result.
  /// </summary>
  public Image(uint width, uint height) : this(vtfxPINVOKE.new_Image(width, height), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint width() {
    uint ret = vtfxPINVOKE.Image_width(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint height() {
    uint ret = vtfxPINVOKE.Image_height(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

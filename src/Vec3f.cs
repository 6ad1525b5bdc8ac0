/*
 * Wraps a native vector of three floats set by the constructor and read back with x, y and z, each
 * a separate native call. A wrapper created here owns the vector and deletes it once when disposed
 * or finalized.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// A 3D vector of floats.
/// </summary>
public class Vec3f : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Vec3f(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Vec3f obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if the wrapper does not own its pointer; otherwise the pointer is returned and the
  /// wrapper is left with a zero handle.
  /// </summary>
  public static HandleRef swigRelease(Vec3f obj) {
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

  ~Vec3f() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before delete_Vec3f, so a second pass cannot delete again.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Vec3f(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The three components go to new_Vec3f in x, y, z order.
  /// </summary>
  public Vec3f(float x, float y, float z) : this(vtfxPINVOKE.new_Vec3f(x, y, z), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public float x() {
    // Reading all three components takes three native calls.
    float ret = vtfxPINVOKE.Vec3f_x(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float y() {
    float ret = vtfxPINVOKE.Vec3f_y(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float z() {
    float ret = vtfxPINVOKE.Vec3f_z(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps a native 4x4 matrix of doubles, read with rowCol and written with setRowCol one entry at a
 * time, so filling a whole matrix takes sixteen native calls. A wrapper owns a matrix it creates
 * and deletes it once when disposed or finalized.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

/// <summary>
/// A 4x4 matrix of doubles, the identity when made.
/// </summary>
public class Mat4d : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Mat4d(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Mat4d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Mat4d obj) {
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

  ~Mat4d() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so a finalizer and an explicit Dispose cannot both call delete_Mat4d.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Mat4d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Mat4d() : this(vtfxPINVOKE.new_Mat4d(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Row and column reach the native side unchecked here; being unsigned, neither can be negative.
  /// </summary>
  public double rowCol(uint row, uint col) {
    double ret = vtfxPINVOKE.Mat4d_rowCol(swigCPtr, row, col);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setRowCol(uint row, uint col, double value) {
    // Writes a single entry, with the value passed as a double.
    vtfxPINVOKE.Mat4d_setRowCol(swigCPtr, row, col, value);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

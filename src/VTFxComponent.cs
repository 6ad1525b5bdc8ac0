/*
 * Root wrapper holding the owned flag and native handle, with the standard dispose pattern:
 * explicit Dispose and the finalizer both reach Dispose(bool), which deletes the native object at
 * most once. Static members set up and query the native component: initialize takes an Instance,
 * and the others report initialization state, evaluation status and the version as a number and a
 * Str.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

public class VTFxComponent : IDisposable {
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; swigRelease and Dispose
  /// clear it.
  /// </summary>
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  public VTFxComponent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VTFxComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(VTFxComponent obj) {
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

  ~VTFxComponent() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize follows the call so the finalizer does not run Dispose again for an already
  /// released object.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing argument is not consulted, so finalizer and explicit disposal take the same
  /// path; the lock and zeroed handle make a second call a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_VTFxComponent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static bool isInitialized() {
    bool ret = vtfxPINVOKE.VTFxComponent_isInitialized();
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool initialize(Instance instance) {
    bool ret = vtfxPINVOKE.VTFxComponent_initialize(Instance.getCPtr(instance));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isEvaluationVersion() {
    bool ret = vtfxPINVOKE.VTFxComponent_isEvaluationVersion();
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint version() {
    uint ret = vtfxPINVOKE.VTFxComponent_version();
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Str versionString() {
    Str ret = new Str(vtfxPINVOKE.VTFxComponent_versionString(), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}

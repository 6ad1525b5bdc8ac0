/*
 * Wraps a native settings object behind vtfxPINVOKE calls. The parameterless constructor creates a
 * native instance that this wrapper owns; the (IntPtr, bool) constructor adopts an existing
 * pointer, owned or not. Each property accessor forwards to a native get or set call and then
 * rethrows any exception the native side left pending. Dispose, the finalizer and swigRelease all
 * end by zeroing the handle, and the native object is deleted only while the ownership flag is
 * set.
 */
namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;

/**
 * Settings that are file global
 */
public class FileSettings : IDisposable {
  /// <summary>
  /// Native pointer; it becomes a zero handle after disposal, so calls made after Dispose pass a
  /// null handle to native code.
  /// </summary>
  internal HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so a
  /// second Dispose never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  public FileSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FileSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller: it throws if the memory is not owned, clears the flag first so
  /// Dispose only zeroes the handle without deleting, and returns the original handle. A null
  /// argument yields a zero handle.
  /// </summary>
  public static HandleRef swigRelease(FileSettings obj) {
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

  /// <summary>
  /// Runs only if Dispose was never called, and takes the same delete path through Dispose(false).
  /// </summary>
  ~FileSettings() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Skips the finalizer after an explicit Dispose, since the native object is already released.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the instance makes an explicit Dispose and the finalizer take turns, so the
    // ownership check and the delete happen once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_FileSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public FileSettings() : this(vtfxPINVOKE.new_FileSettings(), true) {
    // Native construction errors surface here as a managed exception instead of a silently broken
    // wrapper.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * Specify if binary data should be used
   */
  public bool Binary {
    set {
      vtfxPINVOKE.FileSettings_Binary_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = vtfxPINVOKE.FileSettings_Binary_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /**
   * Specify if a digital signature should be created
   */
  public bool CreateDigitalSignature {
    set {
      vtfxPINVOKE.FileSettings_CreateDigitalSignature_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = vtfxPINVOKE.FileSettings_CreateDigitalSignature_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /**
   * Specify the compression level
   */
  public int CompressionLevel {
    set {
      vtfxPINVOKE.FileSettings_CompressionLevel_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = vtfxPINVOKE.FileSettings_CompressionLevel_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /**
   * Specify the vendor name
   */
  public Str VendorName {
    set {
      vtfxPINVOKE.FileSettings_VendorName_set(swigCPtr, Str.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.FileSettings_VendorName_get(swigCPtr);
      // Wraps the pointer with ownership false, so this FileSettings keeps ownership of the native
      // string; a zero pointer gives null instead of a wrapper.
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, false);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /**
   * Specify the application name
   */
  public Str ApplicationName {
    set {
      vtfxPINVOKE.FileSettings_ApplicationName_set(swigCPtr, Str.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.FileSettings_ApplicationName_get(swigCPtr);
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, false);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /**
   * Specify the password
   */
  public Str Password {
    set {
      vtfxPINVOKE.FileSettings_Password_set(swigCPtr, Str.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.FileSettings_Password_get(swigCPtr);
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, false);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}

/*
 * Wraps a native case, created against a File and a database id, and exposes its id, name,
 * description, snapshot image, named images, property set collection and a derived-results switch.
 * Each member forwards the stored handle to a vtfxPINVOKE entry point and rethrows any pending
 * native exception afterwards. Getters returning Str, Image or PropertySetCollection build a fresh
 * wrapper per call, and they differ in whether that wrapper owns the native object and whether
 * addRef is called on it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {

public class Case : RefCountedObject {
  private HandleRef swigCPtr;

  public Case(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.Case_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Case obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands native ownership to the caller: the handle is copied out first, then the owned flag is
  /// cleared so the Dispose call below zeroes the handle without deleting the case, and the copy is
  /// returned. A non-owning wrapper throws; null yields a zero handle.
  /// </summary>
  public static HandleRef swigRelease(Case obj) {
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
  /// Runs under a lock on the wrapper so the owned-flag test and clear happen once; once the handle
  /// is zero only the base disposal runs, and a non-owning wrapper drops its handle without
  /// deleting.
  /// </summary>
  protected override void  Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Case(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Allocates a new native case and wraps it as owned; a null file or name reaches native code as
  /// a zero handle through getCPtr.
  /// </summary>
  public Case(File file, Str name, int caseId, int databaseId) : this(vtfxPINVOKE.new_Case(File.getCPtr(file), Str.getCPtr(name), caseId, databaseId), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public int Id {
    get {
      int ret = vtfxPINVOKE.Case_Id_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Str Name {
    set {
      vtfxPINVOKE.Case_Name_set(swigCPtr, Str.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.Case_Name_get(swigCPtr);
      // Wraps the returned pointer as owned, so each read yields a separate Str; a zero pointer
      // gives null.
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, true);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Str Description {
    set {
      vtfxPINVOKE.Case_Description_set(swigCPtr, Str.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.Case_Description_get(swigCPtr);
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, true);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Image Snapshot {
    set {
      vtfxPINVOKE.Case_Snapshot_set(swigCPtr, Image.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.Case_Snapshot_get(swigCPtr);
      // Unlike image(), the snapshot wrapper is created without ownership and addRef is not called
      // on it.
      Image ret = (cPtr == IntPtr.Zero) ? null : new Image(cPtr, false);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint ImageCount {
    get {
      uint ret = vtfxPINVOKE.Case_ImageCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int databaseId() {
    int ret = vtfxPINVOKE.Case_databaseId(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Str imageName(uint imageIndex) {
    // The returned pointer is wrapped as owned without the zero check that image() applies.
    Str ret = new Str(vtfxPINVOKE.Case_imageName(swigCPtr, imageIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Checks for a pending native exception before wrapping, then wraps a non-zero pointer as owned
  /// and calls addRef on it; a zero pointer returns null.
  /// </summary>
  public Image image(uint imageIndex) {
    IntPtr cPtr = vtfxPINVOKE.Case_image(swigCPtr, imageIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    Image ret = (cPtr == IntPtr.Zero) ? null : new Image(cPtr, true);
    if (ret != null) { ret.addRef(); }
    return ret;
  }

  public bool addImage(Str imageName, Image image) {
    bool ret = vtfxPINVOKE.Case_addImage(swigCPtr, Str.getCPtr(imageName), Image.getCPtr(image));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PropertySetCollection properties() {
    IntPtr cPtr = vtfxPINVOKE.Case_properties(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    PropertySetCollection ret = (cPtr == IntPtr.Zero) ? null : new PropertySetCollection(cPtr, true);
    if (ret != null) { ret.addRef(); }
    return ret;
  }

  public bool setProperties(PropertySetCollection propertySetCollection) {
    bool ret = vtfxPINVOKE.Case_setProperties(swigCPtr, PropertySetCollection.getCPtr(propertySetCollection));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool derivedResultsDisabled() {
    bool ret = vtfxPINVOKE.Case_derivedResultsDisabled(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDerivedResultsDisabled(bool disable) {
    vtfxPINVOKE.Case_setDerivedResultsDisabled(swigCPtr, disable);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

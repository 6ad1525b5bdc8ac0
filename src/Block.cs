/*
 * Wraps a native block behind a handle: each call passes the stored handle to a vtfxPINVOKE entry
 * point, then rethrows any exception the native side left pending before returning. Disposal
 * deletes the native block only while this wrapper still owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixrivex.SelvaVan.VTFx {
public class Block : RefCountedObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by Block_SWIGUpcast, while swigCPtr keeps the pointer
  /// as given, and every Block call below uses that one.
  /// </summary>
  public Block(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.Block_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Block obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Block obj) {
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

  protected override void  Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_Block(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public int blockId() {
    int ret = vtfxPINVOKE.Block_blockId(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Block.BlockType blockType() {
    // The cast to BlockType does not check the range, so an int from native code outside the
    // twelve members comes back as an unnamed BlockType value.
    Block.BlockType ret = (Block.BlockType)vtfxPINVOKE.Block_blockType(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool checkValidity() {
    bool ret = vtfxPINVOKE.Block_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public enum BlockType {
    NODES,
    ELEMENTS,
    GEOMETRY,
    GEOMETRYINFO,
    RESULT,
    RESULTVALUES,
    TRANSFORMATIONRESULT,
    TRANSFORMATIONRESULTVALUES,
    STATEINFO,
    SET,
    CROSSSECTIONS,
    ILLEGAL
  }

}
}

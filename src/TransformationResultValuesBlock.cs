/*
 * Wraps a native block that holds a Mat4d matrix and links to another block by id and type through
 * mapToBlockId and setMapToBlockId. castFromBaseClass recovers this type from a generic Block, and
 * pending native errors are rethrown after each call.
 */
namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;

public class TransformationResultValuesBlock : Block {
  private HandleRef swigCPtr;

  public TransformationResultValuesBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.TransformationResultValuesBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(TransformationResultValuesBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(TransformationResultValuesBlock obj) {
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
          vtfxPINVOKE.delete_TransformationResultValuesBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs inside the same lock even when this wrapper owned nothing.
      base.Dispose(disposing);
    }
  }

  public TransformationResultValuesBlock(int blockId) : this(vtfxPINVOKE.new_TransformationResultValuesBlock(blockId), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public int mapToBlockId(out uint blockType) {
    // The block type arrives as a raw uint through the out parameter, while setMapToBlockId takes
    // Block.BlockType; cast it to compare the two.
    int ret = vtfxPINVOKE.TransformationResultValuesBlock_mapToBlockId(swigCPtr, out blockType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setMapToBlockId(int blockId, Block.BlockType blockType) {
    // Returns the native success flag; a false result is not turned into an exception.
    bool ret = vtfxPINVOKE.TransformationResultValuesBlock_setMapToBlockId(swigCPtr, blockId, (int)blockType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.TransformationResultValuesBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TransformationResultValuesBlock castFromBaseClass(Block baseClass) {
    IntPtr cPtr = vtfxPINVOKE.TransformationResultValuesBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    // Zero from the native cast yields null; a non-null wrapper owns the object and addRef counts
    // it.
    TransformationResultValuesBlock ret = (cPtr == IntPtr.Zero) ? null : new TransformationResultValuesBlock(cPtr, true);
    if (ret != null)
      ret.addRef();
    return ret;
  }

  public Mat4d Matrix {
    set {
      vtfxPINVOKE.TransformationResultValuesBlock_Matrix_set(swigCPtr, Mat4d.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.TransformationResultValuesBlock_Matrix_get(swigCPtr);
      // Each get wraps the native pointer in a new owning Mat4d, or returns null when the pointer
      // is zero.
      Mat4d ret = (cPtr == IntPtr.Zero) ? null : new Mat4d(cPtr, true);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}

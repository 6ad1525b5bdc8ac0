/*
 * Wraps a native block that lists, per state, the ids of transformation result values blocks,
 * together with a name and a result id. Ids are added one at a time or passed as a whole array,
 * either for a given stateId or through overloads without it. They are read back by state index
 * via transformationResultValuesBlocks and transformationResultValuesBlockCount, and stateIndex
 * and stateId map between the two ways of naming a state. The add and set methods report failure
 * through their bool result, while native errors come back as thrown exceptions.
 */
namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;

public class TransformationResultBlock : Block {
  private HandleRef swigCPtr;

  /// <summary>
  /// Same two-handle layout as the other block wrappers: the base gets the upcast pointer, and
  /// swigCPtr keeps this type's pointer.
  /// </summary>
  public TransformationResultBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.TransformationResultBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(TransformationResultBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(TransformationResultBlock obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Dispose sees swigCMemOwn already false, so it drops the handle without deleting the native
      // block.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or released, so nothing is deleted
      // twice.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_TransformationResultBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Unlike SetItemGroup and StateInfoBlock there is no parameterless constructor; a block id is
  /// required up front.
  /// </summary>
  public TransformationResultBlock(int blockId) : this(vtfxPINVOKE.new_TransformationResultBlock(blockId), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public IntArr transformationResultValuesBlocks(uint stateIndex) {
    // The returned IntArr is created with ownership, so the caller disposes it.
    IntArr ret = new IntArr(vtfxPINVOKE.TransformationResultBlock_transformationResultValuesBlocks(swigCPtr, stateIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int transformationResultValuesBlockCount(uint stateIndex) {
    // Returns int here while StateCount is uint; cast with care when comparing the two.
    int ret = vtfxPINVOKE.TransformationResultBlock_transformationResultValuesBlockCount(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addTransformationResultValuesBlock(int transformationResultValuesBlockId, int stateId) {
    // Takes the values block id first and the state id second; swapping the two ints still
    // compiles.
    bool ret = vtfxPINVOKE.TransformationResultBlock_addTransformationResultValuesBlock__SWIG_0(swigCPtr, transformationResultValuesBlockId, stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addTransformationResultValuesBlock(int transformationResultValuesBlockId) {
    // This overload passes no state id and leaves the choice of state to the native side.
    bool ret = vtfxPINVOKE.TransformationResultBlock_addTransformationResultValuesBlock__SWIG_1(swigCPtr, transformationResultValuesBlockId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setTransformationResultValuesBlocks(IntArr transformationResultValuesBlockIds, int stateId) {
    // Sends the whole IntArr for stateId in one native call; the overload below omits stateId.
    bool ret = vtfxPINVOKE.TransformationResultBlock_setTransformationResultValuesBlocks__SWIG_0(swigCPtr, IntArr.getCPtr(transformationResultValuesBlockIds), stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setTransformationResultValuesBlocks(IntArr transformationResultValuesBlockIds) {
    bool ret = vtfxPINVOKE.TransformationResultBlock_setTransformationResultValuesBlocks__SWIG_1(swigCPtr, IntArr.getCPtr(transformationResultValuesBlockIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint stateIndex(int stateId) {
    uint ret = vtfxPINVOKE.TransformationResultBlock_stateIndex(swigCPtr, stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int stateId(uint stateIndex) {
    int ret = vtfxPINVOKE.TransformationResultBlock_stateId(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.TransformationResultBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TransformationResultBlock castFromBaseClass(Block baseClass) {
    IntPtr cPtr = vtfxPINVOKE.TransformationResultBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer from the native cast gives null; otherwise the wrapper owns the object and
    // addRef takes a reference for it.
    TransformationResultBlock ret = (cPtr == IntPtr.Zero) ? null : new TransformationResultBlock(cPtr, true);
    if (ret != null)
      ret.addRef();
    return ret;
  }

  public Str Name {
    set {
      vtfxPINVOKE.TransformationResultBlock_Name_set(swigCPtr, Str.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = vtfxPINVOKE.TransformationResultBlock_Name_get(swigCPtr);
      // Unlike stateName in StateInfoBlock, this getter checks for a zero pointer and returns
      // null, before the pending-exception check.
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, true);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int ResultId {
    set {
      vtfxPINVOKE.TransformationResultBlock_ResultId_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = vtfxPINVOKE.TransformationResultBlock_ResultId_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint StateCount {
    get {
      uint ret = vtfxPINVOKE.TransformationResultBlock_StateCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}

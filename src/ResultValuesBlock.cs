/*
 * Wraps a native block that holds numeric result values, optionally paired with the item ids they
 * belong to and tied to a target block through setMapToBlockId. Values are either set in bulk from
 * a FloatArr, with or without an IntArr of item ids, or appended one at a time as scalars or
 * three-component vectors. allocateResultValues takes a count of values ahead of time. The
 * dimension and the mapToItemIds choice are given at construction and can only be read afterwards.
 * Each call passes swigCPtr to vtfxPINVOKE and then rethrows any exception the native call left
 * pending. Dispose deletes the native object only while this wrapper owns it.
 */
namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;

public class ResultValuesBlock : Block {
  /// <summary>
  /// Pointer to the native ResultValuesBlock, kept beside the upcast pointer held by the base Block
  /// and zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by ResultValuesBlock_SWIGUpcast, and this class keeps the
  /// unconverted one. cMemoryOwn decides whether Dispose deletes.
  /// </summary>
  public ResultValuesBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.ResultValuesBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultValuesBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless this wrapper owns the memory. It clears ownership before Dispose, so Dispose
  /// only zeroes the handle, and returns the saved pointer to the new owner.
  /// </summary>
  public static HandleRef swigRelease(ResultValuesBlock obj) {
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
    // Ownership is cleared before delete_ResultValuesBlock and the handle is zeroed afterwards, so
    // a second call deletes nothing. The base Dispose always runs.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_ResultValuesBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each value matches the digit in its name and is sent as that int. VECTOR3D sends 3 and
  /// TENSOR6D sends 6, while any other int read back has no name.
  /// </summary>
  public enum ResultValueDimension {
    SCALAR1D = 1,
    VECTOR3D = 3,
    TENSOR6D = 6
  }

  /// <summary>
  /// Dimension and mapToItemIds are passed unchanged to the native constructor. The new wrapper
  /// owns the native object.
  /// </summary>
  public ResultValuesBlock(int blockId, ResultValueDimension dimension, bool mapToItemIds) : this(vtfxPINVOKE.new_ResultValuesBlock(blockId, (int)dimension, mapToItemIds), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public int mapToBlockId() {
    int ret = vtfxPINVOKE.ResultValuesBlock_mapToBlockId(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// blockType is cast to int. The bool carries the native result and is not raised as an
  /// exception.
  /// </summary>
  public bool setMapToBlockId(int blockId, Block.BlockType blockType) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_setMapToBlockId(swigCPtr, blockId, (int)blockType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned IntArr is created as owner of the native array, with no zero-pointer check.
  /// </summary>
  public IntArr mapToItemIds() {
    IntArr ret = new IntArr(vtfxPINVOKE.ResultValuesBlock_mapToItemIds(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned FloatArr is created as owner of the native array, with no zero-pointer check.
  /// </summary>
  public FloatArr resultValues() {
    FloatArr ret = new FloatArr(vtfxPINVOKE.ResultValuesBlock_resultValues(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload supplies item ids alongside the values, while the one below sends values only.
  /// Each calls its own native entry point.
  /// </summary>
  public bool setResultValues(FloatArr resultValues, IntArr mapToItemIds) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_setResultValues__SWIG_0(swigCPtr, FloatArr.getCPtr(resultValues), IntArr.getCPtr(mapToItemIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setResultValues(FloatArr resultValues) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_setResultValues__SWIG_1(swigCPtr, FloatArr.getCPtr(resultValues));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool allocateResultValues(int numResultValues) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_allocateResultValues(swigCPtr, numResultValues);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The 1d and 3d appenders each come in a form with mapToItemId and a form without, and each form
  /// calls a separate native entry point. All of them report the native result as a bool.
  /// </summary>
  public bool addResultValue1d(float scalarResultValue, int mapToItemId) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_addResultValue1d__SWIG_0(swigCPtr, scalarResultValue, mapToItemId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addResultValue1d(float scalarResultValue) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_addResultValue1d__SWIG_1(swigCPtr, scalarResultValue);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addResultValue3d(float vectorResultValueX, float vectorResultValueY, float vectorResultValueZ, int mapToItemId) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_addResultValue3d__SWIG_0(swigCPtr, vectorResultValueX, vectorResultValueY, vectorResultValueZ, mapToItemId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addResultValue3d(float vectorResultValueX, float vectorResultValueY, float vectorResultValueZ) {
    bool ret = vtfxPINVOKE.ResultValuesBlock_addResultValue3d__SWIG_1(swigCPtr, vectorResultValueX, vectorResultValueY, vectorResultValueZ);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.ResultValuesBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native cast yields null. Otherwise the wrapper is created as owner and
  /// addRef is called before it is returned.
  /// </summary>
  public static ResultValuesBlock castFromBaseClass(Block baseClass) {
    IntPtr cPtr = vtfxPINVOKE.ResultValuesBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    ResultValuesBlock ret = (cPtr == IntPtr.Zero) ? null : new ResultValuesBlock(cPtr, true);
    if (ret != null) ret.addRef();
    return ret;
  }

  /// <summary>
  /// Returned as the raw int from native code, not as a bool.
  /// </summary>
  public int HasMapToItemIds {
    get {
      int ret = vtfxPINVOKE.ResultValuesBlock_HasMapToItemIds_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Cast without a range check. For example, a native 6 becomes TENSOR6D.
  /// </summary>
  public ResultValueDimension Dimension {
    get {
      int ret = vtfxPINVOKE.ResultValuesBlock_Dimension_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return (ResultValueDimension)ret;
    } 
  }

}

}

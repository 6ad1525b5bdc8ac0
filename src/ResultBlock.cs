/*
 * Wraps a native result block so managed code can describe one result. The block holds a
 * ResultType and a ResultMapping that are fixed at construction, the ids of the values blocks
 * attached to each state, a unit, named attributes, a strain type and a displacement scale factor.
 * Every member passes the native pointer in swigCPtr to a vtfxPINVOKE entry point. It then checks
 * whether the native call left an exception pending and rethrows it before any result is returned.
 * Enums cross the boundary as ints and are cast back on return. Dispose deletes the native object
 * only while this wrapper owns it.
 */
namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;

public class ResultBlock : Block {
  /// <summary>
  /// Pointer to the native ResultBlock. The base Block keeps its own upcast pointer, so both are
  /// set by the constructor, and Dispose zeroes this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer as converted by ResultBlock_SWIGUpcast, while this class keeps
  /// the unconverted pointer for its own calls. cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  public ResultBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.ResultBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ResultBlock obj) {
    // A null wrapper maps to a zero handle, so passing null into a native call hands it a null
    // pointer instead of failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to another owner. The ownership flag is cleared before Dispose, so
  /// Dispose only zeroes the handle without deleting, and the saved pointer is returned. A wrapper
  /// that does not own its memory throws instead, and null gives a zero handle.
  /// </summary>
  public static HandleRef swigRelease(ResultBlock obj) {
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
    // The lock serialises disposal. Clearing swigCMemOwn before delete_ResultBlock and zeroing the
    // handle afterwards mean a repeated call finds a zero handle and deletes nothing. The base
    // Dispose runs either way.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_ResultBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// These numbers travel to native code as ints and must match it. No member has the value 2, so
  /// casting 2 back yields an unnamed ResultMapping.
  /// </summary>
  public enum ResultMapping {
    UNKNOWN_MAPPING = -1,
    NODE_MAPPING = 0,
    ELEMENT_MAPPING = 1,
    ELEMENT_NODE_MAPPING = 3,
    ELEMENT_FACE_MAPPING = 4
  }

  public enum ResultType {
    UNKNOWN_TYPE = -1,
    SCALAR = 0,
    VECTOR = 1,
    DISPLACEMENT = 2,
    TENSOR = 3
  }

  public enum StrainType {
    STRAINTYPE_NONE = -1,
    STRAINTYPE_ENGINEERING = 0,
    STRAINTYPE_STANDARD = 1
  }

  /// <summary>
  /// Type and mapping are cast to int for the native constructor and cannot be changed later,
  /// because Type and Mapping expose only getters. The new wrapper owns the native object.
  /// </summary>
  public ResultBlock(int blockId, ResultType resultType, ResultMapping resultMapping) : this(vtfxPINVOKE.new_ResultBlock(blockId, (int)resultType, (int)resultMapping), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a uint state index, whereas the setters below take an int state id. stateIndex and
  /// stateId translate between the two. The returned IntArr is created as owner of the native array
  /// it wraps.
  /// </summary>
  public IntArr resultValuesBlocks(uint stateIndex) {
    IntArr ret = new IntArr(vtfxPINVOKE.ResultBlock_resultValuesBlocks(swigCPtr, stateIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload and the one without stateId call separate native entry points. The bool carries
  /// the native result and is not turned into an exception, so callers must check it.
  /// </summary>
  public bool setResultValuesBlocks(IntArr resultValuesBlockIds, int stateId) {
    bool ret = vtfxPINVOKE.ResultBlock_setResultValuesBlocks__SWIG_0(swigCPtr, IntArr.getCPtr(resultValuesBlockIds), stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool setResultValuesBlocks(IntArr resultValuesBlockIds) {
    bool ret = vtfxPINVOKE.ResultBlock_setResultValuesBlocks__SWIG_1(swigCPtr, IntArr.getCPtr(resultValuesBlockIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addResultValuesBlock(int resultValuesBlockId, int stateId) {
    bool ret = vtfxPINVOKE.ResultBlock_addResultValuesBlock__SWIG_0(swigCPtr, resultValuesBlockId, stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool addResultValuesBlock(int resultValuesBlockId) {
    bool ret = vtfxPINVOKE.ResultBlock_addResultValuesBlock__SWIG_1(swigCPtr, resultValuesBlockId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setDefaultDisplacementScaleFactor(float scale) {
    vtfxPINVOKE.ResultBlock_setDefaultDisplacementScaleFactor(swigCPtr, scale);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public float defaultDisplacementScaleFactor() {
    float ret = vtfxPINVOKE.ResultBlock_defaultDisplacementScaleFactor(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast without a range check, so any value outside -1 to 1 comes back as an
  /// unnamed StrainType.
  /// </summary>
  public StrainType strainType() {
    int ret = vtfxPINVOKE.ResultBlock_strainType(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return (StrainType)ret;
  }

  public void setStrainType(StrainType type) {
    vtfxPINVOKE.ResultBlock_setStrainType(swigCPtr, (int)type);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public Str unit() {
    // The returned Str is created as owner of the native string, with no check for a zero pointer.
    Str ret = new Str(vtfxPINVOKE.ResultBlock_unit(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUnit(Str unit) {
    vtfxPINVOKE.ResultBlock_setUnit(swigCPtr, Str.getCPtr(unit));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addAttribute(Str attributeName, Str attributeValue) {
    vtfxPINVOKE.ResultBlock_addAttribute(swigCPtr, Str.getCPtr(attributeName), Str.getCPtr(attributeValue));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The lookup is keyed by attributeName as stored by addAttribute. The result is wrapped as owner
  /// without a zero-pointer check.
  /// </summary>
  public Str attribute(Str attributeName) {
    Str ret = new Str(vtfxPINVOKE.ResultBlock_attribute(swigCPtr, Str.getCPtr(attributeName)), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StrArr attributeNames() {
    StrArr ret = new StrArr(vtfxPINVOKE.ResultBlock_attributeNames(swigCPtr), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts an int state id to a uint state index, the form resultValuesBlocks expects.
  /// </summary>
  public uint stateIndex(int stateId) {
    uint ret = vtfxPINVOKE.ResultBlock_stateIndex(swigCPtr, stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int stateId(uint stateIndex) {
    int ret = vtfxPINVOKE.ResultBlock_stateId(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Being an override, a call through a Block reference also reaches ResultBlock_checkValidity.
  /// </summary>
  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.ResultBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native cast yields null. Otherwise the wrapper is created as owner, so
  /// its Dispose will call delete_ResultBlock, and addRef is called on it before it is returned.
  /// </summary>
  public static ResultBlock castFromBaseClass(Block baseClass) {
    IntPtr cPtr = vtfxPINVOKE.ResultBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    ResultBlock ret = (cPtr == IntPtr.Zero) ? null : new ResultBlock(cPtr, true);
    if (ret != null) ret.addRef();
    return ret;
  }

  public Str Name {
    set {
      vtfxPINVOKE.ResultBlock_Name_set(swigCPtr, Str.getCPtr(value));
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Unlike unit(), this getter turns a zero pointer into null. A non-zero pointer is wrapped
      // as owner.
      IntPtr cPtr = vtfxPINVOKE.ResultBlock_Name_get(swigCPtr);
      Str ret = (cPtr == IntPtr.Zero) ? null : new Str(cPtr, true);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int ResultId {
    set {
      vtfxPINVOKE.ResultBlock_ResultId_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = vtfxPINVOKE.ResultBlock_ResultId_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool RelativeDisplacementResults {
    set {
      vtfxPINVOKE.ResultBlock_RelativeDisplacementResults_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = vtfxPINVOKE.ResultBlock_RelativeDisplacementResults_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read-only, fixed by the constructor. For example, a native value of 2 is returned as
  /// ResultType.DISPLACEMENT.
  /// </summary>
  public ResultType Type {
    get {
      int ret = vtfxPINVOKE.ResultBlock_Type_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return (ResultType)ret;
    } 
  }

  public ResultMapping Mapping {
    get {
      int ret = vtfxPINVOKE.ResultBlock_Mapping_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return (ResultMapping)ret;
    } 
  }

  /// <summary>
  /// Read-only count reported by native code. It is not changed directly from managed code.
  /// </summary>
  public uint StateCount {
    get {
      uint ret = vtfxPINVOKE.ResultBlock_StateCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}

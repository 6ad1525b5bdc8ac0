/*
 * Wraps a native block that describes result states and groups of states. States are added with
 * addStateInfo and read back by position through stateName, stateId, stateReferenceValue and
 * stateReferenceValueType; stateIndex and stateId translate between a state's id and its position.
 * Groups are added with addGroupInfo and read back the same way with groupCount, groupId,
 * groupName and groupStateIds. castFromBaseClass turns a generic Block into this type, and each
 * native call rethrows pending native errors as managed exceptions.
 */
namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;

public class StateInfoBlock : Block {
  private HandleRef swigCPtr;

  /// <summary>
  /// Only the base receives the upcast pointer; swigCPtr keeps the original, so calls specific to
  /// this class use the derived type.
  /// </summary>
  public StateInfoBlock(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.StateInfoBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(StateInfoBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(StateInfoBlock obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Runs after swigCMemOwn is cleared, so only the managed wrapper is torn down and the
      // returned pointer can pass to a new owner.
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
          // Reached only when this wrapper owns the object; a borrowed wrapper just drops its
          // handle.
          vtfxPINVOKE.delete_StateInfoBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public StateInfoBlock() : this(vtfxPINVOKE.new_StateInfoBlock(), true) {
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool addStateInfo(int stateId, Str stateName, float stateReferenceValue, ReferenceValueType referenceValueType) {
    // Returns the native success flag instead of throwing, so callers must check it to know
    // whether the state was added.
    bool ret = vtfxPINVOKE.StateInfoBlock_addStateInfo(swigCPtr, stateId, Str.getCPtr(stateName), stateReferenceValue, (int)referenceValueType);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint stateIndex(int stateId) {
    uint ret = vtfxPINVOKE.StateInfoBlock_stateIndex(swigCPtr, stateId);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int stateId(uint stateIndex) {
    int ret = vtfxPINVOKE.StateInfoBlock_stateId(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Str stateName(uint stateIndex) {
    // The returned Str is created with its ownership flag set, so disposing it is left to the
    // caller.
    Str ret = new Str(vtfxPINVOKE.StateInfoBlock_stateName(swigCPtr, stateIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float stateReferenceValue(uint stateIndex) {
    float ret = vtfxPINVOKE.StateInfoBlock_stateReferenceValue(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ReferenceValueType stateReferenceValueType(uint stateIndex) {
    int ret = vtfxPINVOKE.StateInfoBlock_stateReferenceValueType(swigCPtr, stateIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return (ReferenceValueType)ret;
  }

  public bool addGroupInfo(int groupId, Str groupName, IntArr stateIds) {
    // As with addStateInfo, a false result rather than an exception reports that the group was not
    // added.
    bool ret = vtfxPINVOKE.StateInfoBlock_addGroupInfo(swigCPtr, groupId, Str.getCPtr(groupName), IntArr.getCPtr(stateIds));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint groupCount() {
    uint ret = vtfxPINVOKE.StateInfoBlock_groupCount(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int groupId(uint groupIndex) {
    int ret = vtfxPINVOKE.StateInfoBlock_groupId(swigCPtr, groupIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Str groupName(uint groupIndex) {
    Str ret = new Str(vtfxPINVOKE.StateInfoBlock_groupName(swigCPtr, groupIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntArr groupStateIds(uint groupIndex) {
    IntArr ret = new IntArr(vtfxPINVOKE.StateInfoBlock_groupStateIds(swigCPtr, groupIndex), true);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool checkValidity() {
    bool ret = vtfxPINVOKE.StateInfoBlock_checkValidity(swigCPtr);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static StateInfoBlock castFromBaseClass(Block baseClass) {
    IntPtr cPtr = vtfxPINVOKE.StateInfoBlock_castFromBaseClass(Block.getCPtr(baseClass));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer from the native cast yields null, so check the result before use.
    StateInfoBlock ret = (cPtr == IntPtr.Zero) ? null : new StateInfoBlock(cPtr, true);
    // The new wrapper is marked as owning, so addRef gives it its own reference alongside the one
    // baseClass still holds.
    if (ret != null)
      ret.addRef();
    return ret;
  }

  public uint StateCount {
    get {
      uint ret = vtfxPINVOKE.StateInfoBlock_StateCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Sent to native code as its int value, so these numbers must stay in step with the native enum.
  /// </summary>
  public enum ReferenceValueType {
    TIME = 0,
    FREQUENCY = 1,
    LOADCASE = 2,
    OTHER = 3
  }

}

}

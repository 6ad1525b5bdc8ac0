/*
 * Wraps a native item group so managed code can fill it with item ids or indices, optionally with
 * sub-item indices, and tag it with a block type and block id. Each item method and property
 * forwards through vtfxPINVOKE using swigCPtr, then rethrows any error the native side left
 * pending.
 */
namespace Ixrivex.SelvaVan.VTFx {

using System;
using System.Runtime.InteropServices;

public class SetItemGroup : RefCountedObject {
  /// <summary>
  /// Pointer typed as this class; the base constructor receives a separately upcast pointer derived
  /// from the same cPtr.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn true makes this wrapper responsible for deleting the native object in Dispose;
  /// false leaves deletion to another owner.
  /// </summary>
  public SetItemGroup(IntPtr cPtr, bool cMemoryOwn) : base(vtfxPINVOKE.SetItemGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SetItemGroup obj) {
    // A null wrapper yields a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SetItemGroup obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose stops Dispose from deleting the native object, so the
      // returned pointer stays valid for its new owner.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  protected override void Dispose(bool disposing) {
    // Clearing swigCMemOwn and zeroing the handle make a second Dispose call skip the delete;
    // base.Dispose runs either way.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          vtfxPINVOKE.delete_SetItemGroup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public SetItemGroup() : this(vtfxPINVOKE.new_SetItemGroup(), true) {
    // Native failures are not thrown across the boundary, so each call checks for a pending
    // exception right after it returns.
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public int itemIdOrIndex(uint index) {
    int ret = vtfxPINVOKE.SetItemGroup_itemIdOrIndex(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int itemSubIndex(uint index) {
    int ret = vtfxPINVOKE.SetItemGroup_itemSubIndex(swigCPtr, index);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setItems(IntArr itemIdOrIndices, IntArr subItemIndices) {
    // Passes both arrays in one native call; the single-argument overload below omits the sub-item
    // indices.
    vtfxPINVOKE.SetItemGroup_setItems__SWIG_0(swigCPtr, IntArr.getCPtr(itemIdOrIndices), IntArr.getCPtr(subItemIndices));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setItems(IntArr itemIdOrIndices) {
    vtfxPINVOKE.SetItemGroup_setItems__SWIG_1(swigCPtr, IntArr.getCPtr(itemIdOrIndices));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addItems(IntArr itemIdOrIndices) {
    vtfxPINVOKE.SetItemGroup_addItems(swigCPtr, IntArr.getCPtr(itemIdOrIndices));
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addItem(int itemIdOrIndex) {
    vtfxPINVOKE.SetItemGroup_addItem(swigCPtr, itemIdOrIndex);
    if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
  }

  public Block.BlockType BlockType {
    set {
      // The enum is sent as its int value and cast back on get, so both sides must agree on the
      // Block.BlockType numbering.
      vtfxPINVOKE.SetItemGroup_BlockType_set(swigCPtr, (int)value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      Block.BlockType ret = (Block.BlockType)vtfxPINVOKE.SetItemGroup_BlockType_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int BlockId {
    set {
      vtfxPINVOKE.SetItemGroup_BlockId_set(swigCPtr, value);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = vtfxPINVOKE.SetItemGroup_BlockId_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint ItemCount {
    get {
      uint ret = vtfxPINVOKE.SetItemGroup_ItemCount_get(swigCPtr);
      if (vtfxPINVOKE.SWIGPendingException.Pending) throw vtfxPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
